using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// UI class handling the display and editing of a Cam set
    /// </summary>
    public class CamSetWrapper : INotifyPropertyChanged, ISortIndex
    {
        private RelayCommand _editRelayCommand;
        private RelayCommand _deleteRelayCommand;
        private ObservableCollection<ConfigValueContainerWrapper> _displayParameterValuesWrapperList;
        private ICamSet _camSet;
        private IWizard _wizard;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logic">An instance of the tool's logic </param>
        /// <param name="messenger">An instance of the Messenger</param>
        /// <param name="camSet">An instance of the CAM set the <see cref="CamSetWrapper"/> is based on</param>
        /// <param name="componentIndex">The componentIndex of the device in the System</param>
        public CamSetWrapper(ILogic logic, IMessenger messenger, ICamSet camSet, UInt16 componentIndex)
        {
            Logic = logic;
            Messenger = messenger;
            CamSet = camSet;
            ComponentIndex = componentIndex;
            EditRelayCommand = new RelayCommand(a => Edit(), () => CamSet is IConfigCamSet);
            DeleteRelayCommand = new RelayCommand(a => Delete(), () => CamSet is IConfigCamSet);
        }

        /// <summary>
        /// An instance of the tool's logic 
        /// </summary>
        public ILogic Logic { get; }
    
        /// <summary>
        /// An instance of the Messenger
        /// </summary>
        public IMessenger Messenger { get; private set; }

        /// <summary>
        /// An instance of the CAM set the <see cref="CamSetWrapper"/> is handling
        /// </summary>
        public ICamSet CamSet
        {
            get => _camSet; 
            private set
            {
                //if there are ConfigValueContainer Dispose them
                if (_displayParameterValuesWrapperList != null)
                {
                    foreach (var item in _displayParameterValuesWrapperList)
                    {
                        item?.Dispose();
                    }
                }
                _camSet = value;

                //reset UIBinding
                _displayParameterValuesWrapperList = new ObservableCollection<ConfigValueContainerWrapper>();
                if (_camSet?.ConfigValueContainerList != null)
                {
                    foreach (var item in _camSet.ConfigValueContainerList)
                    {
                        _displayParameterValuesWrapperList.Add(new ConfigValueContainerWrapper(item, 
                            (Logic as IService)?.TranslationContainer));
                    }
                }
                OnPropertyChanged(nameof(CamSet));
                OnPropertyChanged(nameof(DisplayParameterValuesWrapperList));
            }
        }

        /// <summary>
        /// The componentIndex of the device in the System
        /// </summary>
        public UInt16 ComponentIndex { get; }
        /// <summary>
        /// The command to edit a existing CAMset
        /// </summary>
        public RelayCommand EditRelayCommand 
        { 
            get => _editRelayCommand;
            set 
            { 
                _editRelayCommand = value; 
                OnPropertyChanged(nameof(EditRelayCommand)); 
            } 
        }

        /// <summary>
        /// The command to delete a existing CAMset
        /// </summary>
        public RelayCommand DeleteRelayCommand
        {
            get => _deleteRelayCommand;
            set
            {
                _deleteRelayCommand = value;
                OnPropertyChanged(nameof(DeleteRelayCommand));
            }
        }

        /// <summary>
        /// Method to opens the editing wizard
        /// </summary>
        public void Edit()
        {
            //close wizzard first
            Wizard = null; //force close
            Wizard = new CamSetWizard(Logic, Messenger, ComponentIndex, this);
            Wizard.ShowWizard = true;
        }

        public void Dispose()
        {
            Messenger = null;
            CamSet = null;
        }
        #region Delete Structure

        /// <summary>
        /// The wizzard used to display the editing page
        /// </summary>
        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged(nameof(Wizard));
            }
        }

        /// <summary>
        /// Method to Delete a existing CAMset
        /// </summary>
        public void Delete()
        {
            Messenger.SendRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
            new RequestMessageBoxMessageArgs(
                Localisation.Translation.CamSetWrapperDeleteText,
                Localisation.Translation.CamSetWrapperDeleteQuestionText, DialogIcon.Question, DialogButtons.YesNo, AnswerMethod, LoggingLevel.Debug, $"Delete request: Cam set {CamSet.CamTableRowId} in table instance {CamSet.CamTableNotifier.ComponentIndexer}"));
        }

        private void AnswerMethod(DialogButton dialogButton)
        {
            //Delete on "Yes"
            if (dialogButton.Id == 4)
            {
                // Remove the cam set from its cam table in the Logic
                Logic?.CamTables?.FirstOrDefault(x => object.Equals(x, CamSet?.CamTableNotifier))?.RemoveConfigCamSet(CamSet as IConfigCamSet);
            }
        }
        #endregion Delete Structure

        public ObservableCollection<ConfigValueContainerWrapper> DisplayParameterValuesWrapperList => _displayParameterValuesWrapperList;

        /// <summary>
        /// Readonly of <see cref="ICamSet.CamTableRowId"/> to bind for dataGrid.
        /// </summary>
        public UInt16? CamTableRowId => CamSet?.CamTableRowId;

        #region INotifyPropertyChanged
        /// <summary>
        /// Event indicating a property has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call with PropertyName of the changed Property to fire
        /// PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The Name of the changed property</param>
        protected virtual void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //INotifyPropertyChanged

        /// <summary>
        /// Implementation of <see cref="ISortIndex"/> to add entries at the end of a List
        /// </summary>
        public long SortIndex => CamTableRowId.GetValueOrDefault();
    }
}
