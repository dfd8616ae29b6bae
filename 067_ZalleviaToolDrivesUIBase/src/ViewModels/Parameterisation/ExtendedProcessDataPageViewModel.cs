/*
 * Keeps two editable tables of process channels, one for sent data and one for received data, in
 * step with an IProcessChannelConfiguration obtained from the logic. Each table is an
 * ObservableCollection of row wrappers that ends with an AddProcessChannelRow, exposed through a
 * ListCollectionView sorted by SortIndex. ResumeAsync and DeviceDataModelChanged run Init, which
 * builds the add rows, then the collections, then assigns the configuration; that setter
 * subscribes to the configuration's list-changed events and rebuilds both tables. Deletes,
 * drag-and-drop moves and the delete-all commands are applied to the configuration, and the byte
 * totals it reports are checked against 32 to pick descriptions and validity flags. SuspendAsync
 * and CleanUp undo this wiring.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.TemplateSelectors;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Abstract page base: derived classes supply the four tool parameter wrappers and may override
    /// the empty hooks below. IDropTarget lets the GongSolutions drag-and-drop framework call
    /// DragOver and Drop when rows are reordered.
    /// </summary>
    [NeedsWorkingLogicModules(LogicModule.ProcessChannels)]
    public abstract class ExtendedProcessDataPageViewModel : ParameterisationPageViewModel, IDropTarget
    {
        /// <summary>
        /// Sorted views over the two row collections; UpdateSentDataProcessChannelRowsListView and
        /// UpdateReceivedDataProcessChannelRowsListView replace them whenever the underlying
        /// collection is replaced.
        /// </summary>
        private ListCollectionView _processChannelSentDataConfigRowsListView;
        private ListCollectionView _processChannelReceivedDataConfigRowsListView;
        /// <summary>
        /// Backing field for the configuration; the property setter moves event subscriptions from
        /// the old value to the new one, so assign through the property rather than this field.
        /// </summary>
        private IProcessChannelConfiguration _processChannelConfiguration;
        /// <summary>
        /// Trailing "add" rows kept at the end of each table; row rebuilds preserve them by keeping
        /// every non-wrapper item.
        /// </summary>
        private AddProcessChannelRow _sentDataAddRowElement;
        private AddProcessChannelRow _receivedDataAddRowElement;
        /// <summary>
        /// Current row collections; each one is replaced wholesale on every rebuild rather than
        /// edited in place.
        /// </summary>
        private ObservableCollection<object> _sentDataProcessChannelRowsObservableCollection;
        private ObservableCollection<object> _receivedDataProcessChannelRowsObservableCollection;
        /// <summary>
        /// Computed byte totals shown on the page, created lazily in ResumeAsync and updated from
        /// GetCurrentByteSize on each list change.
        /// </summary>
        private BasicParameterValueWrapper _computedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper;
        private BasicParameterValueWrapper _computedSentDataNumberOfMappedBytesBasicParameterValueWrapper;
        private bool _sentDataNumberOfMappedBytesAreValid;
        private bool _receivedDataNumberOfMappedBytesAreValid;

        /// <summary>
        /// The attribute names ToolParameter_PropertyChanged, which refreshes SentDataDescription
        /// when this wrapper is the sender of an ObjectValue or whole-object change.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper SentDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        /// <summary>
        /// Same handler as above; for this wrapper it refreshes ReceivedDataDescription.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper ReceivedDataNumberOfMappedBytesToolParameterWrapper { get; set; }

        public abstract ToolParameterWrapper SentDataNumberOfMappedObjectsToolParameterWrapper { get; set; }

        public abstract ToolParameterWrapper ReceivedDataNumberOfMappedObjectsToolParameterWrapper { get; set; }

        /// <summary>
        /// Private, but it raises change notification like the public properties; Init must set it
        /// before the collections so their setters can append it.
        /// </summary>
        private AddProcessChannelRow SentDataAddRowElement
        {
            get => _sentDataAddRowElement;
            set
            {
                _sentDataAddRowElement = value;
                OnPropertyChanged(nameof(SentDataAddRowElement));
            }
        }

        private AddProcessChannelRow ReceivedDataAddRowElement
        {
            get => _receivedDataAddRowElement;
            set
            {
                _receivedDataAddRowElement = value;
                OnPropertyChanged(nameof(ReceivedDataAddRowElement));
            }
        }

        /// <summary>
        /// Bound delete-all commands; their CanExecute depends on ParametersWritable and on the
        /// table holding more than the add row, so list rebuilds call InvalidateCanExecute.
        /// </summary>
        public RelayCommand DeleteAllSentDataRelayCommand { get; }
        public RelayCommand DeleteAllReceivedDataRelayCommand { get; }

        /// <summary>
        /// Falls back to true when no configuration is assigned, so a missing configuration reads
        /// as needing re-initialisation.
        /// </summary>
        public bool SentDataParameterRequireReInit => ProcessChannelConfiguration?.SentDataParameterRequireReInit ?? true;

        public bool ReceivedDataParametersRequireReInit => ProcessChannelConfiguration?.ReceivedDataParametersRequireReInit ?? true;

        /// <summary>
        /// True unless the configured sent-data byte size exceeds 32; for example 32 yields true
        /// and 33 yields false. With no configuration it also reports true.
        /// </summary>
        public bool SentDataNumberOfMappedBytesAreValid
        {
            get
            {
                if (ProcessChannelConfiguration != null)
                {
                    int byteSize = ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.SentData);
                    if (byteSize > 32)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Received-data counterpart of SentDataNumberOfMappedBytesAreValid, with the same limit of
        /// 32 bytes.
        /// </summary>
        public bool ReceivedDataNumberOfMappedBytesAreValid
        {
            get
            {
                if (ProcessChannelConfiguration != null)
                {
                    int byteSize = ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.ReceivedData);
                    if (byteSize > 32)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Replacing the view raises change notification so bindings switch to the new sorted view.
        /// </summary>
        public ListCollectionView ProcessChannelSentDataConfigRowsListView
        {
            get => _processChannelSentDataConfigRowsListView;
            set
            {
                _processChannelSentDataConfigRowsListView = value;
                OnPropertyChanged(nameof(ProcessChannelSentDataConfigRowsListView));
            }
        }

        public ListCollectionView ProcessChannelReceivedDataConfigRowsListView
        {
            get => _processChannelReceivedDataConfigRowsListView;
            set
            {
                _processChannelReceivedDataConfigRowsListView = value;
                OnPropertyChanged(nameof(ProcessChannelReceivedDataConfigRowsListView));
            }
        }

        /// <summary>
        /// Setting this property rewires the list-changed handlers and immediately rebuilds both
        /// tables from the new value; setting null leaves the handlers returning early.
        /// </summary>
        public IProcessChannelConfiguration ProcessChannelConfiguration
        {
            get => _processChannelConfiguration;
            set
            {
                // Must run before the field is overwritten, because the cleanup reads the property
                // to find the old configuration to unsubscribe from.
                CleanupProcessChannelConfiguration();

                _processChannelConfiguration = value;

                // Subscribing before the manual rebuild below means later list changes from the
                // new configuration are not missed.
                InitProcessChannelConfiguration();

                // process channel config might have changed, so recalculate the items for observable collections
                ProcessChannelConfigurationOnSentDataProcessChannelsListChanged(this, EventArgs.Empty);
                ProcessChannelConfigurationOnReceivedDataProcessChannelsListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Picks the normal description plus its additional text when the sent-data byte size is 32
        /// or less; above 32, or with no configuration at all, the warning text is returned. For
        /// instance, a size of 40 shows the warning.
        /// </summary>
        public string SentDataDescription
        {
            get
            {
                if (ProcessChannelConfiguration != null)
                {
                    int byteSize = ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.SentData);
                    if (byteSize <= 32)
                    {
                        return
                            $"{Translation.ParameterisationExtendedProcessDataSentDataDescription}{Translation.ParameterisationExtendedProcessDataSentDataAdditionalDescription}";
                    }
                }

                return
                    $"{Translation.ParameterisationExtendedProcessDataSentDataWarningDescription}";
            }
        }

        /// <summary>
        /// Same selection as SentDataDescription for received data; the threshold is also 32 bytes,
        /// inclusive.
        /// </summary>
        public string ReceivedDataDescription
        {
            get
            {
                if (ProcessChannelConfiguration != null)
                {
                    int byteSize = ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.ReceivedData);
                    if (byteSize <= 32)
                    {
                        return
                            $"{Translation.ParameterisationExtendedProcessDataReceivedDataDescription}{Translation.ParameterisationExtendedProcessDataReceivedDataAdditionalDescription}";
                    }
                }

                return
                    $"{Translation.ParameterisationExtendedProcessDataReceivedDataWarningDescription}";
            }
        }

        /// <summary>
        /// Raises change notification so the view picks up the wrapper once the asynchronous data
        /// type request in ResumeAsync creates it.
        /// </summary>
        public BasicParameterValueWrapper ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper
        {
            get => _computedSentDataNumberOfMappedBytesBasicParameterValueWrapper;
            set
            {
                _computedSentDataNumberOfMappedBytesBasicParameterValueWrapper = value;
                OnPropertyChanged(nameof(ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper));
            }
        }

        public BasicParameterValueWrapper ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper
        {
            get => _computedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper;
            set
            {
                _computedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper = value;
                OnPropertyChanged(nameof(ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper));
            }
        }

        /// <summary>
        /// Replacing the collection moves row event handlers from the old collection to the new
        /// one, makes sure the add row is present and schedules the sorted view to be rebuilt.
        /// </summary>
        public ObservableCollection<object> SentDataProcessChannelRowsObservableCollection
        {
            get => _sentDataProcessChannelRowsObservableCollection;
            set
            {
                // Detaches the delete handlers and the CollectionChanged handler from the outgoing
                // collection before it is dropped.
                DeregisterData(_sentDataProcessChannelRowsObservableCollection);
                _sentDataProcessChannelRowsObservableCollection = value;
                if (_sentDataProcessChannelRowsObservableCollection != null)
                {
                    // The add row is appended only when missing; rebuilt collections already carry
                    // it at the end, so it is not duplicated.
                    if (!_sentDataProcessChannelRowsObservableCollection.Contains(SentDataAddRowElement))
                    {
                        _sentDataProcessChannelRowsObservableCollection.Add(SentDataAddRowElement);
                    }
                }

                // Hooks each wrapper already in the new collection and the CollectionChanged
                // handler so rows added or removed later are hooked or unhooked too.
                RegisterData(_sentDataProcessChannelRowsObservableCollection);

                // The view rebuild is queued on the application dispatcher rather than run inline;
                // when no dispatcher is available, the view is not rebuilt here.
                ApplicationDispatcher.Current?.InvokeAsync(UpdateSentDataProcessChannelRowsListView);
                OnPropertyChanged(nameof(SentDataProcessChannelRowsObservableCollection));
            }
        }

        /// <summary>
        /// Received-data counterpart of SentDataProcessChannelRowsObservableCollection, with the
        /// same order of deregister, add-row check, register and queued view rebuild.
        /// </summary>
        public ObservableCollection<object> ReceivedDataProcessChannelRowsObservableCollection
        {
            get => _receivedDataProcessChannelRowsObservableCollection;
            set
            {
                DeregisterData(_receivedDataProcessChannelRowsObservableCollection);
                _receivedDataProcessChannelRowsObservableCollection = value;
                if (_receivedDataProcessChannelRowsObservableCollection != null)
                {
                    if (!_receivedDataProcessChannelRowsObservableCollection.Contains(ReceivedDataAddRowElement))
                    {
                        _receivedDataProcessChannelRowsObservableCollection.Add(ReceivedDataAddRowElement);
                    }
                }

                RegisterData(_receivedDataProcessChannelRowsObservableCollection);
                ApplicationDispatcher.Current?.InvokeAsync(UpdateReceivedDataProcessChannelRowsListView);
                OnPropertyChanged(nameof(ReceivedDataProcessChannelRowsObservableCollection));
            }
        }

        /// <summary>
        /// The page starts in the Error state; the commands take their CanExecute predicates from
        /// the table contents and ParametersWritable.
        /// </summary>
        public ExtendedProcessDataPageViewModel()
        {
            PageStateDisplay = PageState.Error;
            DeleteAllSentDataRelayCommand = new RelayCommand(DeleteAllSentDataProcessChannels, CanExecuteDeleteSentData);
            DeleteAllReceivedDataRelayCommand = new RelayCommand(DeleteAllReceivedDataProcessChannels, CanExecuteDeleteReceivedData);
        }

        /// <summary>
        /// Adds a subscription to logic connection state changes on top of the base registrations.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(
                MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
        }

        /// <summary>
        /// Deregisters its own subscription before the base class, the reverse of
        /// RegisterMessenger.
        /// </summary>
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);

            base.DeregisterMessenger();
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            // left for descending classes to override
        }

        /// <summary>
        /// A new device data model means a new logic and configuration, so everything is torn down
        /// and rebuilt.
        /// </summary>
        protected override void DeviceDataModelChanged()
        {
            CleanUp();
            Init();
        }

        protected override void InternalDataModelChanged()
        {
            // left for descending classes to override
        }

        protected override void ActiveRoleChanged()
        {
            // left for descending classes to override
        }

        /// <summary>
        /// Init rebuilds rows from the current logic. The computed byte-total wrappers are created
        /// only once: the request goes out only while either of them is still null.
        /// </summary>
        protected override void ResumeAsync()
        {
            Init();

            if (ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper == null || ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper == null)
            {
                // The callback receives the data type definitions and builds both wrappers. If no
                // Int32 definition is in the list, FirstOrDefault passes null as the type
                // definition.
                Messenger?.SendRequest<IEnumerable<IDataTypeDefinition>>(
                    MessageTypeDefines.DataTypeDefinitionsRequest,
                    new RequestMessageArgs<IEnumerable<IDataTypeDefinition>>(
                        enumerable =>
                        {
                            // The wrappers are typed by the Int32 data type definition and are set
                            // to the current totals once created.
                            IDataTypeDefinition xmlDataTypeDefinition = enumerable.FirstOrDefault(x => x.Type == typeof(Int32));

                            // The display name is the tool parameter wrapper's name followed by
                            // the offline text in parentheses, so the abstract wrappers must
                            // already be set when this callback runs.
                            ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper =
                                new BasicParameterValueWrapper(
                                    new BasicParameterValue<Int32>(null, xmlDataTypeDefinition, 0, 0,
                                        $"{ReceivedDataNumberOfMappedBytesToolParameterWrapper.Name} ({Translation.ExtendedProcessChannelPageViewModelOfflineText})", Translation.ExtendedProcessChannelPageViewModelNumberOfBytesRxCustomText, null), new TranslationContainer());

                            ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper =
                                new BasicParameterValueWrapper(
                                    new BasicParameterValue<Int32>(null, xmlDataTypeDefinition, 0, 0,
                                        $"{SentDataNumberOfMappedBytesToolParameterWrapper.Name} ({Translation.ExtendedProcessChannelPageViewModelOfflineText})", Translation.ExtendedProcessChannelPageViewModelNumberOfBytesTxCustomText, null), new TranslationContainer());

                            // Wrappers start at 0; they are set to the current totals only when a
                            // configuration is already assigned, and later list changes keep them
                            // up to date.
                            if (ProcessChannelConfiguration != null)
                            {
                                ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper.SetAs(ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.ReceivedData));
                                ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper.SetAs(ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.SentData));
                            }
                        },
                        "Requesting DataTypeDefinitions..."));
            }
        }

        /// <summary>
        /// Suspending tears down the rows and subscriptions; ResumeAsync rebuilds them through
        /// Init.
        /// </summary>
        protected override void SuspendAsync()
        {
            CleanUp();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
            // left for descending classes to override
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
            // left for descending classes to override
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            // left for descending classes to override
        }

        /// <summary>
        /// Connection state changes only refresh the two descriptions; the payload is not read.
        /// </summary>
        private void LogicConnectionStateChangedMethod(DataMessageArgs<LogicOnlineState> obj)
        {
            OnPropertyChanged(nameof(ReceivedDataDescription));
            OnPropertyChanged(nameof(SentDataDescription));
        }

        /// <summary>
        /// Does nothing unless both the logic and Messenger are available. The order matters: the
        /// add rows must exist before the collections are assigned so the setters append them, and
        /// the collections must exist before the configuration is assigned because its setter
        /// rebuilds rows by filtering them.
        /// </summary>
        private void Init()
        {
            var logic = LogicRequestDelegate?.Invoke();
            if (logic != null && Messenger != null)
            {
                SentDataAddRowElement = new AddProcessChannelRow(LogicRequestDelegate?.Invoke(), Messenger,
                    TranslationContainer, ProcessChannelType.SentData);
                ReceivedDataAddRowElement = new AddProcessChannelRow(LogicRequestDelegate?.Invoke(), Messenger,
                    TranslationContainer, ProcessChannelType.ReceivedData);
                SentDataProcessChannelRowsObservableCollection = new ObservableCollection<object>();
                ReceivedDataProcessChannelRowsObservableCollection = new ObservableCollection<object>();

                // Assigning through the property subscribes to list-changed events and fills both
                // tables with wrappers.
                ProcessChannelConfiguration = LogicRequestDelegate?.Invoke().ProcessChannelConfiguration;

                // The validity flags are computed getters, so they are refreshed by explicit
                // notification once the configuration is known.
                OnPropertyChanged(nameof(ReceivedDataNumberOfMappedBytesAreValid));
                OnPropertyChanged(nameof(SentDataNumberOfMappedBytesAreValid));

                // Watches this view model's own ParametersWritable so rows and add buttons follow
                // write permission; CleanUp removes this handler.
                PropertyChanged += ParametersWritablePropertyChanged;
            }
        }

        private void ParametersWritablePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A writability change rebuilds both tables, which reapplies ParametersWritable to
            // each row's edit and delete flags and to the add rows.
            if (e.PropertyName == nameof(ParametersWritable))
            {
                // update possibility do edit
                ProcessChannelConfigurationOnSentDataProcessChannelsListChanged(this, EventArgs.Empty);
                ProcessChannelConfigurationOnReceivedDataProcessChannelsListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reverses Init: the add rows are cleared first so the null collection assignments append
        /// nothing. Those assignments also detach row handlers and queue the views to be set to
        /// null, then the configuration is cleared, which unsubscribes its events.
        /// </summary>
        private void CleanUp()
        {
            SentDataAddRowElement = null;
            ReceivedDataAddRowElement = null;
            SentDataProcessChannelRowsObservableCollection = null;
            ReceivedDataProcessChannelRowsObservableCollection = null;

            ProcessChannelConfiguration = null;
            PropertyChanged -= ParametersWritablePropertyChanged;
        }

        /// <summary>
        /// Skips unsubscribing when no configuration is assigned; the setter calls this before
        /// replacing the value.
        /// </summary>
        private void CleanupProcessChannelConfiguration()
        {
            if (ProcessChannelConfiguration == null)
            {
                return;
            }

            ProcessChannelConfiguration.SentDataProcessChannelsListChanged -= ProcessChannelConfigurationOnSentDataProcessChannelsListChanged;
            ProcessChannelConfiguration.ReceivedDataProcessChannelsListChanged -= ProcessChannelConfigurationOnReceivedDataProcessChannelsListChanged;
        }

        /// <summary>
        /// Skips subscribing when the new configuration is null.
        /// </summary>
        private void InitProcessChannelConfiguration()
        {
            if (ProcessChannelConfiguration == null)
            {
                return;
            }

            ProcessChannelConfiguration.SentDataProcessChannelsListChanged += ProcessChannelConfigurationOnSentDataProcessChannelsListChanged;
            ProcessChannelConfiguration.ReceivedDataProcessChannelsListChanged += ProcessChannelConfigurationOnReceivedDataProcessChannelsListChanged;
        }

        /// <summary>
        /// Rebuilds the sent-data table from the configuration. It also runs from the configuration
        /// setter and from writability changes, not only from the configuration's event.
        /// </summary>
        private void ProcessChannelConfigurationOnSentDataProcessChannelsListChanged(object sender, EventArgs e)
        {
            if (ProcessChannelConfiguration == null)
            {
                return;
            }

            // Refreshes the computed total, the description and the validity flag from the same
            // byte size.
            ComputedSentDataNumberOfMappedBytesBasicParameterValueWrapper?.SetAs(ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.SentData));
            OnPropertyChanged(nameof(SentDataDescription));
            OnPropertyChanged(nameof(SentDataNumberOfMappedBytesAreValid));

            // The add row is enabled only when the configuration allows another sent channel and
            // parameters are writable; otherwise it is disabled.
            if (ProcessChannelConfiguration.CanAddSentDataProcessChannel && ParametersWritable)
            {
                if (SentDataAddRowElement != null)
                {
                    SentDataAddRowElement.CanExecute = true;
                }
            }
            else
            {
                if (SentDataAddRowElement != null)
                {
                    SentDataAddRowElement.CanExecute = false;
                }
            }

            // Starts a fresh collection holding only the non-wrapper items, in practice the add
            // row, so stale wrappers are dropped.
            var observableCollection = new ObservableCollection<object>(SentDataProcessChannelRowsObservableCollection.Where(x => !(x is ProcessChannelRowWrapper)));

            if (ProcessChannelConfiguration.SentDataProcessChannelsList != null)
            {
                foreach (var item in ProcessChannelConfiguration.SentDataProcessChannelsList)
                {
                    // Every rebuild creates new wrapper objects, so nothing on the old wrappers
                    // carries over except what is copied from the configuration item.
                    var tmp = new ProcessChannelRowWrapper(LogicRequestDelegate?.Invoke(), Messenger, item, TranslationContainer, ProcessChannelType.SentData);
                    tmp.CanExecuteEdit = ParametersWritable;
                    tmp.CanExecuteDelete = ParametersWritable;
                    // Inserting at Count - 1 keeps the add row last. Starting from [Add], the
                    // first wrapper goes to index 0, giving [W1, Add], and the second to index 1,
                    // giving [W1, W2, Add]. Max guards the empty case, inserting at 0.
                    observableCollection.Insert(Math.Max(0, observableCollection.Count - 1), tmp);
                }
            }

            // Assigning through the property moves the row event handlers to the new collection
            // and queues the sorted view rebuild.
            SentDataProcessChannelRowsObservableCollection = observableCollection;

            // Runs after the assignment so it narrows the edit flags on the wrappers now in the
            // table.
            UpdateCanEditSentDataProcessChannels();
            DeleteAllSentDataRelayCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// For each wrapper, edit stays enabled only when parameters are writable and
        /// GetRemainingByteSize for that row's tool parameter is above 0; a remaining size of 0
        /// disables editing. The add row is skipped.
        /// </summary>
        private void UpdateCanEditSentDataProcessChannels()
        {
            // can the remaining part of the process channel have a size of the currently changed process channel?
            foreach (var item in SentDataProcessChannelRowsObservableCollection)
            {
                var processChannelRowWrapper = item as ProcessChannelRowWrapper;
                if (processChannelRowWrapper == null)
                {
                    continue;
                }

                int remainingByteSize =
                    ProcessChannelConfiguration.GetRemainingByteSize(ProcessChannelType.SentData,
                        processChannelRowWrapper.ProcessChannelRow.ToolParameter);
                processChannelRowWrapper.CanExecuteEdit = ParametersWritable && remainingByteSize > 0;
            }
        }

        /// <summary>
        /// Received-data counterpart of the sent-data rebuild, with the same steps and add-row
        /// placement.
        /// </summary>
        private void ProcessChannelConfigurationOnReceivedDataProcessChannelsListChanged(object sender, EventArgs e)
        {
            if (ProcessChannelConfiguration == null)
            {
                return;
            }

            ComputedReceivedDataNumberOfMappedBytesBasicParameterValueWrapper?.SetAs(ProcessChannelConfiguration.GetCurrentByteSize(ProcessChannelType.ReceivedData));
            OnPropertyChanged(nameof(ReceivedDataDescription));
            OnPropertyChanged(nameof(ReceivedDataNumberOfMappedBytesAreValid));
            // Mirrors the sent-data rule, using CanAddReceivedDataProcessChannel.
            if (ProcessChannelConfiguration.CanAddReceivedDataProcessChannel && ParametersWritable)
            {
                if (ReceivedDataAddRowElement != null)
                {
                    ReceivedDataAddRowElement.CanExecute = true;
                }
            }
            else
            {
                if (ReceivedDataAddRowElement != null)
                {
                    ReceivedDataAddRowElement.CanExecute = false;
                }
            }

            // Keeps only the add row and drops the previous wrappers before new ones are inserted
            // ahead of it.
            var observableCollection = new ObservableCollection<object>(ReceivedDataProcessChannelRowsObservableCollection.Where(x => !(x is ProcessChannelRowWrapper)));

            if (ProcessChannelConfiguration.ReceivedDataProcessChannelsList != null)
            {
                foreach (var item in ProcessChannelConfiguration.ReceivedDataProcessChannelsList)
                {
                    var tmp = new ProcessChannelRowWrapper(LogicRequestDelegate?.Invoke(), Messenger, item, TranslationContainer, ProcessChannelType.ReceivedData);
                    tmp.CanExecuteEdit = ParametersWritable;
                    tmp.CanExecuteDelete = ParametersWritable;
                    // Count - 1 keeps the add row at the end, as in the sent-data rebuild.
                    observableCollection.Insert(Math.Max(0, observableCollection.Count - 1), tmp);
                }
            }

            ReceivedDataProcessChannelRowsObservableCollection = observableCollection;

            UpdateCanEditRecievedDataProcessChannels();
            DeleteAllReceivedDataRelayCommand?.InvalidateCanExecute();
        }

        /// <summary>
        /// Received-data counterpart of UpdateCanEditSentDataProcessChannels, using the
        /// received-data remaining byte size.
        /// </summary>
        private void UpdateCanEditRecievedDataProcessChannels()
        {
            // can the remaining part of the process channel have a size of the currently changed process channel?
            foreach (var item in ReceivedDataProcessChannelRowsObservableCollection)
            {
                var processChannelRowWrapper = item as ProcessChannelRowWrapper;
                if (processChannelRowWrapper == null)
                {
                    continue;
                }

                int remainingByteSize =
                    ProcessChannelConfiguration.GetRemainingByteSize(ProcessChannelType.ReceivedData,
                        processChannelRowWrapper.ProcessChannelRow.ToolParameter);
                processChannelRowWrapper.CanExecuteEdit = ParametersWritable && remainingByteSize > 0;
            }
        }

        /// <summary>
        /// A null item is ignored, which lets the CollectionChanged handler pass the result of an
        /// "as" cast directly, so the add row and other non-wrapper items are skipped.
        /// </summary>
        private void RegisterData(ProcessChannelRowWrapper item)
        {
            if (item == null)
            {
                return;
            }
            item.DeletePressed += ItemOnDeletePressed;
            item.DeleteDataSetPressedOk += ItemOnDeleteDataSetPressedOk;
            item.DeleteDataSetPressedCancel += ItemOnDeleteDataSetPressedCancel;
        }

        /// <summary>
        /// Mirror of the single-item RegisterData; removing a handler that was never added has no
        /// effect, so repeated deregistration is harmless.
        /// </summary>
        private void DeregisterData(ProcessChannelRowWrapper item)
        {
            if (item == null)
            {
                return;
            }
            item.DeletePressed -= ItemOnDeletePressed;
            item.DeleteDataSetPressedOk -= ItemOnDeleteDataSetPressedOk;
            item.DeleteDataSetPressedCancel -= ItemOnDeleteDataSetPressedCancel;
        }

        /// <summary>
        /// Hooks wrappers already present, then the CollectionChanged handler that hooks later
        /// additions.
        /// </summary>
        private void RegisterData(ObservableCollection<object> items)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    ProcessChannelRowWrapper userDefinedWrapper = item as ProcessChannelRowWrapper;
                    if (userDefinedWrapper != null)
                    {
                        RegisterData(userDefinedWrapper);
                    }
                }

                items.CollectionChanged += ProcessChannelConfigRowsObservableCollectionOnCollectionChanged;
            }
        }

        /// <summary>
        /// Mirror of RegisterData for a collection: unhooks every wrapper and stops tracking
        /// collection changes.
        /// </summary>
        private void DeregisterData(ObservableCollection<object> items)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    ProcessChannelRowWrapper userDefinedWrapper = item as ProcessChannelRowWrapper;
                    if (userDefinedWrapper != null)
                    {
                        DeregisterData(userDefinedWrapper);
                    }
                }

                items.CollectionChanged -= ProcessChannelConfigRowsObservableCollectionOnCollectionChanged;
            }
        }

        /// <summary>
        /// Shows a Yes/No warning dialog on a worker thread and waits there for the result, so the
        /// event raiser returns at once.
        /// </summary>
        private void ItemOnDeletePressed(object sender, EventArgs eventArgs)
        {
            Task.Run(() =>
            {
                var questionTask = HostDialogService.ShowMessageDialogAsync(Translation.ExtendedProcessDataDeleteChannelQuestionText, Translation.ExtendedProcessDataViewModelDeleteChannelText, DialogIcon.Warning, DialogButtons.YesNo);
                questionTask.Wait();
                var result = questionTask.Result;

                // Only the Yes button's id leads to deletion; any other result is routed to the
                // cancel handler.
                if (result == DialogButtons.Yes.Id)
                {
                    ItemOnDeleteDataSetPressedOk(sender, eventArgs);
                }
                else
                {
                    ItemOnDeleteDataSetPressedCancel(sender, eventArgs);
                }
            });
        }

        /// <summary>
        /// Identifies the table by checking which collection holds the sender; a sender found in
        /// neither collection is ignored.
        /// </summary>
        private void ItemOnDeleteDataSetPressedOk(object sender, EventArgs args)
        {
            // check in which collection the item is contained
            if (SentDataProcessChannelRowsObservableCollection.Contains(sender))
            {
                if (sender is ProcessChannelRowWrapper processChannel)
                {
                    // The channel is removed from the configuration and its handlers are detached
                    // before the wrapper leaves the collection.
                    ProcessChannelConfiguration.RemoveProcessChannel(ProcessChannelType.SentData, processChannel.ProcessChannelRow);
                    DeregisterData(processChannel);
                }

                // Removing from the collection also raises CollectionChanged, which deregisters
                // the item a second time with no effect.
                SentDataProcessChannelRowsObservableCollection.Remove(sender);
            }
            else if (ReceivedDataProcessChannelRowsObservableCollection.Contains(sender))
            {
                if (sender is ProcessChannelRowWrapper processChannel)
                {
                    ProcessChannelConfiguration.RemoveProcessChannel(ProcessChannelType.ReceivedData, processChannel.ProcessChannelRow);
                    DeregisterData(processChannel);
                }
                // Removes the received-data row after the configuration has dropped its channel.
                ReceivedDataProcessChannelRowsObservableCollection.Remove(sender);
            }
        }

        /// <summary>
        /// Cancelling a delete leaves the configuration and the table unchanged.
        /// </summary>
        private void ItemOnDeleteDataSetPressedCancel(object sender, EventArgs eventArgs)
        {
            // nothing to do
        }

        /// <summary>
        /// Builds a new sorted view over the current sent-data collection, or clears the view when
        /// the collection is null. It runs through the dispatcher after each collection
        /// replacement.
        /// </summary>
        private void UpdateSentDataProcessChannelRowsListView()
        {
            if (_sentDataProcessChannelRowsObservableCollection != null)
            {
                ProcessChannelSentDataConfigRowsListView = new ListCollectionView(_sentDataProcessChannelRowsObservableCollection);
                // Sorts ascending by the items' SortIndex property.
                ProcessChannelSentDataConfigRowsListView.SortDescriptions?.Add(new SortDescription(@"SortIndex", ListSortDirection.Ascending));
            }
            else
            {
                ProcessChannelSentDataConfigRowsListView = null;
            }
        }

        /// <summary>
        /// Received-data counterpart of UpdateSentDataProcessChannelRowsListView.
        /// </summary>
        private void UpdateReceivedDataProcessChannelRowsListView()
        {
            if (_receivedDataProcessChannelRowsObservableCollection != null)
            {
                ProcessChannelReceivedDataConfigRowsListView = new ListCollectionView(_receivedDataProcessChannelRowsObservableCollection);
                ProcessChannelReceivedDataConfigRowsListView.SortDescriptions?.Add(new SortDescription(@"SortIndex", ListSortDirection.Ascending));
            }
            else
            {
                ProcessChannelReceivedDataConfigRowsListView = null;
            }
        }

        /// <summary>
        /// Keeps delete handlers in step with collection edits: removed items are unhooked before
        /// added items are hooked.
        /// </summary>
        private void ProcessChannelConfigRowsObservableCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (object item in notifyCollectionChangedEventArgs.OldItems)
                {
                    DeregisterData(item as ProcessChannelRowWrapper);
                }
            }

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (object item in notifyCollectionChangedEventArgs.NewItems)
                {
                    RegisterData(item as ProcessChannelRowWrapper);
                }
            }
        }

        /// <summary>
        /// Reacts only to an ObjectValue change or an empty property name, which signals that every
        /// property changed; any other name, including null, returns early.
        /// </summary>
        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != string.Empty && e.PropertyName != nameof(BasicParameterValue<int>.ObjectValue))
            {
                return;
            }

            // check which parameter has changed
            if (sender == SentDataNumberOfMappedBytesToolParameterWrapper)
            {
                OnPropertyChanged(nameof(SentDataDescription));
            }
            else if (sender == ReceivedDataNumberOfMappedBytesToolParameterWrapper)
            {
                OnPropertyChanged(nameof(ReceivedDataDescription));
            }
        }

        /// <summary>
        /// A move marker is shown only when both the dragged item and the target are channel rows
        /// in the same collection; drops onto the add row or across the two tables show no marker.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            ProcessChannelRowWrapper fromRow = dropInfo.Data as ProcessChannelRowWrapper;
            ProcessChannelRowWrapper toRow = dropInfo.TargetItem as ProcessChannelRowWrapper;

            // check if it makes sense to paint a marker
            if (fromRow != null &&
                toRow != null &&
                object.Equals(dropInfo.TargetCollection, dropInfo.DragInfo.SourceCollection) )
            {
                dropInfo.DropTargetAdorner = typeof(CustmDropTargetHighlightAdorner);
                dropInfo.Effects = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Applies the same checks as DragOver, then asks the configuration to move the dragged
        /// channel relative to the target row.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            ProcessChannelRowWrapper fromRow = dropInfo.Data as ProcessChannelRowWrapper;
            ProcessChannelRowWrapper toRow = dropInfo.TargetItem as ProcessChannelRowWrapper;

            if (fromRow != null &&
                toRow != null &&
                object.Equals(dropInfo.TargetCollection, dropInfo.DragInfo.SourceCollection) )
            {
                int fromId = (int)fromRow.ProcessChannelRow.ChannelId;

                InsertionPosition insertionPosition;
                // An AfterTargetItem flag means After; every other position, including
                // TargetItemCenter alone, is treated as Before.
                if (dropInfo.InsertPosition.HasFlag(RelativeInsertPosition.AfterTargetItem))
                {
                    insertionPosition = InsertionPosition.After;
                }
                else
                {
                    insertionPosition = InsertionPosition.Before;
                }

                // The target view decides which channel type is moved; a target matching neither
                // view does nothing.
                if (object.Equals(ProcessChannelSentDataConfigRowsListView, dropInfo.TargetCollection))
                {
                    ProcessChannelConfiguration.MoveChannelIdTo(ProcessChannelType.SentData, fromRow.ProcessChannelRow, toRow.ProcessChannelRow, insertionPosition);
                }
                else if (object.Equals(ProcessChannelReceivedDataConfigRowsListView, dropInfo.TargetCollection))
                {
                    ProcessChannelConfiguration.MoveChannelIdTo(ProcessChannelType.ReceivedData, fromRow.ProcessChannelRow, toRow.ProcessChannelRow, insertionPosition);
                }
            }
        }



        /// <summary>
        /// The add row always occupies one slot, so the table counts as empty unless it holds more
        /// than one item; [Add] alone is empty, while [W1, Add] is not. A null collection also
        /// counts as empty.
        /// </summary>
        public bool IsSentDataTableEmpty
        {
            get
            {
                if (SentDataProcessChannelRowsObservableCollection != null && SentDataProcessChannelRowsObservableCollection.Count > 1)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Same rule as IsSentDataTableEmpty for the received-data table.
        /// </summary>
        public bool IsReceivedDataTableEmpty
        {
            get
            {
                if (ReceivedDataProcessChannelRowsObservableCollection != null && ReceivedDataProcessChannelRowsObservableCollection.Count > 1)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Delete-all is available only while parameters are writable and at least one channel row
        /// exists.
        /// </summary>
        private bool CanExecuteDeleteSentData()
        {
            if (ParametersWritable && !IsSentDataTableEmpty)
            {
                return true;
            }

            return false;
        }

        private bool CanExecuteDeleteReceivedData()
        {
            if (ParametersWritable && !IsReceivedDataTableEmpty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends a Yes/No warning message box through Messenger; the reply goes to the DialogButton
        /// overload of the same name.
        /// </summary>
        private void DeleteAllSentDataProcessChannels(object obj)
        {
            var messageBoxHeader = Translation.ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsText;
            var messageBoxText = Translation.ExtendedProcessChannelPageViewModelDeleteAllSentDataProcessChannelsQuestionText;
            Messenger.SendRequest<DialogButton>(
                MessageTypeDefines.ShowMessageBoxDialog,
                new RequestMessageBoxMessageArgs(messageBoxHeader, messageBoxText, DialogIcon.Warning, DialogButtons.YesNo,
                    DeleteAllSentDataProcessChannels, message: "Delete all sent data process  channels request"));
        }

        private void DeleteAllReceivedDataProcessChannels(object obj)
        {
            var messageBoxHeader = Translation.ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsText;
            var messageBoxText = Translation.ExtendedProcessChannelPageViewModelDeleteAllReceivedDataProcessChannelsQuestionText;
            Messenger.SendRequest<DialogButton>(
                MessageTypeDefines.ShowMessageBoxDialog,
                new RequestMessageBoxMessageArgs(messageBoxHeader, messageBoxText, DialogIcon.Warning, DialogButtons.YesNo,
                    DeleteAllReceivedDataProcessChannels, message: "Delete all Received data process  channels request"));
        }

        /// <summary>
        /// Removes all sent-data channels only when the Yes button's id is returned; without a
        /// configuration, nothing happens.
        /// </summary>
        private void DeleteAllSentDataProcessChannels(DialogButton dialogButton)
        {
            if (dialogButton.Id == DialogButtons.Yes.Id)
            {
                ProcessChannelConfiguration?.RemoveAllSentDataProcessChannels();
            }
        }

        /// <summary>
        /// Received-data counterpart: removes all received-data channels only on Yes.
        /// </summary>
        private void DeleteAllReceivedDataProcessChannels(DialogButton dialogButton)
        {
            if (dialogButton.Id == DialogButtons.Yes.Id)
            {
                ProcessChannelConfiguration?.RemoveAllReceivedDataProcessChannels();
            }
        }
    }
}
