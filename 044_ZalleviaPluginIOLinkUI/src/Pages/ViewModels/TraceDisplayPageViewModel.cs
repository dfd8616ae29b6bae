/*
 * Shows device trace data as a trace record in a chart-based records control. Initialize builds a
 * serializer named after the running assembly and creates the records control view model. It then
 * requests the current trace data and subscribes to later changes, and both paths end in
 * OnTraceDataItemsChanged. That handler turns the data into a time channel plus one channel per
 * traced parameter and wraps them in a TraceRecord labelled with the device variant. It hands the
 * record to the trace record manager while a progress dialog is shown. ResolveNeeds and
 * HostDialogService are invoked without null checks, so they must be set before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Serialization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Notifications.Contract;
    
namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public class TraceDisplayPageViewModel : PageViewModelBase, INeedHostDialogService, INeedSuiteNavigationService, INeedDataModels,
    INeedResolveNeedsMethod, INeedTraceRecordManager
    {
        /// <summary>
        /// Visible only while offline; OnlineStateChanged raises its change notification so the
        /// binding follows the online state.
        /// </summary>
        public bool ShowDeviceStateInfoBox => !IsOnline;
        public Action<object> ResolveNeeds { get; set; }
        public Func<ITraceRecordManager> TraceRecordManager { get; set; }

        private TraceRecordsControlViewModel _traceRecordsControlViewModel;
        public TraceRecordsControlViewModel TraceRecordsControlViewModel
        {
            get => _traceRecordsControlViewModel;
            set
            {
                // Reassigning the same instance raises no notification.
                if (Equals(value, _traceRecordsControlViewModel))
                    return;

                _traceRecordsControlViewModel = value;
                OnPropertyChanged(nameof(TraceRecordsControlViewModel));
            }
        }

        /// <summary>
        /// Created once in Initialize and shared with the records control view model.
        /// </summary>
        private TraceRecordSerializer _traceRecordSerializer;

        /// <summary>
        /// Takes the first data model and casts it, giving null when DataModels is unset, returns
        /// null or no models, or when the first one is not an IoddDataModel.
        /// </summary>
        private IoddDataModel IoddDataModel => DataModels?.Invoke()?.FirstOrDefault() as IoddDataModel;
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public Func<INotificationService> SuiteNavigationService { get; set; }

        protected override void Initialize()
        {
            base.Initialize();

            SciChartInitializer.Initialize(Messenger);

            var assemblyName = Assembly.GetExecutingAssembly().GetName();
            _traceRecordSerializer = new TraceRecordSerializer(assemblyName.Name, assemblyName.Version.ToString());
            // The control view model receives ResolveNeeds and is then passed to it itself, so its
            // own dependencies are filled before use.
            TraceRecordsControlViewModel = new TraceRecordsControlViewModel(ResolveNeeds, _traceRecordSerializer);
            ResolveNeeds(TraceRecordsControlViewModel);
            // The reply arrives through OnTraceDataRequestCompleted as the initial data, and the
            // registration below catches later changes; both are skipped when Messenger is null.
            Messenger?.SendRequest<TraceData>(
                MessageTypes.OnlineFeatures.TraceDataItemsRequest,
                this,
                new RequestMessageArgs<TraceData>(OnTraceDataRequestCompleted));
            Messenger?.Register<DataMessageArgs<TraceData>>(
                MessageTypes.OnlineFeatures.TraceDataItemsChanged,
                OnTraceDataItemsChanged);
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            OnPropertyChanged(nameof(ShowDeviceStateInfoBox));
        }

        protected override void DisposeManaged()
        {
            // Uses the same message type and handler as the registration in Initialize, so the
            // handler stops receiving changes after disposal.
            Messenger?.Deregister<DataMessageArgs<TraceData>>(
                MessageTypes.OnlineFeatures.TraceDataItemsChanged,
                OnTraceDataItemsChanged);

            base.DisposeManaged();
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
        }

        private void OnTraceDataRequestCompleted(TraceData traceData)
        {
            // Adapts the request callback to the change handler with a null sender, so initial and
            // later data take one path.
            OnTraceDataItemsChanged(null, new DataMessageArgs<TraceData>(traceData));
        }

        private async Task DisplayProgressDialog(Action action)
        {
            // The progress dialog is shown first, the work runs off the UI thread, then the dialog
            // is closed; if the action throws, the dialog is still closed and the error is logged.
            var progressDialog = new ProgressDialog { Caption = LocalizedTexts.TraceLoadingMessage };

            try
            {
                await HostDialogService().ShowProgressDialogAsync(progressDialog);
                await Task.Run(action);
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error($"Failed to display the trace. {ex}");
            }
            finally
            {
                // Also reached when showing the dialog itself fails, because that call sits inside
                // the same try.
                await progressDialog.FireCompletedAsync();
            }
        }

        /// <summary>
        /// Declared async void to fit the messenger handler signature; exceptions from the work are
        /// caught and logged in DisplayProgressDialog, not here.
        /// </summary>
        private async void OnTraceDataItemsChanged(object arg1, DataMessageArgs<TraceData> traceData)
        {
            await DisplayProgressDialog(
                () =>
                {
                    // Missing data returns early, but the progress dialog is still shown and then
                    // closed around this check.
                    if (traceData == null || traceData.Data == null || traceData.Data.Timestamps == null ||
                        traceData.Data.TraceParameterValues == null)
                    {
                        return;
                    }

                    // int.MinValue marks the time channel and the record itself; parameter
                    // channels take ids from index, so three parameters get 0, 1 and 2, which
                    // cannot collide with it.
                    var instanceId = int.MinValue;
                    var index = 0;
                    // The time channel uses DefaultColor, each parameter channel draws the next
                    // color, and the same picker is handed to the record.
                    var colorPicker = new CommonColorPicker();
                    // The first channel holds the timestamps as double values in milliseconds with
                    // no decimal point shift.
                    var channels = new List<TraceRecordChannel>
                    {
                        new TraceRecordChannel(
                            instanceId,
                            null,
                            "time",
                            "ms",
                            0,
                            traceData.Data.Timestamps.Select(
                                x => new Commissioning.Modules.Trace.Parameters.DataValue(x, typeof(double), 0, "time", "ms")).ToList(),
                            typeof(double),
                            CommonColorPicker.DefaultColor,
                            true,
                            false,
                            true,
                            false)
                    };

                    // Channels are added in the enumeration order of TraceParameterValues; each
                    // entry's Value holds the parameter description and its recorded values.
                    foreach (var traceParameterValue in traceData.Data.TraceParameterValues)
                    {
                        var traceParameter = traceParameterValue.Value.TraceParameter;
                        channels.Add(
                            new TraceRecordChannel(
                                index++,
                                traceParameter.ParameterAddress,
                                traceParameter.Name,
                                traceParameter.Unit,
                                traceParameter.DecimalPointShift,
                                traceParameterValue.Value.DataValues,
                                traceParameterValue.Value
                                    .DataValues.First().ValueType,
                                colorPicker.Next(),
                                true,
                                false,
                                false,
                                false));
                    }

                    // The variant definition of the IODD data model supplies the name and address
                    // used to label the record.
                    var variant = IoddDataModel.VariantDefinition;
                    // The localized record name fills both name fields, the creation time is local
                    // DateTime.Now, and no custom views are attached.
                    var traceRecord = new TraceRecord(
                        LocalizedTexts.TraceRecordName,
                        LocalizedTexts.TraceRecordName,
                        variant.Name.Value,
                        variant.Address.ToString(),
                        DateTime.Now,
                        channels,
                        instanceId, 
                        null,
                        colorPicker,
                        Array.Empty<ITraceRecordCustomView>());
                    // The record is not stored anywhere when the manager Func is unset or returns
                    // null.
                    TraceRecordManager?.Invoke()?.AddTraceRecord(traceRecord);
                });
        }

        /// <summary>
        ///  Handles a keyboard input or hotkey
        /// </summary>
        /// <param name="modifierKeys">One or multiple modifier keys (shift, alt or control) pressed at the same time, or <see cref="ModifierKeys.None"/></param>
        /// <param name="dataKey">A key, or <see cref="Key.None"/> if a regular key has been pressed at the same time</param>
        /// <returns><see langword="true"/> if the input has been handled, false otherwise</returns>
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            // The base class gets the input first; only unhandled input goes to the records
            // control, and false results when that control is null.
            return TraceRecordsControlViewModel?.HandleKeyboardAction(modifierKeys, dataKey) ?? false;
        }
    }
}
