/*
 * Drives a device's process-data page by building one entry view model per channel of ApDevice and
 * deciding whether the table can be used. Availability depends on the device's process-data and
 * force-mode flags, its output channels and, when online, on the AP system's answer to a messenger
 * request. The online state switches the current-in, current-out and prepared columns and
 * registers the ForceAll and support-changed handlers. On ForceAll, every entry with a prepared
 * value is sent through the online device given to SetOnlineDevice, and the prepared values are
 * then cleared. The table is rebuilt on Initialize and whenever the device data model is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.UI.Helper;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData
{
    /// <summary>
    /// The view model class for the Process data
    /// </summary>
    /// <seealso cref="Zallevia.Plugin.CPX_AP.Interfaces.INeedDeviceCommunicationCancellationToken" />
    /// <seealso cref="Zallevia.Plugin.CPX_AP.UI.ViewModels.Base.DevicePageViewModelBase" />
    public class ProcessDataViewModel : DevicePageViewModelBase, INeedDeviceCommunicationCancellationToken
    { 
        #region Properties
        /// <summary>
        /// Owned by this view model: the property setter disposes the old entries whenever a
        /// different collection is assigned.
        /// </summary>
        private ObservableCollection<ProcessDataEntryViewModel> _processDataEntries;
        /// <summary>
        /// Set only through SetOnlineDevice; OnForceAll throws if it is still null after
        /// initialization.
        /// </summary>
        private IIODevice _trackableOnlineDevice;
        /// <summary>
        /// Snapshot of the channel definitions taken in Rebuild; null until the first Rebuild, and
        /// an empty list skips the device capability checks.
        /// </summary>
        private List<IChannelDefinition> _channelDefinitions;
        private bool _showCurrentInValueColumn;
        private bool _showCurrentOutValueColumn;
        private bool _showPreparedValueColumn;

        /// <summary>
        /// Default text for the not-supported message; the second text replaces it only when online
        /// and the AP system reports no support.
        /// </summary>
        private static readonly string DeviceDoesNotSupportProcessDataMessage = LocalizedTexts.CPX_AP_ProcessDataNotSupportedText;
        private static readonly string DeviceDoesNotSupportProcessDataDueToDeviceStatusMessage = LocalizedTexts.CPX_AP_ProcessDataView_ProcessDataNotAvailable_DueToOperatingModeText;
        private string _processDataNotSupportedMessage;
        /// <summary>
        /// Starts false and is set either by the request callback or by the support-changed
        /// message.
        /// </summary>
        private bool _apSystemSupportsProcessData;

        private ProcessDataFormat _processDataFormatVm;

        /// <summary>
        /// Setting a new format pushes it to every current entry before the change is raised.
        /// </summary>
        public ProcessDataFormat ProcessDataTableFormatVm
        {
            get => _processDataFormatVm;
            private set
            {
                // An equal value returns early, so the entries are not touched;
                // CreateProcessDataTable therefore pushes the format itself.
                if (_processDataFormatVm == value) return;

                _processDataFormatVm = value;
                UpdateProcessDataEntries(value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the process data.
        /// </summary>
        /// <value>
        /// The process data.
        /// </value>
        public ObservableCollection<ProcessDataEntryViewModel> ProcessDataEntries
        {
            get => _processDataEntries;
            private set
            {
                // Reference check keeps a reassignment of the same collection from disposing its
                // own entries.
                if (ReferenceEquals(_processDataEntries, value)) return;
                if (_processDataEntries != null)
                {
                    foreach (var entryViewModel in _processDataEntries)
                    {
                        entryViewModel.Dispose();
                    }
                }
                _processDataEntries = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the 'Current in value' column is visible.
        /// </summary>
        public bool ShowCurrentInValueColumn
        {
            get => _showCurrentInValueColumn;
            private set
            {
                if (value == _showCurrentInValueColumn) return;
                _showCurrentInValueColumn = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the 'Current out value' column is visible.
        /// </summary>
        public bool ShowCurrentOutValueColumn
        {
            get => _showCurrentOutValueColumn;
            private set
            {
                if (value == _showCurrentOutValueColumn) return;
                _showCurrentOutValueColumn = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the 'Prepared Value' column is visible.
        /// </summary>
        public bool ShowPreparedValueColumn
        {
            get => _showPreparedValueColumn;
            private set
            {
                if (value == _showPreparedValueColumn) return;
                _showPreparedValueColumn = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true so the table is shown until the first evaluation decides otherwise.
        /// </summary>
        private bool _isProcessDataSupported = true;
        public bool IsProcessDataSupported
        {
            get => _isProcessDataSupported;
            private set
            {
                if (_isProcessDataSupported == value) return;

                _isProcessDataSupported = value;
                OnPropertyChanged();
            }
        }
        
        public string ProcessDataNotSupportedMessage
        {
            get => _processDataNotSupportedMessage;
            private set
            {
                if (value == _processDataNotSupportedMessage) return;

                _processDataNotSupportedMessage = value;
                OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// Throws on null, so the online device can only be replaced, never cleared.
        /// </summary>
        public void SetOnlineDevice(IIODevice ioDevice)
        {
            _trackableOnlineDevice = ioDevice ?? throw new ArgumentNullException(nameof(ioDevice));
        }

        /// <summary>
        /// Each messenger registration also adds the online handlers; the matching deregistration
        /// removes them.
        /// </summary>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            RegisterOnlineEvents();
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            DeregisterOnlineEvents();
        }

        /// <summary>
        /// The field changes only if the responder calls the callback; with no messenger the
        /// previous value stays.
        /// </summary>
        private void CheckIfApSystemSupportsProcessData()
        {
            var args = new RequestMessageArgs<bool>(
                supports => _apSystemSupportsProcessData = supports);
            Messenger?.SendRequest(MessageTypes.ApSystemSupportsProcessDataRequest, this, args);
        }

        /// <summary>
        /// Takes a new channel snapshot and re-evaluates support. The table is rebuilt when process
        /// data is supported or no table exists yet; otherwise the existing table is kept.
        /// </summary>
        private void Rebuild()
        {
            _channelDefinitions = ApDevice.Value.Channels
                .Select(x => x.ChannelDefinition)
                .ToList();

            UpdateIsProcessDataSupported(refreshCheckIfProcessDataIsSupported: true);

            // Comparing entries and definitions might be overhead and errorprone
            // So if the graphic service changes the definitions, we rebuild at any time
            if (IsProcessDataSupported || ProcessDataEntries == null)
            {
                CreateProcessDataTable();
            }
        }

        /// <summary>
        /// Deregistering first keeps repeated calls from registering the two handlers twice.
        /// </summary>
        private void RegisterOnlineEvents()
        {
            DeregisterOnlineEvents();

            Messenger?.Register<IMessageArgs>(
                MessageTypes.ForceAllTriggered, OnForceAll);
            Messenger?.Register<DataMessageArgs<bool>>(
                MessageTypes.ApSystemSupportsProcessDataChanged, OnApSystemSupportsProcessDataChanged);
        }

        private void DeregisterOnlineEvents()
        {
            Messenger?.Deregister<DataMessageArgs<bool>>(
                MessageTypes.ApSystemSupportsProcessDataChanged, OnApSystemSupportsProcessDataChanged);
            Messenger?.Deregister<IMessageArgs>(
                MessageTypes.ForceAllTriggered, OnForceAll);
        }

        /// <summary>
        /// The message already carries the value, so support is re-evaluated without sending
        /// another request.
        /// </summary>
        private void OnApSystemSupportsProcessDataChanged(object sender, DataMessageArgs<bool> args)
        {
            _apSystemSupportsProcessData = args.Data;
            UpdateIsProcessDataSupported(refreshCheckIfProcessDataIsSupported: false);
        }

        private void OnForceAll(object sender, IMessageArgs args)
        {
            if (IsInitialized == false)
            {
                return;
            }

            if (_trackableOnlineDevice == null)
            {
                throw new InvalidOperationException(
                    "Model is not fully Initialized: TrackableOnlineDevice is null.");
            }


            // Runs off the calling thread and is not awaited, so the handler returns before the
            // device has applied the force values; a failure is only logged, never rethrown.
            // Only entries with a prepared force value are sent; an empty list still goes to
            // ForceAsync.
            var getPreparedData = PrepareForceData(_processDataEntries).ToList();

            _ = Task.Run(async () =>
            {

                var result =
                     await _trackableOnlineDevice.ForceAsync(getPreparedData, CancellationToken.None);


                result.LogError(Messenger?.Logger, "Failed to force channels of device: "
                                                   + ApDevice.Value.DisplayName);

                // Runs on the background task after the result is logged, whether or not the force
                // succeeded, and clears every entry that holds a prepared value at that moment.
                ClearPreparedValues();

            });
        }

        /// <summary>
        /// Empties only the prepared text; any force value already on an entry is kept.
        /// </summary>
        private void ClearPreparedValues()
        {
            if (_processDataEntries == null) return;
            var preparedForceEntries = _processDataEntries.Where(x => x.HasPreparedForceValue);
            foreach (var entry in preparedForceEntries)
            {
                //Local invalidation of prepared data (also in UI)
                entry.PreparedValue = "";
            }
        }

        /// <summary>
        /// Used when going offline: besides the prepared text, it also removes the entry's force
        /// value.
        /// </summary>
        private void ClearForceRelatedValues()
        {
            if (_processDataEntries == null) return;
            var preparedForceEntries = _processDataEntries.Where(x => x.HasPreparedForceValue);
            foreach (var entry in preparedForceEntries)
            {
                //Local invalidation of prepared data (also in UI)
                entry.PreparedValue = "";
                entry.ClearForceValue();
            }
        }

        /// <summary>
        /// Lazy iterator that skips entries without a prepared value and passes on each channel
        /// definition, the prepared bytes and the bit count from GetBits() cast to int.
        /// </summary>
        private static IEnumerable<IIoForceData> PrepareForceData(IEnumerable<ProcessDataEntryViewModel> allEntries)
        {
            var forceDataFactory = new IoForceDataFactory();

            foreach (var entry in allEntries)
            {
                if (entry.HasPreparedForceValue)
                {
                    yield return forceDataFactory.CreateIoForceData(
                        entry.Channel.ChannelDefinition, entry.GetPreparedValueBytes(),
                        (int) entry.Channel.ChannelDefinition.GetBits().Value);

                }
            }
        }

        /// <summary>
        /// Messenger handlers are removed while rebuilding and then added again. Because
        /// re-registering also adds the online handlers, they are removed again when offline.
        /// </summary>
        private void OnDeviceDataModelLoaded(object sender, IMessageArgs args)
        {
            if (IsInitialized == false) return;
            DeregisterMessenger(Messenger);
            Rebuild();
            RegisterMessenger(Messenger);
            if (IsOnline == false)
            {
                DeregisterOnlineEvents();
            }
        }

        /// <summary>
        /// Registers for data-model reloads, builds the table, then shows the three value columns
        /// only when online.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            Messenger.Register<IMessageArgs>(
                MessageTypes.ApDeviceDataModelLoaded,
                OnDeviceDataModelLoaded);

            Rebuild();

            ShowCurrentInValueColumn = IsOnline;
            ShowCurrentOutValueColumn = IsOnline;
            ShowPreparedValueColumn = IsOnline;
        }

        /// <summary>
        /// Removes the data-model-loaded handler added in Initialize.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Messenger.Deregister<IMessageArgs>(
                MessageTypes.ApDeviceDataModelLoaded,
                OnDeviceDataModelLoaded);
        }

        /// <summary>
        /// Ignored until initialized. Going offline removes the online handlers and clears prepared
        /// and force values; going online adds the handlers again.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);

            if (IsInitialized == false) return;

            if (IsOnline == false)
            {
                DeregisterOnlineEvents();
                // Clear only on offline. On online trigger the force won't affect 
                // the other device so nothing in the UI must be reset.
                ClearForceRelatedValues();
            }
            else
            {
                RegisterOnlineEvents();
            }

            ShowCurrentInValueColumn = IsOnline;
            ShowCurrentOutValueColumn = IsOnline;
            ShowPreparedValueColumn = IsOnline;

            // A refresh is requested, so when now online a new AP support request is sent before
            // the evaluation.
            UpdateIsProcessDataSupported(true);
        }

        /// <summary>
        /// Entry view models are created on the calling thread; swapping the collection and setting
        /// the format happen on the main thread, and WaitEx waits for that work.
        /// </summary>
        private void CreateProcessDataTable()
        {
            var entries = new List<ProcessDataEntryViewModel>();
            foreach (var channel in ApDevice.Value.Channels)
            {
                var viewModel = new ProcessDataEntryViewModel(channel);
                entries.Add(viewModel);
            }

            ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                // Free memory: Clear old view models
                var oldEntries = ProcessDataEntries;
                // Assigning null runs the setter, which disposes the old entries before the old
                // collection is cleared.
                ProcessDataEntries = null;
                oldEntries?.Clear();

                ProcessDataEntries = new ObservableCollection<ProcessDataEntryViewModel>(entries);

                // Update UI
                if (entries.Any() && 
                    entries[0].Channel.ChannelDefinition.ChannelDataType.Type == typeof(bool))
                {
                    ProcessDataTableFormatVm = ProcessDataFormat.Boolean;
                }
                // Needed because the format setter skips equal values. For example, if the format
                // is already Boolean, the new entries would otherwise keep their default format.
                UpdateProcessDataEntries(ProcessDataTableFormatVm);

                return Task.CompletedTask;
            }).WaitEx();

        }

        /// <summary>
        /// Checks are applied in order, and the first failing check wins. For example, a device
        /// with SupportsProcessData true but SupportsForceMode false and one Out channel is marked
        /// unsupported with the generic text. The same device online, with force mode and no AP
        /// support, gets the device-status text instead.
        /// </summary>
        private void UpdateIsProcessDataSupported(bool refreshCheckIfProcessDataIsSupported = true)
        {
            if (refreshCheckIfProcessDataIsSupported && IsOnline)
            {
                CheckIfApSystemSupportsProcessData();
            }

            ProcessDataNotSupportedMessage = DeviceDoesNotSupportProcessDataMessage;

            if (_channelDefinitions != null && _channelDefinitions.Any())
            {
                // Only checked when at least one channel definition exists.
                if (ApDevice.Value.SupportsProcessData == false ||
                       (ApDevice.Value.SupportsForceMode == false &&
                       _channelDefinitions.Any(x => x.Direction == ChannelDirection.Out)))
                {
                    IsProcessDataSupported = false;
                    return;
                }
            }

            // Uses whatever value the request or message last stored; offline this check is
            // skipped.
            if (IsOnline && !_apSystemSupportsProcessData)
            {
                ProcessDataNotSupportedMessage = DeviceDoesNotSupportProcessDataDueToDeviceStatusMessage;
                IsProcessDataSupported = false;
                return;
            }

            IsProcessDataSupported = true;
        }

        #region INeedDeviceCommunication
        public Func<CancellationToken> GetCancellationToken { get; set; } 
        #endregion

        #region Commands

        /// <summary>
        /// Gets the format change command. 
        /// </summary>
        public ICommand FormatChangeCommand => new RelayCommand(ChangeFormat);

        /// <summary>
        /// Any parameter that is not a ProcessDataFormat is ignored.
        /// </summary>
        private void ChangeFormat(object obj)
        {
            if (obj is ProcessDataFormat)
            {
                ProcessDataFormat selectedFormat = (ProcessDataFormat)obj;
                ProcessDataTableFormatVm = selectedFormat;
            }
        }

        /// <summary>
        /// Sets the format on every entry in the current collection.
        /// </summary>
        private void UpdateProcessDataEntries(ProcessDataFormat selectedFormat) 
        {
            foreach(ProcessDataEntryViewModel entry in ProcessDataEntries) 
            {
                entry.ProcessDataTableFormat = selectedFormat;
            }
        }

        #endregion
    }
}
