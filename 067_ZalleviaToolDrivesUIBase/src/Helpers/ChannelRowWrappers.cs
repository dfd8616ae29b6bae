// The rows of the process channel and trace channel tables: the extended process data pages list process channels, the
// configure trace page lists trace channels; each list ends in an "add" row; the rows' template selectors tell the two
// apart; the pages listen to a row's delete events and remove its channel.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// A channel row: the channel's parameter for display, its editing wizard and the delete request with its answer.
    /// </summary>
    public abstract class ChannelRowWrapperBase : ISortIndex, INotifyPropertyChanged, IDisposable
    {
        private IWizard _wizard;
        private ToolParameterWrapper _parameterWrapper;

        protected ChannelRowWrapperBase(ILogic logic, IMessenger messenger, ITranslationContainer translationContainer)
        {
            Logic = logic;
            Messenger = messenger;
            TranslationContainer = translationContainer;
            EditRelayCommand = new RelayCommand(o =>
            {
                Wizard = null;
                Wizard = CreateEditWizard();
                if (Wizard != null)
                {
                    Wizard.ShowWizard = true;
                }
            }, () => CanExecuteEdit);
            DeleteRelayCommand = new RelayCommand(o => DeletePressed?.Invoke(this, EventArgs.Empty), () => CanExecuteDelete);
            DeleteOkRelayCommand = new RelayCommand(o => DeleteDataSetPressedOk?.Invoke(this, EventArgs.Empty));
            DeleteCancelRelayCommand = new RelayCommand(o => DeleteDataSetPressedCancel?.Invoke(this, EventArgs.Empty));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The user asked to delete the row; the page asks to confirm.</summary>
        public event EventHandler DeletePressed;

        /// <summary>The deletion was confirmed.</summary>
        public event EventHandler DeleteDataSetPressedOk;

        /// <summary>The deletion was cancelled.</summary>
        public event EventHandler DeleteDataSetPressedCancel;

        public ILogic Logic { get; }

        public IMessenger Messenger { get; private set; }

        public ITranslationContainer TranslationContainer { get; }

        private bool _canExecuteEdit = true;
        private bool _canExecuteDelete = true;

        /// <summary>Whether the row may be edited (the page sets it from the write permission and the bytes left).</summary>
        public bool CanExecuteEdit
        {
            get => _canExecuteEdit;
            set
            {
                _canExecuteEdit = value;
                EditRelayCommand.InvalidateCanExecute();
            }
        }

        /// <summary>Whether the row may be deleted (the page sets it from the write permission).</summary>
        public bool CanExecuteDelete
        {
            get => _canExecuteDelete;
            set
            {
                _canExecuteDelete = value;
                DeleteRelayCommand.InvalidateCanExecute();
            }
        }

        public RelayCommand EditRelayCommand { get; }

        public RelayCommand DeleteRelayCommand { get; }

        public RelayCommand DeleteOkRelayCommand { get; }

        public RelayCommand DeleteCancelRelayCommand { get; }

        public IWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The channel's parameter for display.</summary>
        public ToolParameterWrapper ParameterWrapper
        {
            get => _parameterWrapper;
            protected set
            {
                _parameterWrapper?.Dispose();
                _parameterWrapper = value;
                if (_parameterWrapper != null)
                {
                    _parameterWrapper.Messenger = Messenger;
                }

                OnPropertyChanged();
            }
        }

        public abstract long SortIndex { get; }

        protected abstract IWizard CreateEditWizard();

        public virtual void Dispose()
        {
            ParameterWrapper = null;
            Messenger = null;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A process channel (a parameter mapped into the sent or received process data at a byte position).
    /// </summary>
    public class ProcessChannelRowWrapper : ChannelRowWrapperBase
    {
        public ProcessChannelRowWrapper(ILogic logic, IMessenger messenger, IProcessChannelRow processChannelRow, ITranslationContainer translationContainer, ProcessChannelType processChannelType)
            : base(logic, messenger, translationContainer)
        {
            ProcessChannelRow = processChannelRow;
            ProcessChannelType = processChannelType;
            ParameterWrapper = processChannelRow?.ToolParameter == null ? null : new ReadableToolParameterWrapper(processChannelRow.ToolParameter, translationContainer);
        }

        public IProcessChannelRow ProcessChannelRow { get; }

        public ProcessChannelType ProcessChannelType { get; }

        public int BytePosition => ProcessChannelRow?.BytePosition ?? 0;

        public uint ChannelId => ProcessChannelRow?.ChannelId ?? 0;

        public override long SortIndex => ChannelId;

        protected override IWizard CreateEditWizard() => new ProcessChannelWizard(Logic, Messenger, ProcessChannelType, ProcessChannelRow);
    }

    /// <summary>
    /// A trace channel (a parameter recorded by the trace, with its colour and comment).
    /// </summary>
    public class TraceChannelRowWrapper : ChannelRowWrapperBase
    {
        public TraceChannelRowWrapper(ILogic logic, IMessenger messenger, ITraceChannelRow traceChannelRow, ITranslationContainer translationContainer)
            : base(logic, messenger, translationContainer)
        {
            TraceChannelRow = traceChannelRow;
            ParameterWrapper = traceChannelRow?.Parameter == null ? null : new ReadableToolParameterWrapper(traceChannelRow.Parameter, translationContainer);
        }

        public ITraceChannelRow TraceChannelRow { get; }

        public uint ChannelId => TraceChannelRow?.ChannelId ?? 0;

        public override long SortIndex => ChannelId;

        protected override IWizard CreateEditWizard() => new TraceChannelWizard(Logic, Messenger, TraceChannelRow);
    }

    /// <summary>
    /// The "add" row of a process channel table: its wizard adds a channel.
    /// </summary>
    public class AddProcessChannelRow : TableAddRowData
    {
        public AddProcessChannelRow(ILogic logic, IMessenger messenger, ITranslationContainer translationContainer, ProcessChannelType processChannelType)
            : base(logic, messenger, translationContainer)
        {
            ProcessChannelType = processChannelType;
        }

        public ProcessChannelType ProcessChannelType { get; }

        public override IWizard CreateWizard() => new ProcessChannelWizard(Logic, Messenger, ProcessChannelType);
    }

    /// <summary>
    /// The "add" row of the trace channel table: its wizard adds a channel.
    /// </summary>
    public class AddTraceChannelRow : TableAddRowData
    {
        public AddTraceChannelRow(ILogic logic, IMessenger messenger, ITranslationContainer translationContainer)
            : base(logic, messenger, translationContainer)
        {
        }

        public override IWizard CreateWizard() => new TraceChannelWizard(Logic, Messenger);
    }

    /// <summary>
    /// The "add" row of a cam table: its wizard adds a cam set to the table of the component.
    /// </summary>
    public class CamTableAddRowData : TableAddRowData
    {
        public CamTableAddRowData(ILogic logic, IMessenger messenger, ushort componentIndexer, ITranslationContainer translationContainer)
            : base(logic, messenger, translationContainer)
        {
            ComponentIndexer = componentIndexer;
        }

        public ushort ComponentIndexer { get; }

        public override IWizard CreateWizard() => new CamSetWizard(Logic, Messenger, ComponentIndexer);
    }

    /// <summary>
    /// The "add" row of the record table: its wizard adds a record set.
    /// </summary>
    public class RecordTableAddRowData : TableAddRowData
    {
        public RecordTableAddRowData(ILogic logic, IMessenger messenger, ITranslationContainer translationContainer)
            : base(logic, messenger, translationContainer)
        {
        }

        public override IWizard CreateWizard() => new RecordSetWizard(Logic, Messenger);
    }
}
