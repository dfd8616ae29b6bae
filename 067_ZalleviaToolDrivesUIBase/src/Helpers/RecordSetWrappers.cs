// A record set of the record table and its transitions, on the pattern of CamSetWrapper: the record table page and the
// execute record set page list a wrapper per record set; the record set and transition wizards edit them; the record set
// list step picks one as a transition's target; the row templates read the IRecordSetTemplateUser and
// IRecordTransitionTemplateUser contracts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// A record set row: its number, type, description and values, its transitions to and from other record sets, and the
    /// commands to edit, delete and add a transition (while the parameters are writable).
    /// </summary>
    public class RecordSetWrapper : IRecordSetTemplateUser, ISortIndex, INotifyPropertyChanged, IDisposable
    {
        /// <summary>The id of the "Yes" button of the suite's message box.</summary>
        private const int DialogButtonIdYes = 4;

        private readonly IEnumerable<RecordSetWrapper> _recordSetWrapperList;
        private IWizard _wizard;
        private bool _canExecute = true;
        private bool _canAddTransition;
        private List<RecordTransitionWrapper> _recordTransitionWrappers = new List<RecordTransitionWrapper>();
        private List<RecordTransitionWrapper> _targetRecordTransitionWrappers = new List<RecordTransitionWrapper>();

        public RecordSetWrapper(ILogic logic, IMessenger messenger, IEnumerable<RecordSetWrapper> recordSetWrapperList, IRecordSet recordSet, ITranslationContainer translationContainer)
        {
            Logic = logic;
            Messenger = messenger;
            _recordSetWrapperList = recordSetWrapperList;
            RecordSet = recordSet;
            TranslationContainer = translationContainer;
            RecordIndexContainerWrapper = new ConfigValueContainerWrapper(recordSet?.RecordIndexContainer, translationContainer);
            RecordDescriptionContainerWrapper = new InternalConfigValueContainerWrapper(recordSet?.RecordDescriptionContainer, translationContainer);
            MethodVarValueContainerWrapperList = recordSet?.MethodVarValueContainerList?.Select(x => new MethodVarValueContainerWrapper(x, translationContainer)).ToList()
                                                 ?? new List<MethodVarValueContainerWrapper>();
            AssociationVarValueContainerWrapperList = recordSet?.AssociationVarValueContainerList?.Select(x => new AssociationVarValueContainerWrapper(x, translationContainer)).ToList()
                                                      ?? new List<AssociationVarValueContainerWrapper>();
            EditRelayCommand = new RelayCommand(o => Edit(), () => CanExecute);
            DeleteRelayCommand = new RelayCommand(o => Delete(), () => CanExecute);
            AddTransitionRelayCommand = new RelayCommand(o => AddTransition(), () => CanExecute && CanAddTransition);
            if (RecordSet != null)
            {
                RecordSet.PropertyChanged += RecordSetOnPropertyChanged;
            }

            UpdateTransitionWrappers();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ILogic Logic { get; }

        public IMessenger Messenger { get; private set; }

        public ITranslationContainer TranslationContainer { get; }

        public IRecordSet RecordSet { get; private set; }

        public RelayCommand EditRelayCommand { get; }

        public RelayCommand DeleteRelayCommand { get; }

        public RelayCommand AddTransitionRelayCommand { get; }

        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Editing and deleting are possible while the parameters are writable.</summary>
        public bool CanExecute
        {
            get => _canExecute;
            private set
            {
                _canExecute = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanAddTransition));
            }
        }

        /// <summary>A transition can be added while the record set has fewer than it may have.</summary>
        public bool CanAddTransition
        {
            get => _canAddTransition && CanExecute;
            private set
            {
                _canAddTransition = value;
                OnPropertyChanged();
            }
        }

        public uint? RecordTableId => RecordSet?.RecordTableId;

        public EnumEntry RecordType => RecordSet?.RecordTypeEnumEntry;

        public IEnumerable<IRecordTransitionTemplateUser> RecordTransitionWrappers => _recordTransitionWrappers;

        public IEnumerable<IRecordTransitionTemplateUser> TargetRecordTransitionWrappers => _targetRecordTransitionWrappers;

        public uint TransitionCount => RecordSet?.TransitionCount ?? 0;

        public uint TargetTransitionCount => RecordSet?.TargetTransitionCount ?? 0;

        public uint TransitionMaxCount => RecordSet?.TransitionMaxCount ?? 0;

        public IEnumerable<MethodVarValueContainerWrapper> MethodVarValueContainerWrapperList { get; }

        public IEnumerable<AssociationVarValueContainerWrapper> AssociationVarValueContainerWrapperList { get; }

        public ConfigValueContainerWrapper RecordIndexContainerWrapper { get; }

        public InternalConfigValueContainerWrapper RecordDescriptionContainerWrapper { get; }

        /// <summary>The rows are ordered by the record set's number.</summary>
        public long SortIndex => Convert.ToInt64(RecordIndexContainerWrapper?.ObjectValue ?? RecordTableId ?? 0);

        public void UpdateCanExecuteFlag(bool parametersWritable)
        {
            CanExecute = parametersWritable;
            EditRelayCommand.InvalidateCanExecute();
        }

        public void UpdateCanAddTransitionFlag(object sender, EventArgs eventArgs)
        {
            CanAddTransition = TransitionCount < TransitionMaxCount;
        }

        public void Edit()
        {
            Wizard = null;
            Wizard = new RecordSetWizard(Logic, Messenger, this);
            Wizard.ShowWizard = true;
        }

        public void AddTransition()
        {
            Wizard = null;
            Wizard = new TransitionWizard(Logic, Messenger, _recordSetWrapperList, this);
            Wizard.ShowWizard = true;
        }

        /// <summary>
        /// Asks whether to delete the record set and removes it from the record table on "Yes".
        /// </summary>
        public void Delete()
        {
            Messenger?.SendRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
                new RequestMessageBoxMessageArgs(Translation.RecordTablePageViewModelDeleteAllRecordSetsText, Translation.RecordTablePageViewModelDeleteAllRecordSetsQuestionText,
                    DialogIcon.Question, DialogButtons.YesNo, AnswerDelete, LoggingLevel.Debug, $"Delete request: record set {RecordTableId}"));
        }

        private void AnswerDelete(DialogButton dialogButton)
        {
            if (dialogButton.Id == DialogButtonIdYes)
            {
                Logic?.RecordTable?.RemoveRecordSet(RecordSet);
            }
        }

        private void RecordSetOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateTransitionWrappers();
            UpdateCanAddTransitionFlag(this, EventArgs.Empty);
            OnPropertyChanged(string.Empty);
        }

        private void UpdateTransitionWrappers()
        {
            _recordTransitionWrappers.ForEach(x => x.Dispose());
            _targetRecordTransitionWrappers.ForEach(x => x.Dispose());
            _recordTransitionWrappers = RecordSet?.Transitions?.Select(x => new RecordTransitionWrapper(Logic, Messenger, _recordSetWrapperList, this, x, TranslationContainer)).ToList()
                                        ?? new List<RecordTransitionWrapper>();
            _targetRecordTransitionWrappers = RecordSet?.TargetTransitions?.Select(x => new RecordTransitionWrapper(Logic, Messenger, _recordSetWrapperList, this, x, TranslationContainer)).ToList()
                                              ?? new List<RecordTransitionWrapper>();
            UpdateCanAddTransitionFlag(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (RecordSet != null)
            {
                RecordSet.PropertyChanged -= RecordSetOnPropertyChanged;
            }

            _recordTransitionWrappers.ForEach(x => x.Dispose());
            _targetRecordTransitionWrappers.ForEach(x => x.Dispose());
            RecordIndexContainerWrapper?.Dispose();
            RecordDescriptionContainerWrapper?.Dispose();
            foreach (var wrapper in MethodVarValueContainerWrapperList)
            {
                wrapper.Dispose();
            }

            foreach (var wrapper in AssociationVarValueContainerWrapperList)
            {
                wrapper.Dispose();
            }

            RecordSet = null;
            Messenger = null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A transition from one record set to the next: its type, condition values and time, and the commands to edit and
    /// delete it.
    /// </summary>
    public class RecordTransitionWrapper : IRecordTransitionTemplateUser, INotifyPropertyChanged, IDisposable
    {
        private readonly IEnumerable<RecordSetWrapper> _recordSetWrapperList;
        private IWizard _wizard;

        public RecordTransitionWrapper(ILogic logic, IMessenger messenger, IEnumerable<RecordSetWrapper> recordSetWrapperList, RecordSetWrapper parentRecordSetWrapper,
            ITransition recordTransition, ITranslationContainer translationContainer)
        {
            Logic = logic;
            Messenger = messenger;
            _recordSetWrapperList = recordSetWrapperList;
            ParentRecordSetWrapper = parentRecordSetWrapper;
            RecordTransition = recordTransition;
            TranslationContainer = translationContainer;
            TransitionTimeContainerWrapper = recordTransition?.TransitionTimeContainer == null ? null : new ConfigValueContainerWrapper(recordTransition.TransitionTimeContainer, translationContainer);
            TransitionVarValueContainerWrapperList = recordTransition?.TransitionVarValueContainerList?.Select(x => new AssociationVarValueContainerWrapper(x, translationContainer)).ToList()
                                                     ?? new List<AssociationVarValueContainerWrapper>();
            EditRelayCommand = new RelayCommand(o => Edit());
            DeleteRelayCommand = new RelayCommand(o => Logic?.TransitionTable?.RemoveTransition(RecordTransition));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ILogic Logic { get; }

        public IMessenger Messenger { get; private set; }

        public ITranslationContainer TranslationContainer { get; }

        public RecordSetWrapper ParentRecordSetWrapper { get; }

        public ITransition RecordTransition { get; private set; }

        public EnumEntry TransitionType => RecordTransition?.TransitionTypeEnumEntry;

        public ConfigValueContainerWrapper TransitionTimeContainerWrapper { get; }

        public IEnumerable<AssociationVarValueContainerWrapper> TransitionVarValueContainerWrapperList { get; }

        public RelayCommand EditRelayCommand { get; }

        public RelayCommand DeleteRelayCommand { get; }

        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Wizard)));
            }
        }

        /// <summary>The number of the record set the transition leads to.</summary>
        public uint TargetRecordSetIndex => Convert.ToUInt32(RecordTransition?.TransitionNextIndexContainer?.ObjectValue ?? 0u);

        /// <summary>The number of the record set the transition starts from.</summary>
        public uint SourceRecordSetIndex => Convert.ToUInt32(ParentRecordSetWrapper?.RecordIndexContainerWrapper?.ObjectValue ?? 0u);

        public void Edit()
        {
            Wizard = null;
            Wizard = new TransitionWizard(Logic, Messenger, _recordSetWrapperList, ParentRecordSetWrapper, this);
            Wizard.ShowWizard = true;
        }

        public void Dispose()
        {
            TransitionTimeContainerWrapper?.Dispose();
            foreach (var wrapper in TransitionVarValueContainerWrapperList)
            {
                wrapper.Dispose();
            }

            RecordTransition = null;
            Messenger = null;
        }
    }
}
