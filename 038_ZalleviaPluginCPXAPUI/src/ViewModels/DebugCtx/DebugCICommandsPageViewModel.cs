/*
 * Provides a debug page that sends a typed or picked CI command string to the master device and
 * shows the text reply. CISend is the single entry point: it resolves the master device through
 * the messenger, takes a non-blocking semaphore so only one request runs at a time, records the
 * command in a newest-first history, and then sends it either over a fresh UDP connection or as an
 * ENGP parameter write followed by a read. Every outcome, including failures and exceptions, ends
 * up as text in CIResponse rather than being thrown to the UI.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Contract;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Logic.Communication;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;



namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    /// <summary>
    /// The INeed interfaces are filled through the settable properties at the bottom; CISend and
    /// its helpers call them through Value or Invoke, so they must be set before the first send.
    /// </summary>
    public class DebugCICommandsPageViewModel : PageViewModelBase, INeedOnlineDeviceManager, INeedDeviceCommunicationCancellationToken, INeedHostDialogService,INeedApMasterComponentManager, INeedDeviceConnectionServiceManager,INeedDeviceComponentConfigurationManager, INeedEngpPackageIdProvider
    {

        private string _cicmd;

        /// <summary>
        /// Seeded once from the CiCommands list; the page never adds or removes commands
        /// afterwards.
        /// </summary>
        private readonly ObservableCollection<CiCommand> _ciCommands =
            new ObservableCollection<CiCommand>(new CiCommands().ciCommands);

        private ListCollectionView _ciCommandsView;
        private ListCollectionView _ciCommunicationTypesView;
        /// <summary>
        /// Holds only the most recent UDP connection so it can be disposed on the next send or in
        /// DisposeManaged.
        /// </summary>
        private Zallevia.Plugin.CPX_AP.Logic.Communication.UdpCIConnection _ciConnection;

        /// <summary>
        /// Initial and maximum count are both 1, so it acts as a non-blocking lock around one send.
        /// A kernel Semaphore has no owning thread, so it can be released in CISend's finally after
        /// an await resumes on another thread.
        /// </summary>
        private System.Threading.Semaphore _ci_semaphore = new System.Threading.Semaphore(1,1);

        private string _cihistory;

        private ObservableCollection<string> _cihistorycollection;
        public List<CiCommunicationType> _ciCommTypes;
        /// <summary>
        /// Offers UDP and ENGP in that order. CICommunicationType is not given a default here, so
        /// one must be selected before sending.
        /// </summary>
        public DebugCICommandsPageViewModel()
        {
            _ciCommTypes = new List<CiCommunicationType>();
            _ciCommTypes.Add(new CiCommunicationType("UDP", CiCommunicationTypes.UDP));
            _ciCommTypes.Add(new CiCommunicationType("ENGP", CiCommunicationTypes.ENGP));
        }
        
        /// <summary>
        /// The view is built on first access and then reused, and it groups the commands by their
        /// Type property.
        /// </summary>
        public ListCollectionView CICommands
        {
            get
            {
                if (_ciCommandsView == null)
                {
                    _ciCommandsView = new ListCollectionView(_ciCommands);
                    _ciCommandsView.GroupDescriptions.Add(new PropertyGroupDescription("Type"));
                }

                return _ciCommandsView;
            }
        }
        
        public ListCollectionView CICommunicationTypes
        {
            get
            {
                if (_ciCommunicationTypesView == null)
                {
                    _ciCommunicationTypesView = new ListCollectionView(_ciCommTypes);
                }

                return _ciCommunicationTypesView;
            }
        }

        /// <summary>
        /// CISend compares this selection's Type to decide which transport to use.
        /// </summary>
        public CiCommunicationType CICommunicationType { get; set; }

        /// <summary>
        /// Stays null until the first send creates it; replacing it raises a change notification so
        /// the bound list picks up the new instance.
        /// </summary>
        public ObservableCollection<string> CiHistoryCollection
        {
            get => _cihistorycollection;
            set
            {
                _cihistorycollection = value;
                OnPropertyChanged(nameof(CiHistoryCollection));
            }
        }

        /// <summary>
        /// Picking a history entry copies it into CICommand so it can be resent. No change
        /// notification is raised for CiHistory itself.
        /// </summary>
        public string CiHistory
        {
            get => _cihistory;
            set
            {
                _cihistory = value;
                CICommand = _cihistory;
            }
        }

        /// <summary>
        /// The equality check skips notifications when the text is unchanged.
        /// </summary>
        public string CICommand
        {
            get => _cicommand;
            set
            {
                if (object.Equals(value, _cicommand)) return;
                _cicommand = value;
                OnPropertyChanged(nameof(CICommand));
            }
        }

        private string _cicommand = "";

        public string CIResponse
        {
            get => _ciresponse;
            set
            {
                if (object.Equals(value, _ciresponse)) return;
                _ciresponse = value;
                OnPropertyChanged(nameof(CIResponse));
            }
        }

        private string _ciresponse = "";

        /// <summary>
        /// Each read returns a new RelayCommand that ignores its parameter and calls CISend.
        /// </summary>
        public ICommand CISendCommand
        {
            get { return new RelayCommand(o =>
            {
                CISend();
            }); }
        }
        
        /// <summary>
        /// Keeps only the text before the first '|' and trims its trailing spaces, so a list entry
        /// such as "AB 1 | reads a value" puts "AB 1" into CICommand.
        /// </summary>
        public string CiCmd
        {
            get => _cicmd;
            set
            {
                _cicmd = value;
                CICommand = _cicmd.Split('|')[0].TrimEnd();
            }
        }

        /// <summary>
        /// The result is whatever the request callback assigned by the time SendRequest returns. It
        /// is null when there is no messenger or no callback has run, and CISend then does nothing.
        /// </summary>
        private IApDevice GetMasterDevice()
        {
            IApDevice masterDevice = null;
            Messenger?.SendRequest<IApDevice>(Interfaces.Messenger.MessageTypes.ApMasterDeviceRequest, this, new RequestMessageArgs<IApDevice>((IApDevice device) => 
            {
                masterDevice = device;
            }, LoggingLevel.None, "ApMasterDeviceRequest"));
            return masterDevice;
        }
        /// <summary>
        /// Declared async void because the UI command calls it. Any exception that escapes here is
        /// not observed by a caller, and the transport helpers catch their own exceptions for that
        /// reason.
        /// </summary>
        private async void CISend()
        {
            var masterDevice = GetMasterDevice();
            if (masterDevice is null)
                return;

            // WaitOne(0) returns at once, so a second click while a send is running shows an error
            // dialog instead of queuing.
            if (!_ci_semaphore.WaitOne(0))
            {
                HostDialogService?.Invoke()
                    ?.ShowMessageDialogAsync("Another CI request already in progress.", Localization.LocalizedTexts.CPX_AP_CommunicationInterface, DialogIcon.Error, DialogButtons.Ok);
                return;
            }

            try
            {
                if (CiHistoryCollection == null)
                {
                    CiHistoryCollection = new ObservableCollection<string>();
                }
                // At 20 entries the oldest entry, at the end, is dropped before the insert, so the
                // history never exceeds 20. No entry is dropped when the new command matches the
                // newest entry and is not inserted.
                if (CiHistoryCollection.Count >= 20 && !CICommand.Equals(CiHistoryCollection.ElementAt(0)))
                {
                    CiHistoryCollection.RemoveAt(CiHistoryCollection.Count - 1);
                }

                if (CiHistoryCollection.Count == 0 || !CICommand.Equals(CiHistoryCollection.ElementAt(0)))
                {
                    CiHistoryCollection.Insert(0, CICommand);
                }

                CIResponse = "";
                // If neither type matches, only the history is updated and CIResponse stays empty.
                if (CICommunicationType.Type == CiCommunicationTypes.UDP)
                {
                    UseUDPConnection();
                }
                else if (CICommunicationType.Type == CiCommunicationTypes.ENGP)
                {
                    // The semaphore stays held across this await and is released only when the
                    // ENGP exchange has finished.
                    await UseENGPConnection(masterDevice);
                }
            }
            finally
            {
                // Runs on every path after a successful WaitOne, so an exception in the history or
                // transport code cannot leave the lock taken.
                _ci_semaphore.Release();
            }
        }

        async Task UseENGPConnection(IApDevice masterDevice)
        {
            try
            {
                var ec = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(masterDevice);
                // A null result here means the online device manager or its value is missing. The
                // returned task's Result is read below, which waits for it to finish.
                var getEngpDeviceResult = OnlineDeviceManager?.Value?.GetEngpDeviceAsync(ec,GetCancellationToken?.Invoke() ?? CancellationToken.None);

                if (getEngpDeviceResult == null)
                {
                    HostDialogService?.Invoke()
                        ?.ShowMessageDialogAsync("Cannot get ENGP device!", Localization.LocalizedTexts.CPX_AP_CommunicationInterface, DialogIcon.Error, DialogButtons.Ok);
                    return;
                }

                // The 0x01 byte is put in front only when the command contains "SR" or "sr"
                // exactly; mixed-case forms such as "Sr" are sent unchanged. The UDP path uses the
                // same rule.
                var x = CICommand.Contains("SR") || CICommand.Contains("sr") ? Encoding.ASCII.GetBytes("\x01"+CICommand): Encoding.ASCII.GetBytes(CICommand);
                // The command is written to parameter 20197, index 0, and the reply is then read
                // back from that same parameter. The write must come before the read. A failed
                // write is logged and ends the send without a read.
                var r1 = await new Zallevia.Engp.Workflows.ParameterOperations.WriteParameterValueWorkflow(EngpPackageIdProvider.Value,20197, 0, x)
                    .ExecuteAsync(getEngpDeviceResult.Result.Data, null, GetCancellationToken?.Invoke() ?? CancellationToken.None);
                // A null or unsuccessful write result ends the send. Its message is logged at
                // debug level only when it is not empty.
                if(r1==null ||!r1.Successful)
                {
                    if(r1 !=null)
                    {
                        if (!r1.Message.IsDefaultOrEmpty)
                        {
                            Messenger?.Logger?.Debug($"{r1.Message}");
                        }
                    }
                    CIResponse = "Failed to write CI cmd.";
                    return;
                }
                var r = await new Zallevia.Engp.Workflows.ParameterOperations.ReadParameterValueBytesWorkflow(EngpPackageIdProvider.Value,20197, 0)
                    .ExecuteAsync(getEngpDeviceResult.Result.Data, null, GetCancellationToken?.Invoke() ?? CancellationToken.None);
                if(r ==null ||!r.Successful)
                {
                    if (r != null)
                    {
                        if (!r.Message.IsDefaultOrEmpty)
                        {
                            Messenger?.Logger?.Debug($"{r.Message}");
                        }
                    }
                    CIResponse = "Failed to read CI response.";
                    return;
                }
                // The reply bytes are decoded as ASCII, and trailing NUL padding is trimmed so
                // that only the reply text is shown.
                CIResponse = Encoding.ASCII.GetString(r.Data).TrimEnd('\0');
            }
            catch (Exception ex)
            {
                // Any exception, including a cancellation from the token, is shown as the response
                // rather than thrown further.
                CIResponse = "Command execution failed. "+ex.Message;
            }
        }

        void UseUDPConnection()
        {
            try
            {
                // The connection string is read again on every send, so a change made in between
                // is picked up.
                ConnectionString cs = DeviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString;
                // The previous connection is disposed before it is replaced, so at most one UDP
                // connection is held by this page.
                _ciConnection?.Dispose();
                _ciConnection = new Zallevia.Plugin.CPX_AP.Logic.Communication.UdpCIConnection(cs.Value);

                string res = "";
                bool rst = false;
                if(CICommand.Contains("SR") || CICommand.Contains("sr"))
                {
                    rst = _ciConnection.Send("\x01"+CICommand,out res);
                }
                else
                {
                    rst = _ciConnection.Send(CICommand,out res);
                }
                // When Send reports failure, its out text is discarded and a fixed message is
                // shown instead.
                if(rst)
                {
                    CIResponse = string.Copy(res);
                }
                else
                {
                    CIResponse = "Failed to send CI cmd. Connection available ?";
                }
            }
            catch (Exception ex)
            {
                CIResponse = "Command execution failed. "+ex.Message;
            }
        }
        /// <summary>
        /// Disposes the last UDP connection and clears the field before the base class runs its own
        /// disposal.
        /// </summary>
        protected override void DisposeManaged()
        {
            _ciConnection?.Dispose();
            _ciConnection = null;
            base.DisposeManaged();
        }
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public Func<CancellationToken> GetCancellationToken { get; set; }
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        public ILazyRequest<IDeviceConnectionServiceManager> DeviceConnectionServiceManager { get; set; }
        public ILazyRequest<IEngpPackageIdProvider> EngpPackageIdProvider { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
    }
}
