/*
 * Drives the toolbar button that records cable-quality analysis data. Setting
 * IsRecordingCableAnalysisData to true starts a one-second timer that shows the elapsed time on
 * the button and switches recording on in the SystemCableQualityProvider. Setting it to false asks
 * for confirmation on a pool thread when the analysis is incomplete, then stops recording and
 * exports the collected CRC, EVM and module data. The export also includes the scanned topology
 * requested over the messenger and the module configuration read from the devices. The button's
 * enabled state follows the online state, and disabling it or an interruption event from the
 * provider ends a running recording.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HelperDialogButtons = Zallevia.Plugin.UI.Controls.Helper.DialogButtons;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx
{
    public class ToolbarMenuViewModel : StandardWorkspaceToolbarMenuViewModelBase, INeedHostDialogService, INeedComponentManager,
        INeedApMasterComponentManager, INeedEngpPackageIdProvider, INeedDeviceCommunicationCancellationToken,
        INeedApDeviceDescriptionProxy, INeedCableDiagnosisPersistence, INeedCableQualityAnalyzer
    {
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public ILazyRequest<ICableDiagnosisPersistence> CableDiagnosisPersistence { get; set; }
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public Func<CancellationToken> GetCancellationToken { get; set; }
        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }
        public ILazyRequest<IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        private ISystemCableQualityProvider _systemCableQualityProvider;
        /// <summary>
        /// The setter ignores the same instance, so the handler is never attached twice, and moves
        /// the AnalysisInterrupted subscription from the old provider to the new one.
        /// </summary>
        public ISystemCableQualityProvider SystemCableQualityProvider
        {
            get => _systemCableQualityProvider;
            set
            {
                if (_systemCableQualityProvider == value)
                {
                    return;
                }

                if (_systemCableQualityProvider != null)
                {
                    _systemCableQualityProvider.AnalysisInterrupted -= AnalysisInterrupted;
                }

                _systemCableQualityProvider = value;
                _systemCableQualityProvider.AnalysisInterrupted += AnalysisInterrupted;
            }
        }
                       
        /// <summary>
        /// _isRecordingCableAnalysisData is written directly by StartAnalysis and StopAnalysis,
        /// bypassing the property setter so that stopping does not re-enter the confirmation logic.
        /// </summary>
        private bool _isCableAnalysisAvailable;
        private bool _isRecordCableAnalysisDataButtonEnabled;
        private bool _isRecordingCableAnalysisData;
        private string _recordCableAnalysisDataButtonName;
        /// <summary>
        /// A new timer is created for each recording and is released by
        /// DisposeRecordCableAnalysisDataTimers.
        /// </summary>
        private Timer _recordCableAnalysisDataTimer;

        public ToolbarMenuViewModel()
        {
            RecordCableAnalysisDataButtonName = LocalizedTexts.CPX_AP_DiagCtx_ToolbarButton_RecordCableDiagnosisData_Text_Default;
        }

        public string RecordCableAnalysisDataButtonName
        {
            get => _recordCableAnalysisDataButtonName;
            set
            {
                if (value == _recordCableAnalysisDataButtonName)
                {
                    return;
                }
                _recordCableAnalysisDataButtonName = value;
                OnPropertyChanged(nameof(RecordCableAnalysisDataButtonName));
            }
        }

        public bool IsCableAnalysisAvailable
        {
            get => _isCableAnalysisAvailable;
            set
            {
                if (value == _isCableAnalysisAvailable)
                {
                    return;
                }

                _isCableAnalysisAvailable = value;
                OnPropertyChanged();
            }
        }

        public bool IsRecordCableAnalysisDataButtonEnabled
        {
            get => _isRecordCableAnalysisDataButtonEnabled;
            set
            {
                if (value == _isRecordCableAnalysisDataButtonEnabled)
                {
                    return;
                }

                _isRecordCableAnalysisDataButtonEnabled = value;
                // Losing the enable while recording, for example on going offline, stops at once
                // with no save prompt, so no data is exported.
                if (IsRecordingCableAnalysisData && !_isRecordCableAnalysisDataButtonEnabled)
                {
                    StopAnalysis(false);
                }

                OnPropertyChanged();
            }
        }

        public bool IsRecordingCableAnalysisData
        {
            get => _isRecordingCableAnalysisData;
            set
            {
                if (_isRecordingCableAnalysisData == value)
                {
                    return;
                }

                // Turning on takes effect synchronously: the recording starts before listeners are
                // notified.
                if (value)
                {
                    StartAnalysis();
                    OnPropertyChanged();
                    return;
                }

                // Turning off changes nothing yet; the field and the notification change only
                // inside StopAnalysis, so if the user declines, recording continues and the
                // property stays true.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    // .Result blocks this pool thread until the confirmation dialog is answered.
                    if (CheckIfAnalyzedAndConfirmSaving().Result)
                    {
                        _isRecordingCableAnalysisData = false;
                        StopAnalysis(true);
                    }
                });
            }
        }

        protected override void Initialize()
        {
            base.Initialize();

            // The initial enabled state mirrors the online state; the change handler below keeps
            // it in step afterwards.
            IsRecordCableAnalysisDataButtonEnabled = IsOnline;
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);

            IsRecordCableAnalysisDataButtonEnabled = IsOnline;
        }

        private async void AnalysisInterrupted(object sender, CableQualityAnalysisInterruptedEventArgs args)
        {
            // A lost cable lets the user keep what was recorded: Save stops with export, any other
            // answer stops without.
            if (args.Cause == ApAnalysisBreak.CableLost)
            {
                var result = await (HostDialogService?.Invoke()?.ShowMessageDialogAsync(
                    LocalizedTexts.CPX_AP_Diagnosis_DataCollection_Error,
                    LocalizedTexts.CPX_AP_Diagnosis_DataCollection_ErrorTitle, DialogIcon.Error,
                    HelperDialogButtons.SaveCancel));

                StopAnalysis(result == HelperDialogButtons.SaveButton.Id);
                return;
            }

            // For every other cause recording ends without export, and the user is asked whether
            // to restart the master.
            StopAnalysis(false);

            var dialogResult = (await HostDialogService.Invoke()
                ?.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_Diagnosis_ParameterReading_NotPossible_Error,
                    string.Format(LocalizedTexts.CPX_AP_Diagnosis_ParameterReading_NotPossible_ErrorTitle,
                        args.DeviceName), DialogIcon.Error, DialogButtons.YesNo));

            // 4 is the Yes result; a null RestartMaster falls back to a completed task, so the
            // await still finishes.
            if (dialogResult == 4 /*Yes*/)
            {
                await (args.RestartMaster?.Invoke() ?? Task.CompletedTask);
            }
        }

        private async Task<bool> CheckIfAnalyzedAndConfirmSaving()
        {
            // A completed analysis needs no confirmation.
            if (_systemCableQualityProvider.IsAnalysisCompleted())
            {
                return true;
            }

            // Stopping an incomplete analysis needs an explicit Yes (4); any other answer returns
            // false and recording continues.
            if (await (HostDialogService?.Invoke()?.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_CableDiagnosis_AnalysisIncomplete_Warning,
                    LocalizedTexts.CPX_AP_CableDiagnosis_AnalysisIncomplete_WarningTitle,
                    DialogIcon.Warning, DialogButtons.YesNo)) == 4 /*Yes*/)
            {
                return true;
            }
            
            return false;
        }

        private void StartAnalysis()
        {
            // Elapsed time is measured in UTC so local clock shifts do not change the displayed
            // duration.
            DateTime startTime = DateTime.UtcNow;

            _isRecordingCableAnalysisData = true;

            // The timer first fires after 1000 ms and then every 1000 ms on a pool thread, so the
            // button text is set on the main thread. After 65 seconds it shows "00:01:05", after
            // one day and two hours "1.02:00:00".
            _recordCableAnalysisDataTimer = new Timer(_ =>
            {
                ApplicationDispatcher.InvokeOnMainThread(() =>
                {
                    var span = DateTime.UtcNow - startTime;
                    RecordCableAnalysisDataButtonName = $"{LocalizedTexts.CPX_AP_DiagCtx_ToolbarButton_RecordCableDiagnosisData_Text_Recording}\n{span.ToString(GetFormat(span))}";
                });
            }, null, 1000, 1000);

            // No callback is passed on start because there is no data to collect yet.
            SystemCableQualityProvider.EnableCableQualityAnalysisRecording(true, null);
        }

        private void StopAnalysis(bool askIfSave)
        {
            // The timer is disposed first so no further ticks rename the button after it is reset
            // to the default text.
            DisposeRecordCableAnalysisDataTimers();

            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                _isRecordingCableAnalysisData = false;
                RecordCableAnalysisDataButtonName = LocalizedTexts.CPX_AP_DiagCtx_ToolbarButton_RecordCableDiagnosisData_Text_Default;
                OnPropertyChanged(nameof(IsRecordingCableAnalysisData));
            });

            if (!askIfSave)
            {
                return;
            }

            // These locals are filled by the callback and read by Export right after the call, so
            // the export only gets data if the provider invokes the callback before
            // EnableCableQualityAnalysisRecording returns; otherwise Export receives nulls.
            IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>> crcData = null;
            IReadOnlyList<IModuleCableQualityDataSnapshots<byte>> evmData = null;
            IReadOnlyList<List<ApModuleData>> apModuleData = null;

            SystemCableQualityProvider.EnableCableQualityAnalysisRecording(false, (crcList, evmList, apModuleDataList) =>
            {
                crcData = crcList;
                evmData = evmList;
                apModuleData = apModuleDataList;
            });

            Export(crcData, evmData, apModuleData);
        }

        private void Export(IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>> crcData,
            IReadOnlyList<IModuleCableQualityDataSnapshots<byte>> evmData,
            IReadOnlyList<List<ApModuleData>> apData)
        {
            // "HH" is the 24-hour clock, so recordings taken twelve hours apart get different
            // time parts in the name.
            var name = $"{DateTime.Now:yyyyMMdd-HHmmss}_{ComponentManager.Value.ComponentDataService.Component.Name.Value}_connection_diagnosis";
            // The filter uses the generated name as its description and matches *.aptlz files; the
            // suggested file name is the same generated name.
            var saveDialog = new SuiteUI.PlugInSide.Dialog.FileDialog
            {
                Filter = $"{name} | *.aptlz",
                FileName = name,
                Title = LocalizedTexts.CableAnalysysDataFileNameText
            };

            // The method blocks until the save dialog closes; only Ok leads to writing a file.
            if (HostDialogService.Invoke().ShowSaveFileDialogAsync(saveDialog).Result == DialogResult.Ok)
            {
                try
                {
                    (ApTopology topology, byte[] xml)? scannedApTopology = null;
                    // The topology is returned through the callback; if Messenger is null or no
                    // handler answers, scannedApTopology stays null and the file is written
                    // without topology or XML.
                    Messenger?.SendRequest<(ApTopology, byte[])>(MessageTypes.ScannedApTopologyRequest, this, new RequestMessageArgs<(ApTopology, byte[])>(topology =>
                    {
                        scannedApTopology = topology;
                    }));

                    // Configuration is read from the devices at export time, not while recording.
                    var configData = CollectConfigurationData();

                    // Each null list is passed on as null; non-null lists are copied with ToList.
                    var analysisData = new ApAnalysisData(evmData?.ToList(), crcData?.ToList(), apData?.ToList(),
                        scannedApTopology?.xml, configData)
                    {
                        ApTopology = scannedApTopology?.topology
                    };

                    CableDiagnosisPersistence.Value.WriteFile(analysisData, saveDialog.FileName);
                }
                catch (Exception ex)
                {
                    HostDialogService.Invoke()?.ShowMessageDialogAsync(ex.Message,
                        LocalizedTexts.MessageControlErrorText, DialogIcon.Error, DialogButtons.Ok);
                }
            }
        }

        private List<ApModuleConfigurationData> CollectConfigurationData()
        {
            // A new parameter reader factory is built for each collection, using the current
            // package id provider and messenger.
            var parameterReaderFactory = new EngpParameterReaderFactory(EngpPackageIdProvider.Value, Messenger);

            return new ApModuleConfigCollector(ApMasterComponentManager.Value, ComponentManager.Value,
                parameterReaderFactory, OnlineDeviceManager.Value, ApDeviceDescriptionProxy.Value,
                GetCancellationToken.Invoke()).CollectConfiguration().ToList();
        }

        /// <summary>
        /// Backslashes escape the literal dot and colons in the custom TimeSpan format; the day
        /// part appears only once at least one whole day has passed.
        /// </summary>
        private string GetFormat(TimeSpan span)
        {
            if (span.Days > 0)
            {
                return @"d\.hh\:mm\:ss";
            }

            return @"hh\:mm\:ss";
        }

        /// <summary>
        /// Setting the field to null makes repeated calls do nothing.
        /// </summary>
        private void DisposeRecordCableAnalysisDataTimers()
        {
            _recordCableAnalysisDataTimer?.Dispose();
            _recordCableAnalysisDataTimer = null;
        }

        /// <summary>
        /// Detaching the handler means later interruption events from the provider no longer reach
        /// this instance; a running timer is stopped as well.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _systemCableQualityProvider.AnalysisInterrupted -= AnalysisInterrupted;

            DisposeRecordCableAnalysisDataTimers();
        }
    }
}
