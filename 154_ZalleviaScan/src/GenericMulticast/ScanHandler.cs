/*
 * Discovers devices of one multicast protocol, keeps a cache of what they reported, and runs
 * device operations such as reboot, identify, versions, diagnosis, test mode, firmware,
 * environment variables, network settings and backup/restore against them. Each operation is a
 * nested command class derived from BaseCommand. BaseCommand builds its send header from the
 * cached scan entry, registers itself in commandList while it runs, and reports start, progress
 * and finish to the handler. It also turns device error codes into translated message boxes. A
 * scan empties the cache and refills it from the answers; unless fast scan is on, each new device
 * gets follow-up unicast commands before it is reported. Dispose and Stop return only after the
 * registered commands have left commandList.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.GenericMulticast.Devices;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.Firmware;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Translation;
using Zallevia.Data;
using Zallevia.Scan.Backup;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Command;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Protocol.Multicast.CommandLayer;
using Zallevia.Scan.Protocol.Multicast.Packet;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.Protocol.Multicast.SegmentLayer;
using Zallevia.Scan.Protocol.Multicast.SocketLayer;
using Zallevia.Scan.Restore;
using Zallevia.Scan.Services;
using Zallevia.Scan.Utils;
using Zallevia.Sys;
using Packet = Zallevia.Scan.Protocol.Multicast.Packet;

namespace Zallevia.Scan.GenericMulticast
{
    using Command = Zallevia.Scan.Protocol.Multicast.CommandLayer.Command;
    /// <summary>
    /// Two collections hold the shared state. netInformations holds one MccNetInformation per
    /// scanned device, keyed by its device variable. commandList holds the running commands. Both
    /// are locked on their own instance whenever they are changed.
    /// </summary>
    public class ScanHandler : ScanHandlerBase
    {
        #region nested class: IdentifyCommand

        /// <summary>
        ///   Command to identify a multicast device.
        /// </summary>
        private class IdentifyCommand : BaseCommand
        {
            #region Constructors

            /// <summary>
            ///   Called on identify a multicast device.
            /// </summary>
            public IdentifyCommand(ScanHandler scanHandler, NetInformationVar device, Packet.Generic.Identify data)
                : base(scanHandler, device, Commands.Identify, ProtocolDefinitions.Command.Identify, 0, ExecutionProtocol.Udp)
            {
                // No retry is made. A lost identify request ends in a timeout, and because
                // ShowMessageOnTimeout is set, BaseCommand.OnFinished reports that to the user
                // when the header is directed.
                Retry = 0;
                // The payload is the marshalled identify packet. Identify builds it from the
                // integer mode the caller passed in.
                SendData = new MarshalingDataReader(data);
                ShowMessageOnTimeout = true;
            }

            #endregion
        }

        #endregion

        #region nested class: GetEnvVarCommand

        /// <summary>
        /// Asks one device over TCP for the value of a named environment variable. The UTF-8 reply
        /// is written into the wrapper that GetEnvironmentVar reads once ExecuteSync has returned.
        /// </summary>
        private class GetEnvVarCommand : BaseCommand
        {
            #region data

            /// <summary>
            /// The wrapper is owned by the caller. This command only writes to it, and only when a
            /// response arrives, so after a failure it keeps its default null.
            /// </summary>
            private readonly MutableWrapper<string> result;
            #endregion

            #region Constructors

            public GetEnvVarCommand(ScanHandler scanHandler, NetInformationVar device, string var, MutableWrapper<string> result)
                : base(scanHandler, device, Commands.GetEnvVar, ProtocolDefinitions.Command.GetEnvironmentVariable, 0, ExecutionProtocol.Tcp)
            {
                this.result = result;

                var  name        = Encoding.UTF8.GetBytes(var);
                // The request is a fixed 64-byte field. The UTF-8 name is copied to its start and
                // the rest stays zero, so a 5-byte name goes out as those 5 bytes followed by 59
                // zero bytes. A name longer than 64 bytes makes Buffer.BlockCopy throw
                // ArgumentException before anything is sent.
                var  sendBuffer  = new byte[64];

                Buffer.BlockCopy(name, 0, sendBuffer, 0, name.Length);

                SendData = new ArrayDataReader(sendBuffer);
                // Uses the handler-wide retry count, currently 3, instead of the base default of
                // 1.
                Retry    = ScanHandler.Retries;
            }
            #endregion

            #region Command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                // The whole payload is decoded, so any zero bytes the device puts into the reply
                // remain part of the returned string.
                result.Value = Encoding.UTF8.GetString(commandData.Data);
            }
#pragma warning disable 1998
                /// <summary>
                /// The method is async void, so the caller returns at the await. The base OnStop,
                /// which unsubscribes the TTL handler and removes the command from commandList,
                /// runs about two seconds later. During that delay InProgress stays true and
                /// DisposeCommands keeps waiting for this command.
                /// </summary>
                protected override async void OnStop()
            {
                if (State == CommandState.Running || State == CommandState.Success)
                {
                    // give the device some time to process the received command;
                    // to avoid possible error states returned by the devices e.g. received env
                    // but finished receives to early
                    await Task.Delay(2000);
                }
                base.OnStop();
            }
#pragma warning restore 1998
            
            #endregion
        }
        #endregion

        #region nested class: GetVersionsCommand

        /// <summary>
        ///   Command to send a request to all reachable multicast devices to upload its version.
        /// </summary>
        private class GetVersionsCommand : BaseCommand
        {
            #region Constructors

            /// <summary>
            /// Protocol command version 1 over UDP. Progress is forwarded to the handler, and a
            /// directed request that times out produces a message box.
            /// </summary>
            public GetVersionsCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(
                    scanHandler, device, Commands.GetVersions, ProtocolDefinitions.Command.GetVersions, 1, ExecutionProtocol.Udp)
            {
                EnableProgress = true;
                ShowMessageOnTimeout = true;
            }

            #endregion

            #region Command overrides

            /// <summary>
            /// Each response is parsed into a fresh ModuleVersions. An empty result counts as a
            /// malformed packet and is logged with the VersionPlausibility id. A non-empty result
            /// is logged and shown in its own dialog, so every answering device opens a separate
            /// dialog.
            /// </summary>
            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                var  logmsg  = "";
                var  moduleVersions  = new ModuleVersions();

                commandData.Header.GetModuleVersion(commandData.Data, moduleVersions);

                if (moduleVersions.Count > 0)
                {
                    logmsg  = string.Format("Received the modules version information from {0}.", commandData.RemoteEndPoint);
                    MessageHandler.AddMessage(MessageType.Info, logmsg);

                    if (moduleVersions.Count > 0)
                    {
                        // The dialog comes from the view factory under the key "DeviceProperties".
                        // It receives the translated title, the parsed versions and a start
                        // position centred on the active window.
                        var  fileVersionForm  =
                            (IDialogView)SystemInstances.ViewFactory.Create("DeviceProperties", new object[] { scanHandler.ServiceProvider.TransTable.Translate("VersionInfo"), moduleVersions, DialogStartPosition.CenterActiveWnd });

                        // The response arrives on the communication side, so ShowDialog is routed
                        // through the dispatcher. The InvokeRequired flag is passed along with it.
                        SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => fileVersionForm.ShowDialog( SystemInstances.ViewInfo.ActiveWindow)), SystemInstances.Dispatcher.InvokeRequired);
                    }
                }
                else
                {
                    logmsg  = string.Format("Received the modules version from {0}, but the data packet is wrong (e.g. size).).", commandData.RemoteEndPoint);
                    MessageHandler.AddMessage(MessageType.Error, logmsg, (int)LogGenericMulticastMessage.VersionPlausibility);
                }
            }

            #endregion
        }
        #endregion

        #region nested class: RetrieveVersionsCommand

        /// <summary>
        ///   Command to send a request to all reachable multicast devices to upload its version, but does not show the result to the user.
        ///   The user has to check the member versions of the ModuleVersions object after the command is finished.
        /// </summary>
        private class RetrieveVersionsCommand : BaseCommand
        {
            #region Properties

            /// <summary>
            /// Gets or sets the versions.
            /// </summary>
            /// <value>
            /// The versions.
            /// </value>
            private ModuleVersions Versions { get; set; }

            #endregion

            #region Constructors

            /// <summary>
            /// Same request as GetVersionsCommand, but the parsed modules go into the caller's
            /// collection. RetrieveVersions returns that collection after ExecuteSync.
            /// </summary>
            public RetrieveVersionsCommand(ScanHandler scanHandler, NetInformationVar device, ModuleVersions versions)
                : base(scanHandler, device, Commands.GetVersions, ProtocolDefinitions.Command.GetVersions, 1, ExecutionProtocol.Udp)
            {
                Versions = versions;
            }

            #endregion

            #region Command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                // Parses straight into the caller's collection, so the Count test below checks
                // that collection and not a separate per-response one.
                commandData.Header.GetModuleVersion(commandData.Data, Versions);

                string logmsg;
                if (Versions.Count > 0)
                {
                    logmsg  = string.Format("Received the modules version information from {0}.", commandData.RemoteEndPoint);
                    MessageHandler.AddMessage(MessageType.Info, logmsg);
                }
                else
                {
                    logmsg  = string.Format("Received the modules version from {0}, but the data packet is wrong (e.g. size).).", commandData.RemoteEndPoint);
                    MessageHandler.AddMessage(MessageType.Error, logmsg, (int)LogGenericMulticastMessage.VersionPlausibility);
                }
            }

            #endregion
        }
        #endregion

        #region nested class: FirmwareDownloadCommand

        /// <summary>
        /// Sends the firmware-download request over UDP with no retry. SendFirmwareDownloadCommand
        /// issues it before a firmware connection is set up.
        /// </summary>
        public class FirmwareDownloadCommand : BaseCommand
        {
            #region properties

            private SegmentHandler _mockSegmentHandler;
            #endregion

            #region constructor/destructor

            public FirmwareDownloadCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(scanHandler, device, Commands.FirmwareDownload, ProtocolDefinitions.Command.FirmwareDownload, 0, ExecutionProtocol.Udp)
            {
                Retry = 0;
            }

            #endregion

            #region methods

            /// <summary>
            /// Stores a segment handler that GetSegmentHandlers returns in place of the ones the
            /// base class would build.
            /// </summary>
            public void SetMockSegmentHandler(SegmentHandler mockSegmentHandler)
            {
                _mockSegmentHandler = mockSegmentHandler;
            }

            /// <summary>
            /// When a segment handler has been set, it becomes the only one used, whatever
            /// addresses are passed. Otherwise the base class builds the handlers for the
            /// addresses.
            /// </summary>
            protected override SegmentHandler[] GetSegmentHandlers(IPAddress[] addresses)
            {
                if (_mockSegmentHandler != null)
                    return new[] {_mockSegmentHandler};
                else
                    return base.GetSegmentHandlers(addresses);
            }
            #endregion
        }
        #endregion

        #region nested class: DownloadNetInformationCommand

        /// <summary>
        ///   Command to send network information from per direct TCP/IP connection to a given multicast device.
        /// </summary>
        private class DownloadNetInformationCommand : BaseCommand
        {

            #region Fields

            /// <summary>
            /// Copied from scanHandler.Silent when the command is built. Restore sets Silent to
            /// true only around UpdateNetWorkProperties, and the value captured here keeps that
            /// command's success box hidden even though Silent is reset right after.
            /// </summary>
            private readonly bool _silent;
            #endregion

            #region Properties

            /// <summary>
            ///   Gets or sets a value indicating whether to reboot the device after successful download of the network information.
            /// </summary>
            /// <value>
            ///   <c>true</c> if the device should be rebooted; otherwise, <c>false</c>.
            /// </value>
            public bool Reboot { private get; set; }

            #endregion

            #region Constructors

            public DownloadNetInformationCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(
                    scanHandler, device, Commands.UpdateNetWorkProperties, ProtocolDefinitions.Command.DownloadNetInformation, 0,
                    ExecutionProtocol.Udp)
            {
                // GetDownloadNetInformation needs the device to be a key of netInformations;
                // otherwise the dictionary indexer throws KeyNotFoundException.
                // UpdateNetWorkProperties resolves the cached variable before it builds this
                // command.
                SendData = new MarshalingDataReader(scanHandler.GetDownloadNetInformation(device));
                EnableProgress = true;
                ShowMessageOnTimeout = true;
                _silent = scanHandler.Silent;
            }

            #endregion

            #region Command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                var  logmsg  = string.Format("Received the ack package from '{0}' (command was download).", commandData.RemoteEndPoint);
                MessageHandler.AddMessage(MessageType.Info, logmsg);
            }

            /// <summary>
            /// Acts only on success. The success message and the optional reboot come before
            /// base.OnFinished, which raises the finish event for UpdateNetWorkProperties.
            /// </summary>
            protected override void OnFinished(CommandState state)
            {
                if (state == CommandState.Success)
                {
                    if (Reboot)
                    {
                        // don't care about the result
                        var  rebootIpcmd  = new RebootCommand(scanHandler, device) { Suspended = true, Retry = 3 };
                        rebootIpcmd.Execute();

                        if (!_silent)
                            scanHandler.DisplayMessage(scanHandler.ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfullWithAutomaticReboot"), MsgBoxIcon.Information);

                        rebootIpcmd.Suspended = false;
                    }
                    else
                    {
                        if (!_silent)
                            scanHandler.DisplayMessage(scanHandler.ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfull"), MsgBoxIcon.Information);
                    }
                }

                // Runs after the message and reboot handling. It shows the timeout message where
                // applicable and raises the finish CommandEventArgs.
                base.OnFinished(state);
            }

            #endregion
        }


        #endregion


        #region nested class: DownloadNetInformationWithReboot

        /// <summary>
        ///   Command to send network information from per direct TCP/IP connection to a given multicast device.
        /// </summary>
        private class DownloadNetInformationWithReboot : BaseCommand
        {

            #region Fields

            private readonly bool _silent;
            #endregion 

            #region Constructors

            /// <summary>
            /// Sends the same payload as DownloadNetInformationCommand under a protocol command
            /// that includes the reboot. UpdateNetWorkProperties picks this class only when the
            /// device lists that command in its SupportedCommands.
            /// </summary>
            public DownloadNetInformationWithReboot(ScanHandler scanHandler, NetInformationVar device)
                : base(
                    scanHandler, device, Commands.UpdateNetWorkProperties, ProtocolDefinitions.Command.DownloadNetInformationWithReboot, 0,
                    ExecutionProtocol.Udp)
            {
                SendData = new MarshalingDataReader(scanHandler.GetDownloadNetInformation(device));
                EnableProgress = true;
                ShowMessageOnTimeout = true;
                _silent = scanHandler.Silent;
            }

            #endregion

            #region Command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                var  logmsg  = string.Format("Received the ack package from '{0}' (command was download).", commandData.RemoteEndPoint);
                MessageHandler.AddMessage(MessageType.Info, logmsg);
            }

            protected override void OnFinished(CommandState state)
            {
                if (state == CommandState.Success)
                {
                   
                    // No RebootCommand is sent here, because the request itself carries the
                    // reboot. Only the success text is shown, unless Silent was set when the
                    // command was built.
                    if (!_silent)
                        scanHandler.DisplayMessage(scanHandler.ServiceProvider.TransTable.Translate("DeviceUpdateSuccessfullWithAutomaticReboot"), MsgBoxIcon.Information);

                }

                base.OnFinished(state);
            }

            #endregion
        }


        #endregion
        #region nested class: DiagnosisOverviewCommand

        /// <summary>
        /// Command to retrieve the diagnosis overview, the overall state/number of 
        /// errors, warnings and informations from a device.
        /// </summary>
        private class DiagnosisOverviewCommand : BaseCommand
        {
            #region properties

            /// <summary>
            /// When true, each parsed overview is also stored on the cached entry of the device
            /// that sent it. Diagnose passes false so that its one-off query leaves the cache as it
            /// is.
            /// </summary>
            private readonly bool                                    updateDiagnoseState;

            /// <summary>
            /// Holds the overview from the most recent response. With several answering devices it
            /// ends up holding the last one to arrive.
            /// </summary>
            public  DiagnoseOverview                               Result { get; private set; }
            #endregion

            #region constructor/destructor

            /// <summary>
            /// With a null device the header is undirected (hardware type 0, empty destination).
            /// PrepareExecute then sends to the address from ScanAddressSetting. This is the form
            /// used for cyclic diagnosis and by DiagnoseOverview.
            /// </summary>
            public DiagnosisOverviewCommand(ScanHandler scanHandler, bool updateDiagnoseState = true)
                : base(scanHandler, null, Commands.DiagnosisOverview, ProtocolDefinitions.Command.DiagnosisOverview, 0, ExecutionProtocol.Udp)
            {
                Retry                       = 0;
                this.updateDiagnoseState    = updateDiagnoseState;
            }

            /// <summary>
            /// Directed form. BaseCommand takes the bound adapters and the cached header of the
            /// given device.
            /// </summary>
            public DiagnosisOverviewCommand(ScanHandler scanHandler, NetInformationVar device, bool updateDiagnoseState = true)
                : base(scanHandler, device, Commands.DiagnosisOverview, ProtocolDefinitions.Command.DiagnosisOverview, 0, ExecutionProtocol.Udp)
            {
                Retry                       = 0;
                this.updateDiagnoseState    = updateDiagnoseState;
            }
            #endregion
            /// <summary>
            /// Suppress base class method call because it will overwrite the specific unicast/broadcast method destination handling
            /// </summary>
            protected override void OnExecute()
            {
            }

            #region Command overrides
            /// <summary>
            /// The empty OnExecute override above means no start CommandEventArgs is raised for
            /// this command. OnFinished is not overridden, so the finish event still is.
            /// </summary>
            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                // A null result means the packet could not be parsed and is logged with the
                // DiagnoseOverviewPlausibility id. Otherwise the overview replaces Result.
                Result = (DiagnoseOverview)commandData.Header.GetDiagnoseOverview(commandData.Data);
                if (Result != null)
                {
                    MulticastLogger.Log(MessageType.Info, GetType().Name, MethodBase.GetCurrentMethod().Name, string.Format("Received a diagnose overview from {0}.", commandData.RemoteEndPoint));
                    if (updateDiagnoseState)
                    {
                        // The cached entry is found by the unique device identifier in the
                        // response header. An undirected query therefore updates each answering
                        // device separately, and devices missing from the cache are skipped.
                        var netInfo = scanHandler.GetNetInformation(commandData.Header.UniqueDeviceIdentifier);
                        if (netInfo != null)
                        {
                            // Locks the MccNetInformation itself, not netInformations, so only
                            // writers that use the same entry lock are excluded.
                            lock (netInfo)
                            {
                                netInfo.NetInformationVar.DiagnosisOverview = Result;
                            }
                        }
                    }
                }
                else
                {
                    MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, string.Format("Received the diagnose overview from {0}, but the data packet is wrong (size).", commandData.RemoteEndPoint), (int)LogGenericMulticastMessage.DiagnoseOverviewPlausibility);
                }
            }

            #endregion
        }

        #endregion

        #region nested class: DiagnosisDetailCommand

        /// <summary>
        /// Command to retrieve the diagnosis details, 
        /// detailed information about the errors, warnings and informations from a device.
        /// </summary>
        private class DiagnosisDetailCommand : BaseCommand
        {
            #region properties/variables

            /// <summary>
            /// Collects the responses in arrival order. It is either a list owned by the command or
            /// the caller's list from the second constructor.
            /// </summary>
            private          List<DiagnosisDetailResponse>       DiagnosisDetails { get; set; }
            #endregion

            #region constructor/destructor

            public DiagnosisDetailCommand
                (ScanHandler scanHandler, NetInformationVar device, bool activeError, bool activeWarning, bool activeInformation, bool inactiveError, bool inactiveWarning, bool inactiveInformation, int upTime)
                : base(scanHandler, device, Commands.DiagnosisDetail, ProtocolDefinitions.Command.DiagnosisDetail, 1, ExecutionProtocol.Udp)
            {
                // Initialize has to run before SendData is assigned; it sets no retry, enables
                // progress and starts an empty list.
                Initialize();
                SendData    = new MarshalingDataReader(new DiagnosisDetailRequest(activeError, activeWarning, activeInformation, inactiveError, inactiveWarning, inactiveInformation, upTime));
            }

            public DiagnosisDetailCommand
                (ScanHandler scanHandler, NetInformationVar device, List<DiagnosisDetailResponse> diagnosisDetails, bool activeError, bool activeWarning, bool activeInformation, bool inactiveError, bool inactiveWarning, bool inactiveInformation, int upTime)
                : base(scanHandler, device, Commands.DiagnosisDetail, ProtocolDefinitions.Command.DiagnosisDetail, 1, ExecutionProtocol.Udp)
            {
                // Initialize runs first and the caller's list is assigned afterwards. In the
                // opposite order Initialize would replace the caller's list, and Diagnose would
                // get back an empty result.
                Initialize();
                DiagnosisDetails    = diagnosisDetails;
                SendData            = new MarshalingDataReader(new DiagnosisDetailRequest());
            }

            private void Initialize()
            {
                Retry               = 0;
                EnableProgress      = true;
                DiagnosisDetails    = new List<DiagnosisDetailResponse>();
            }
            #endregion

            #region command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                // Each response is parsed into a fresh list and then appended, so responses spread
                // over several packets add up in the shared list.
                var response = new List<DiagnosisDetailResponse>();

#pragma warning disable 168
                var result   = commandData.Header.GetDiagnosisDetail(commandData.Data, response);
#pragma warning restore 168

                DiagnosisDetails.AddRange(response);
            }

            #endregion
        }

        #endregion

        #region nested class: DiagnosisClearCommand

        /// <summary>
        /// Command to clear the errors and warnings (acknowledge) in the device.
        /// </summary>
        private class DiagnosisClearCommand : BaseCommand
        {
            #region constructor/destructor

            /// <summary>
            /// Asks a device to acknowledge its errors and warnings. It sends a default
            /// DiagnosisClear packet over UDP with no retry, and a directed timeout is reported to
            /// the user.
            /// </summary>
            public DiagnosisClearCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(scanHandler, device, Commands.DiagnosisClear, ProtocolDefinitions.Command.DiagnosisClear, 0, ExecutionProtocol.Udp)
            {
                Retry           = 0;
                SendData        = new MarshalingDataReader(new DiagnosisClear());
                ShowMessageOnTimeout = true;
            }

            #endregion
        }
        #endregion

        #region nested Base-Command class

        /// <summary>
        ///   Base class for all commands handled by this class.
        /// </summary>
        public abstract class BaseCommand : Command
        {
            #region data

            /// <summary>
            /// The handler is used for the header lookup, the command registration and the events.
            /// globalCmd is the value reported through OnCommand, while protocolCmd goes to the
            /// wire.
            /// </summary>
            protected readonly ScanHandler scanHandler;
            private readonly Commands globalCmd;
            protected readonly NetInformationVar device;
            private readonly ExecutionProtocol protocol;
            #endregion

            #region Constructors

            /// <summary>
            /// protocolCmd and version go to the base Command as the wire command and its version.
            /// The protocol field decides UDP or TCP in PrepareExecute.
            /// </summary>
            protected BaseCommand(ScanHandler scanHandler, NetInformationVar device, Commands globalCmd, ProtocolDefinitions.Command protocolCmd, ushort version, ExecutionProtocol protocol)
                : base((int) protocolCmd, version)
            {
                this.protocol    = protocol;
                this.device      = device;
                this.scanHandler = scanHandler;
                this.globalCmd   = globalCmd;


                // A device limits sending to the adapters it was seen on, and uses its cached
                // header when there is one. Without a device the command is undirected.
                if (device != null)
                {
                    // Set local bound adapter
                    // mark sure we are in anycast
                    IPAddresses = device.LocalBoundAdapters;
                    
                    // GetHeader clones the header from the device's scan answer (1 segment, index
                    // 0) and puts this command and version into it. For a device that is not
                    // cached, a header is built from the device's hardware type and destination
                    // id.
                    SendHeader = scanHandler.GetHeader(device, Cmd, Version) ?? new Header(device.HardwareTypeId, device.DestinationId, Cmd, Version);
                }
                else
                {
                    // Hardware type 0 with an empty destination gives an undirected header, which
                    // is the only kind the SendHeader setter accepts for ScanCommand.
                    SendHeader = new Header(0u, string.Empty, Cmd, Version);
                }
                // Default of one retry. Derived constructors run after this one, so their Retry
                // assignments (0 or Retries) replace it.
                Retry = 1;
            }

            /// <summary>
            /// Builds the command from a DeviceIdentifier. Only the local address is bound, the
            /// device field stays null (so PrepareExecute takes the ScanAddressSetting path), and
            /// protocol keeps its default enum value.
            /// </summary>
            protected BaseCommand(ScanHandler scanHandler, DeviceIdentifier deviceIdentifer, Commands globalCmd, ProtocolDefinitions.Command protocolCmd, ushort version)
                : base((int) protocolCmd,version)
            {
                this.globalCmd   = globalCmd;
                this.scanHandler = scanHandler;

                if (deviceIdentifer != null)
                    IPAddresses = new[] {deviceIdentifer.LocalAddress};

                SendHeader       = deviceIdentifer == null ? new Header(0u, string.Empty, Cmd, Version) : new Header(deviceIdentifer.Header.HardwareTypeId, deviceIdentifer.Header.DestinationId, Cmd, Version);
                Retry            = 1;
            }

            #endregion

            #region properties

            /// <summary>
            ///     Gets or sets if this command is registered in the scan handler. See <see cref="ScanHandler.commandList" />
            /// </summary>
            /// <value>
            ///     <c>true</c> if dont register in scan handler; otherwise, <c>false</c>.
            /// </value>
            /// <remarks>
            ///     If you'd like to dispose all commands registered in the scan handler, see <see cref="ScanHandler.Dispose" />.
            /// </remarks>
            public bool DontRegisterInScanHandler { get; set; }

            /// <summary>
            /// Hides the base property so that derived classes work with the concrete Header type.
            /// The getter casts whatever the base holds.
            /// </summary>
            public Header SendHeader
            {
                get => (Header) base.SendHeader;
                set
                {
                    base.SendHeader = value;
                    // The type check is exact, so it covers only ScanCommand itself, not
                    // UcScanCommand or the follow-up commands that get cloned directed headers.
                    // The base value is already replaced when the exception is thrown.
                    if (GetType() == typeof (ScanCommand) && value.IsDirected())
                        throw new Exception("Scan command send header is not allowed to be directed!");
                }
            }

            public bool ShowMessageOnTimeout { get; set; }

            /// <summary>
            ///     Gets or sets whether the progress of this command is reported as the scan handler's progress.
            /// </summary>
            public bool EnableProgress { get; set; }

            #endregion

            #region overrides

            /// <summary>
            /// Chooses the transport and address, registers the command, then runs the base
            /// preparation and binds the TTL setting.
            /// </summary>
            protected override void PrepareExecute()
            {
                if (device != null)
                {
                    // Devices reporting protocol version 2 or higher are addressed in anycast
                    // mode; versions 0 and 1 are not.
                    var anycast = device.ProtocolVersion > 1;
                    // SetEnv expects at device WINCE AnyCastMode to work. 
                    if (object.Equals(SendHeader.DestinationId, new byte[16]))
                        anycast = false;
                    PrePrepareExecute( protocol, device.Address, anycast);
                }
                else PrePrepareExecute(protocol, Zallevia.Sys.Persistance.Settings.Get(ScanAddressSetting).GetStringValue());

                // The cyclic diagnosis command sets DontRegisterInScanHandler. It therefore never
                // counts toward InProgress and is not waited for by DisposeCommands.
                if (!DontRegisterInScanHandler)
                {
                    lock (scanHandler.commandList)
                    {
                        scanHandler.commandList.Add(this);
                    }
                }

                // Runs after registration, so the command is already counted in commandList while
                // the base prepares it.
                base.PrepareExecute();

                // TTL is read from the "Ttl" setting on every preparation. The change handler is
                // added here and removed in OnStop, so each preparation must be paired with a stop
                // to avoid stacked handlers.
                TTL = Zallevia.Sys.Persistance.Settings.Get("Ttl").GetIntValue();
                Zallevia.Sys.Persistance.Settings.Get("Ttl").ValueChanged += TTL_ValueChanged;
            }

            /// <summary>
            /// Undoes what PrepareExecute did: the TTL handler is removed and the command leaves
            /// commandList. Removing a command that was never registered changes nothing.
            /// </summary>
            protected override void OnStop()
            {
                Sys.Persistance.Settings.Get("Ttl").ValueChanged -= TTL_ValueChanged;

                lock (scanHandler.commandList)
                {
                    scanHandler.commandList.Remove(this);
                }

                base.OnStop();
            }

            /// <summary>
            /// A change of the setting while the command is live stops it, applies the new TTL from
            /// the event and starts it again.
            /// </summary>
            private void TTL_ValueChanged(object sender, Sys.Persistance.Setting.SettingValueChangedEventArgs e)
            {
                Stop();
                TTL = (int)e.Value;
                Start();
            }

            /// <summary>
            /// Raises the start event, with the flags true and false, for the globalCmd of this
            /// command.
            /// </summary>
            protected override void OnExecute()
            {
                base.OnExecute();

                scanHandler.OnCommand(new CommandEventArgs(globalCmd, true, false));
            }

            /// <summary>
            /// Only commands with EnableProgress set report to the handler. The second argument
            /// tells listeners whether the command is in the Timeout state.
            /// </summary>
            protected override void OnProgress(double current, string message)
            {
                base.OnProgress(current, message);

                if (EnableProgress)
                    scanHandler.OnProgress(new ProgressEventArgs(current, State == CommandState.Timeout));
            }

            /// <summary>
            /// Errors to undirected (broadcast) requests go only to the base handling and show no
            /// message box. For directed requests an action label is built first, then a message
            /// chosen by the error code.
            /// </summary>
            protected override void OnErrorResponse(CommandData commandData)
            {
                base.OnErrorResponse(commandData);
                if (!commandData.SentHeader.IsDirected())
                    return;

                string action;
                switch (commandData.SentHeader.Command)
                {
                    case (int) ProtocolDefinitions.Command.DownloadNetInformation:
                    case (int) ProtocolDefinitions.Command.DownloadNetInformationWithReboot:
                        action = "Update IP-Address";
                        break;
                    case (int) ProtocolDefinitions.Command.Identify:
                        action = "Identify";
                        break;
                    case (int) ProtocolDefinitions.Command.GetVersions:
                        // Appends the command version to the label, e.g. "GetVersions
                        // (CommandVersion:1)" for a version-1 versions request.
                        action = "GetVersions (CommandVersion:" + ((Header) commandData.SentHeader).CommandVersion + ")";
                        break;
                    case (int) ProtocolDefinitions.Command.DiagnosisDetail:
                        action = "GetDiagnosisDetail (CommandVersion:" + ((Header) commandData.SentHeader).CommandVersion + ")";
                        break;
                    default:
                        // For any other command the label is the enum name of the wire command,
                        // e.g. "Reboot (CommandVersion:0)".
                        action = ((ProtocolDefinitions.Command) commandData.SentHeader.Command) + " (CommandVersion:" + ((Header) commandData.SentHeader).CommandVersion + ")";
                        break;
                }

                string message;
                switch (commandData.Error.ErrorCode)
                {
                    case (int) ProtocolDefinitions.Error.CommandNotSupported:
                        message = scanHandler.ServiceProvider.TransTable.Translate("CommandNotSupported", action);
                        break;
                    case (int) ProtocolDefinitions.Error.CommandVersionNotSupported:
                        message = scanHandler.ServiceProvider.TransTable.Translate("CommandVersionNotSupported", action);
                        break;
                    case (int) ProtocolDefinitions.Error.CommandFailed:
                        message = scanHandler.ServiceProvider.TransTable.Translate("CommandFailed", action);
                        break;
                    case (int) ProtocolDefinitions.Error.DeviceInvalidState:
                        message = scanHandler.ServiceProvider.TransTable.Translate("The device is in an invalid state!");
                        break;                                                       
                    case (int)ProtocolDefinitions.Error.ReceivedDataCorrupt:
                        message = scanHandler.ServiceProvider.TransTable.Translate("Received data is corrupt!");
                        break;
                    case (int)ProtocolDefinitions.Error.PasswordFileNotFound:
                        message = scanHandler.ServiceProvider.TransTable.Translate("Password File not found!");
                        break;
                    case (int)ProtocolDefinitions.Error.PasswordNotFound:
                        message = scanHandler.ServiceProvider.TransTable.Translate("Wrong Password!");
                        break;                    
                    case (int) ProtocolDefinitions.Error.NetInformationUpdateFailed:
                        message = scanHandler.ServiceProvider.TransTable.Translate("Cannot update the device data!");
                        break;
                    case (int)ProtocolDefinitions.Error.IdentifyFailed:
                        message = scanHandler.ServiceProvider.TransTable.Translate("The device cannot process the identify command!");
                        break;
                    case (int) ProtocolDefinitions.Error.NoBackupRestoreComponentsRegistered:
                        message = scanHandler.ServiceProvider.TransTable.Translate("No backup/restore components registered!");
                        break;
                    case (int) ProtocolDefinitions.Error.RequestedComponentNotFound:
                        message = scanHandler.ServiceProvider.TransTable.Translate("The requested component could not be found!");
                        break;
                    case (int) ProtocolDefinitions.Error.BackupFailed:
                        message = scanHandler.ServiceProvider.TransTable.Translate("Backup couldn not be started!");
                        break;
                    case (int) ProtocolDefinitions.Error.BackupTimeout:
                        message = scanHandler.ServiceProvider.TransTable.Translate("The process ran into a timeout!");
                        break;
                    case (int) ProtocolDefinitions.Error.RestoreVersionMismatch:
                        message = scanHandler.ServiceProvider.TransTable.Translate("A restore version mismatch occured!");
                        break;
                    case (int) ProtocolDefinitions.Error.RestoreFailed:
                        message = scanHandler.ServiceProvider.TransTable.Translate("The process ran into a timeout!");
                        break;
                    default:
                        // Codes without a case get this fixed text, which is not translated.
                        message = "Device reported an error!";
                        break;
                }


                if (commandData.Error != null)
                {
                    // Appends the device's own details after a blank line, as the translated
                    // "DeviceErrorMessage" followed by '<code> - <description>'.
                    message += "\r\n\r\n";
                    message += scanHandler.ServiceProvider.TransTable.Translate("DeviceErrorMessage") + " '";
                    message += commandData.Error.ErrorCode + " - ";
                    message += commandData.Error.ErrorDescription + "'";
                }

                scanHandler.DisplayMessage(message, MsgBoxIcon.Stop);
            }

            /// <summary>
            /// Runs the base first. A timeout message is shown only for directed requests whose
            /// ShowMessageOnTimeout is set. Then the finish event reports success and cancellation.
            /// </summary>
            protected override void OnFinished(CommandState state)
            {
                base.OnFinished(state);

                if (ShowMessageOnTimeout && state == CommandState.Timeout && SendHeader.IsDirected())
                    scanHandler.DisplayMessage(scanHandler.ServiceProvider.TransTable.Translate("The device did not answer in appropriate time!"), MsgBoxIcon.Stop);

                scanHandler.OnCommand(new CommandEventArgs(globalCmd, false, state == CommandState.Success, state == CommandState.Canceled));
            }

            #endregion
        }

        #endregion

        #region nested class: ScanCommand

        /// <summary>
        ///   Command to send a scan request to all reachable multicast devices.
        /// </summary>
        private class ScanCommand : BaseCommand
        {
            #region Constructors

            /// <summary>
            /// Building a ScanCommand empties netInformations at once, before it is executed. Any
            /// device that does not answer this scan, including entries added by AddScannedDevice,
            /// is no longer cached.
            /// </summary>
            public ScanCommand(ScanHandler scanHandler, uint hwTypeId)
                : base(scanHandler, null, Commands.Scan, ProtocolDefinitions.Command.Scan, 0, ExecutionProtocol.Udp)
            {
                lock (scanHandler.netInformations)
                {
                    scanHandler.netInformations.Clear();
                }

                // Three retries; Scan sets each attempt's timeout to a third of the requested scan
                // time.
                Retry                = ScanHandler.Retries;
                // Scan passes 0 here. UpdateNetWorkProperties passes the hardware type of the
                // device it is looking for.
                SendHeader.HardwareTypeId = hwTypeId;
            }

            #endregion

            #region command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                // A null result means the packet could not be parsed and ends in the error log in
                // the else branch.
                var netInfo = (UploadNetInformation) commandData.Header.GetUploadNetInformation(commandData.Data);
                
                if (netInfo != null)
                {
                    MulticastLogger.Log(MessageType.Info, GetType().Name, MethodBase.GetCurrentMethod().Name, "Received a NetInformation (command was upload).", commandData.RemoteEndPoint.ToString(), commandData.IPAddressBounded.ToString());

                    IDeviceType deviceType;
                    try
                    {
                        // First pass to known the hardwaretype
                        var netInformationVar = new NetInformationVar(netInfo, commandData.Header, null);

                        // When the factory knows no type, DeviceFGMC is used, so deviceType is
                        // never null below.
                        deviceType  = scanHandler.DeviceTypeFactory.GetDeviceType((ScanInformationVar)netInformationVar) ?? new DeviceFGMC(scanHandler, scanHandler);
                        netInformationVar.Dispose();
                    }
                    catch (Exception)
                    {
                        MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, "Error on getting the device type.", commandData.RemoteEndPoint.ToString(), commandData.IPAddressBounded.ToString());

                        // The failure is logged with both endpoints and then rethrown to the
                        // command layer.
                        throw;
                    }

                    var mccNetInfo = new MccNetInformation(commandData.Header, deviceType, netInfo);
                    mccNetInfo.NetInformationVar.PartNumber = deviceType.GetPartNumber(mccNetInfo.NetInformationVar);
                    // Records the adapter the answer came in on. BaseCommand later uses
                    // LocalBoundAdapters so that directed commands leave through that adapter.
                    mccNetInfo.NetInformationVar.LocalBoundAdapter = commandData.IPAddressBounded;
                    mccNetInfo.NetInformationVar.ProtocolName = scanHandler.ProtocolName;
                    mccNetInfo.NetInformationVar.DeviceTypeDisplayName = deviceType.GetDeviceTypeDisplayName(mccNetInfo.NetInformationVar.ApplicationType);

                    // GetNetInformation locks netInformations again. C# locks can be re-entered by
                    // the same thread, so taking it inside this block does not deadlock.
                    lock (scanHandler.netInformations)
                    {
                        var netInfo2Check = scanHandler.GetNetInformation(mccNetInfo.Header.UniqueDeviceIdentifier);

                        // format of udi many changed after op so verify for existing devices
                        if (netInfo2Check != null)
                        {
                            // A device already cached under the same unique identifier (e.g.
                            // answering a retry or on a second adapter) is ignored. The return
                            // leaves the method, so no follow-up commands run and the device is
                            // not reported a second time.
                            return;
                        }
                        scanHandler.netInformations.Add(mccNetInfo.NetInformationVar, mccNetInfo);
                    }

                    // With FastScan the device is reported straight away, and no unicast,
                    // firmware-version or supported-commands queries are sent.
                    if (scanHandler.FastScan)     
                    {
                        MulticastLogger.Log(MessageType.Info, GetType().Name, MethodBase.GetCurrentMethod().Name, "FastScan active: device added immediately.", commandData.RemoteEndPoint.ToString(), commandData.IPAddressBounded.ToString());
                        DeviceScanned(new ScanContext { NetInfo = mccNetInfo });
                    }
                    else
                    {
                        // New FHSOMs should have the Unicast capability to get the IP configuration. NetInfo member UnicastReachable is true only
                        // after receiving the Answer of the UcScanCommand command. (Eg. used in the NetworkTrace as triggered command)
                        UcScanCommand         ucScanInfoCommand = null;
                        // The FHSOM may not support firmware versions until major version 3.3 while the tool has to
                        // support devices of major versions 3.0 and 3.1. Those do not support the unicast scan.
                        if (netInfo.Version >= 2)
                        {
                            // Only devices reporting version 2 or higher get the TCP unicast
                            // check. It first runs with ARP skipped and a 200 ms timeout;
                            // OnSchedulerCommandFinished may run it again with ARP.
                            ucScanInfoCommand = new UcScanCommand(scanHandler, mccNetInfo.NetInformationVar)
                                                    {
                                                        SendHeader = (Header)commandData.Header.Clone(),
                                                        Timeout    = 200,
                                                        Retry      = Retries,
                                                        OmitArp    = true
                                                    };
                        }

                        // Each follow-up command gets its own clone of the answer's header, so the
                        // commands do not share one header object and are directed at the device
                        // that answered.
                        var getAppVersionCommand = new GetFirmwareVersionCommand(scanHandler, mccNetInfo.NetInformationVar)
                                                       {
                                                           SendHeader = (Header)commandData.Header.Clone(),
                                                           Timeout    = 500,
                                                           Retry      = Retries
                                                       };
                        var getSuppCmdCommand    = new GetSupportedCommandsCommand(scanHandler, mccNetInfo.NetInformationVar)
                                                       {
                                                           SendHeader = (Header) commandData.Header.Clone(),
                                                           Timeout    = 500,
                                                           Retry      = Retries
                                                       };

                        // The context carries the device entry and the Reported flag to both
                        // scheduler handlers. ucScanInfoCommand is null for devices below version
                        // 2.
                        var scheduler = new CommandScheduler {Context = new ScanContext {NetInfo = mccNetInfo}};
                        scheduler.CommandFinished += OnSchedulerCommandFinished;
                        scheduler.Finished += OnSchedulerFinished;
                        scheduler.Execute(ucScanInfoCommand, getAppVersionCommand, getSuppCmdCommand);
                    }
                }
                else
                {
                    MulticastLogger.Log(MessageType.Error, GetType().Name, MethodBase.GetCurrentMethod().Name, string.Format("Received a wrong NetInformation from {0} (command was upload, but the data packet size is wrong).", commandData.RemoteEndPoint));
                }
            }

            /// <summary>
            /// Runs once per finished scheduled command. Each command type is handled by its own
            /// branch, and each branch returns.
            /// </summary>
            private void OnSchedulerCommandFinished(object sender, CommandBase e)
            {
                var scheduler = (CommandScheduler) sender;
                var context = (ScanContext) scheduler.Context;
                var mccNetInfo = context.NetInfo;

                // might be in second run
                var ucScanInfoCommand = e as UcScanCommand;
                // Trace: the first run fails with OmitArp true, so it is rerun with ARP and a 500
                // ms timeout. The second run has OmitArp false and lands in the else branch
                // whatever its result, so at most one retry is made. UnicastReachable is only set
                // after a success.
                if (ucScanInfoCommand != null)
                {
                    // if not reachable retry with arp
                    if (ucScanInfoCommand.State != CommandState.Success && ucScanInfoCommand.OmitArp)
                    {
                        // omit broken arp cache
                        ucScanInfoCommand.OmitArp = false;
                        ucScanInfoCommand.Timeout = 500;
                        scheduler.Execute(ucScanInfoCommand);
                    }
                    else
                    {
                        if (ucScanInfoCommand.State == CommandState.Success)
                            SystemInstances.Dispatcher.Invoke(
                                new Action(() => mccNetInfo.NetInformationVar.UnicastReachable = ucScanInfoCommand.Reachable));
                    }

                    return;
                }

                var appVersionCommand = e as GetFirmwareVersionCommand;
                if (appVersionCommand != null)
                {
                    // Both values come from the same firmware version string. They are written on
                    // the dispatcher thread, as is every property change in this handler.
                    if (appVersionCommand.State == CommandState.Success)
                        SystemInstances.Dispatcher.Invoke(new Action(() =>
                                                              {
                                                                  mccNetInfo.NetInformationVar.AppVersion = appVersionCommand.AppVersion;
                                                                  mccNetInfo.NetInformationVar.SWVersion = appVersionCommand.SwVersion;
                                                              }));
                    return;
                }

                var suppCommandCommand = e as GetSupportedCommandsCommand;
                if (suppCommandCommand != null)
                {
                    // A supported-commands list is stored first. IsDiagnosePossible can then use
                    // it when choosing between an undefined and an unsupported diagnosis state.
                    if (suppCommandCommand.State == CommandState.Success)
                        SystemInstances.Dispatcher.Invoke(new Action(() =>
                                                              {
                                                                  mccNetInfo.NetInformationVar.SupportedCommands = suppCommandCommand.SupportedCommands;

                                                                  // Check if diagnosing is possible
                                                                  if (mccNetInfo.NetInformationVar.DeviceTypeAttached.IsDiagnosePossible(mccNetInfo.NetInformationVar))
                                                                  {
                                                                      // Diag state of the device attached to the device type
                                                                      mccNetInfo.NetInformationVar.DiagnoseState = (int)DeviceType.eDiagState.eUndefinedDiagState;
                                                                  }
                                                                  else
                                                                  {
                                                                      // Device doesn't support the diag
                                                                      mccNetInfo.NetInformationVar.DiagnoseState = (int)DeviceType.eDiagState.eNotDiagSupported;
                                                                  }
                                                              }));

                    // Outside console mode the device is reported once the supported-commands
                    // query has finished, whether it succeeded or not. In console mode reporting
                    // waits for the scheduler's Finished event.
                    if (!scanHandler.ConsoleMode)
                    {
                        DeviceScanned(context);
                    }
                }
            }

            /// <summary>
            /// Reports the device when the whole schedule has ended. The Reported flag in the
            /// context keeps it from being reported again after OnSchedulerCommandFinished.
            /// </summary>
            private void OnSchedulerFinished(object sender, EventArgs e)
            {
                var scheduler = (CommandScheduler) sender;
                var context = (ScanContext) scheduler.Context;
                scheduler.CommandFinished += OnSchedulerCommandFinished;
                scheduler.Finished += OnSchedulerFinished;
                DeviceScanned(context);
            }

            #region base overrides

            protected override void PrepareExecute()
            {
                base.PrepareExecute();
            }

            protected override void OnStop()
            {
                base.OnStop();
            }

            public override void Dispose()
            {
                base.Dispose();
            }

            protected override void OnFinished(CommandState state)
            {
                base.OnFinished(state);
            }

            #endregion

            /// <summary>
            /// Raises OnDeviceScanned at most once per scan context. A second call with the same
            /// context returns right away.
            /// </summary>
            private void DeviceScanned(ScanContext context)
            {
                if (context.Reported)
                {
                    return;
                }
                context.Reported = true;
                scanHandler.OnDeviceScanned(new ScannedDeviceEventArgs(context.NetInfo.NetInformationVar));
            }

            /// <summary>
            /// Per-device state shared by the scheduler handlers of one scanned device.
            /// </summary>
            private class ScanContext
            {
                public MccNetInformation NetInfo;
                public bool Reported;
            }

            private class GetFirmwareVersionCommand : BaseCommand
            {
                #region Constructors
                
                /// <summary>
                /// Both version strings start empty, so a failed or unparsable query leaves them as
                /// empty strings rather than null.
                /// </summary>
                public GetFirmwareVersionCommand(ScanHandler scanHandler, NetInformationVar device)
                    : base(scanHandler, device, Commands.GetFirmwareVersion, ProtocolDefinitions.Command.GetFirmwareVersion, 0, ExecutionProtocol.Udp)
                {
                    Retry          = ScanHandler.Retries;
                    AppVersion     = string.Empty;
                    SwVersion      = string.Empty;
                }

                #endregion
                #region Properties

                public string AppVersion { get; private set; }

                public string SwVersion { get; private set; }
                
                #endregion

                #region Command overrides

                protected override void OnCommandResponse(CommandData commandData)
                {
                    base.OnCommandResponse(commandData);

                    string logmsg;
                    var    firmwareVersion = commandData.Header.GetFirmwareVersion(commandData.Data);

                    if (firmwareVersion != null)
                    {
                        AppVersion      = firmwareVersion;
                        SwVersion       = firmwareVersion;
                    }
                    else
                    {
                        logmsg          = string.Format("Received the firmwareVersion from {0}, but the data packet is wrong (size).", commandData.RemoteEndPoint);
                        MessageHandler.AddMessage(MessageType.Error, logmsg, (int)LogGenericMulticastMessage.FirmwareVersionPlausibility);
                    }
                }

                /// <summary>
                /// A directed CommandNotSupported answer is dropped without a message box. Devices
                /// that lack this command therefore do not interrupt the scan; any other error goes
                /// through BaseCommand.
                /// </summary>
                protected override void OnErrorResponse(CommandData commandData)
                {
                    // in case of already used unicast address
                    if ( SendHeader.IsDirected() && commandData.Error.ErrorCode == (int)ProtocolDefinitions.Error.CommandNotSupported)
                        return;

                    base.OnErrorResponse(commandData);
                }

                #endregion
            }

            #endregion

            #region nested class: GetSupportedCommandsCommand

            private class GetSupportedCommandsCommand : BaseCommand
            {
                #region Constructors

                public GetSupportedCommandsCommand(ScanHandler scanHandler, NetInformationVar device)
                    : base(
                        scanHandler, device, Commands.GetSupportedCommands, ProtocolDefinitions.Command.GetSupportedCommands, 0,
                        ExecutionProtocol.Udp)
                {
                    // Starts with an empty list. An answer with no parsable entries keeps the
                    // previous list and is logged with the SuppCommandsPlausibility id.
                    SupportedCommands = new CommandList();
                }

                #endregion
                #region Properties

                public CommandList SupportedCommands { get; private set; }

                #endregion

                #region Command overrides

                protected override void OnCommandResponse(CommandData commandData)
                {
                    base.OnCommandResponse(commandData);

                    string logmsg;
                    var suppCommands = new CommandList();
                    commandData.Header.GetSupportedCommands(commandData.Data, suppCommands);
                    if (suppCommands.Count > 0)
                    {
                        SupportedCommands = suppCommands;
                    }
                    else
                    {
                        logmsg = string.Format("Received the supported commands from {0}, but the data packet is wrong (e.g. size).).", commandData.RemoteEndPoint);
                        MessageHandler.AddMessage(MessageType.Error, logmsg, (int)LogGenericMulticastMessage.SuppCommandsPlausibility);
                    }
                }


                /// <summary>
                /// As with the firmware-version query, a directed CommandNotSupported answer is
                /// dropped silently and anything else goes to BaseCommand.
                /// </summary>
                protected override void OnErrorResponse(CommandData commandData)
                {
                    // in case of already used unicast address
                    if (SendHeader.IsDirected() && commandData.Error.ErrorCode == (int)ProtocolDefinitions.Error.CommandNotSupported )
                        return;

                    base.OnErrorResponse(commandData);
                }

                #endregion
            }

            #endregion
        }
        #endregion

        #region nested class: UcScanCommand

        /// <summary>
        /// Sends the Scan wire command directed at one device over TCP. ScanCommand's exact type
        /// check does not cover this class, so the cloned directed header is accepted.
        /// </summary>
        private class UcScanCommand : BaseCommand
        {
            #region Constructors

            public UcScanCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(
                    scanHandler, device, Commands.UcScan, ProtocolDefinitions.Command.Scan, 0,
                    ExecutionProtocol.Tcp)
            {
            }

            #endregion

            #region Properties

            /// <summary>
            /// Becomes true only when the TCP answer parses as network information; errors and
            /// timeouts leave it false.
            /// </summary>
            public bool Reachable { get; private set; }

            #endregion

            #region Command overrides

            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                var netInfo = (UploadNetInformation)commandData.Header.GetUploadNetInformation(commandData.Data);
                if (netInfo != null)
                {
                    MulticastLogger.Log(MessageType.Info, GetType().Name, MethodBase.GetCurrentMethod().Name, string.Format("Received a unicast unetinfo from {0}.", commandData.RemoteEndPoint));
                    Reachable = true;
                }
            }

            protected override void OnErrorResponse(CommandData commandData)
            {
                // didn't work 
                if (SendHeader.IsDirected() && commandData.Error.ErrorCode == (int)ProtocolDefinitions.Error.CommandNotSupported )
                    return;

                base.OnErrorResponse(commandData);
            }
            #endregion
        }

        #endregion

        #region nested class: WriteApplicationCommand

        /// <summary>
        /// Command to write the firmware/application to a device
        /// </summary>
        protected class WriteApplicationCommand : BaseCommand
        {
            /// <summary>
            /// ScanHandler's delegate for progress
            /// </summary>
            private readonly FirmwareHandlerBase.ProgressDelegate                 _progressDelegate;
            /// <summary>
            /// ScanHandler's delegate for errors
            /// </summary>
            private readonly FirmwareHandlerBase.ErrorDelegate                    _errorDelegate;

            #region properties

            private SegmentHandler _mockSegmentHandler1;
            #endregion

            #region constructor/destructor

            /// <summary>
            /// The three constructors chain: the public one adds the error delegate, the middle one
            /// the progress delegate, and this one sets the payload and three retries.
            /// </summary>
            private WriteApplicationCommand(ScanHandler scanHandler, NetInformationVar device, DataReader data)
            : base(scanHandler, device, Commands.WriteApplication, ProtocolDefinitions.Command.WriteApplication, 0, ExecutionProtocol.Tcp)
            {
                SendData    = data;
                Retry       = ScanHandler.Retries;
            }

            private WriteApplicationCommand(ScanHandler scanHandler, NetInformationVar device, DataReader data, FirmwareHandlerBase.ProgressDelegate progressDelegate)
                :this(scanHandler, device, data)
            {
                _progressDelegate = progressDelegate;
            }


            /// <summary>
            /// Creates a write firmware command.
            /// </summary>
            /// <param name="scanHandler">scanHandlerBase</param>
            /// <param name="device">device to write firmware</param>
            /// <param name="data">data</param>
            /// <param name="progressDelegate">ScanHandler's delegate for progress</param>
            /// <param name="errorDelegate">ScanHandler's delegate for errors</param>
            public WriteApplicationCommand(ScanHandler scanHandler, NetInformationVar device, DataReader data, FirmwareHandlerBase.ProgressDelegate progressDelegate, FirmwareHandlerBase.ErrorDelegate errorDelegate)
                : this(scanHandler, device, data, progressDelegate)
            {
                _errorDelegate = errorDelegate;
            }
            #endregion

            #region methods

            /// <summary>
            /// A segment handler set through SetMockSegmentHandler is used on its own; otherwise
            /// the base builds the handlers for the addresses.
            /// </summary>
            protected override SegmentHandler[] GetSegmentHandlers(IPAddress[] addresses)
            {
                if (_mockSegmentHandler1 != null)
                    return new[] { _mockSegmentHandler1 };
                else
                    return base.GetSegmentHandlers(addresses);
            }

            public void SetMockSegmentHandler(SegmentHandler mockSegmentHandler)
            {
                _mockSegmentHandler1 = mockSegmentHandler;
            }


            /// <summary>
            /// Passes each progress value on to the firmware handler's delegate, if one was given.
            /// </summary>
            protected override void OnProgress(double current, string message)
            {
                base.OnProgress(current, message);

                if (_progressDelegate != null) _progressDelegate(current);

            }

            /// <summary>
            /// Reports "Timeout" through the error delegate, then disposes the command.
            /// WriteApplication sets the timeout to int.MaxValue, so this normally does not fire.
            /// </summary>
            protected override void OnTimeout()
            {
                base.OnTimeout();

                if (_errorDelegate != null) _errorDelegate("Timeout");
                Dispose();
            }

            /// <summary>
            /// BaseCommand.OnErrorResponse is not called. A device error therefore shows no message
            /// box; its description goes only to the error delegate, and the command is disposed.
            /// </summary>
            protected override void OnErrorResponse(CommandData commandData)
            {
                if (_errorDelegate != null)
                    _errorDelegate(commandData.Error.ErrorDescription);
                Dispose();
            }

            #endregion
        }
        #endregion

        #region nested class: RestoreCheckCommand

        /// <summary>
        /// Command to get the restore state
        /// </summary>
        private class RestoreCheckCommand : BaseCommand
        {
            #region data

            private readonly MutableWrapper<string> result;
            #endregion

            #region Constructors

            public RestoreCheckCommand(ScanHandler scanHandler, NetInformationVar device, MutableWrapper<string> result)
                : base(scanHandler, device, Commands.RestoreCheck, ProtocolDefinitions.Command.RestoreCheck, 0, ExecutionProtocol.Tcp)
            {
                this.result = result;
            }
            #endregion

            #region command overrides

            /// <summary>
            /// The whole payload is decoded as UTF-8 into the caller's wrapper, like
            /// GetEnvVarCommand.
            /// </summary>
            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                result.Value = Encoding.UTF8.GetString(commandData.Data);
            }

            #endregion

        }
        #endregion

        #region nested class: BackupInfoCommand

        /// <summary>
        /// Command to get backup meta data from device
        /// </summary>
        public class BackupInfoCommand : BaseCommand
        {
            #region data

            private readonly List<string>                                   _result;
            #endregion

            #region constructor/destructor

            public BackupInfoCommand(ScanHandler scanHandler, NetInformationVar device, List<string> result)
                : base(scanHandler, device, Commands.BackupInfo, ProtocolDefinitions.Command.BackupInfo, 0, ExecutionProtocol.Tcp)
            {
                _result         = result;
            }
            #endregion

            #region command overrides

            /// <summary>
            /// The payload is a series of NUL-separated entries. Empty pieces are dropped, so
            /// "A\0B\0\0" adds "A" and "B" to the caller's list.
            /// </summary>
            protected override void OnCommandResponse(CommandData commandData)
            {
                base.OnCommandResponse(commandData);

                _result.AddRange(Encoding.UTF8.GetString(commandData.Data).Split(new[] { "\0" }, StringSplitOptions.RemoveEmptyEntries));
            }

            #endregion

            #region methods

            /// <summary>
            /// Returns the text after the first "CMP=" up to the next newline, so "X\nCMP=net\nV=1"
            /// gives "net". A component with no "CMP=" gives an empty string.
            /// </summary>
            public static string GetComponentName(string component)
            {
                var retVal = string.Empty;
                var cmpStr = "CMP=";

                var ind = component.IndexOf(cmpStr, StringComparison.InvariantCulture);
                if (ind >= 0)
                    retVal = component.Substring(ind + cmpStr.Length).Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries)[0];

                return retVal;
            }
            #endregion
        }
        #endregion
        #region nested class: BackupRestoreInitCommand

        /// <summary>
        /// Command to init backup restore procedure.
        /// </summary>
        public class BackupRestoreInitCommand : BaseCommand
        {
            #region constructor/destructor

            /// <summary>
            /// Sends the backup/restore start request over TCP with no payload.
            /// </summary>
            public BackupRestoreInitCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(scanHandler, device, Commands.BackupRestoreInit, ProtocolDefinitions.Command.BackupRestoreInit, 0, ExecutionProtocol.Tcp)
            {
            }
            #endregion
        }
        #endregion


        #region nested class: RestoreCommand

        /// <summary>
        /// Command to initiate the restore procedure.
        /// </summary>
        public class RestoreCommand : BaseCommand
        {
            #region constructor/destructor

            /// <summary>
            /// Sends the given data reader as the restore payload over TCP.
            /// </summary>
            public RestoreCommand(ScanHandler scanHandler, NetInformationVar device, DataReader data)
                : base(scanHandler, device, Commands.Restore, ProtocolDefinitions.Command.Restore, 0, ExecutionProtocol.Tcp)
            {
                SendData = data;
            }
            #endregion
        }
        #endregion

        #region nested class: BackupCommand

        /// <summary>
        /// Command to initiate the backup procedure.
        /// </summary>
        public class BackupCommand : BaseCommand
        {
            #region constructor/destructor

            public BackupCommand(ScanHandler scanHandler, NetInformationVar device, string component)
                : base(scanHandler, device, Commands.Backup, ProtocolDefinitions.Command.Backup, 0, ExecutionProtocol.Tcp)
            {
                // The component name is sent as plain UTF-8 bytes, with no length prefix or
                // terminator added.
                SendData  = new ArrayDataReader(Encoding.UTF8.GetBytes(component));
            }
            #endregion
        }
        #endregion

        #region mut wrapper

        /// <summary>
        /// Lets a response handler pass a value back to a caller that waits in ExecuteSync.
        /// </summary>
        private class MutableWrapper<T>
        {
            public T Value { get; set; }
        }
        #endregion
        /// <summary>
        /// Retry count used by scan, environment-variable, firmware-write and follow-up commands.
        /// </summary>
        public const       int       Retries                          = 3;
        /// <summary>
        /// Used only after a bind failure, to look up which process holds this port.
        /// </summary>
        public const       int       Port                             = 10002;
        /// <summary>
        /// Setting with the address the undirected requests (scan, diagnosis overview) go to by UDP instead of the
        /// multicast group (empty = multicast), as "SBOx.ScanAddress" for the SBOx handler (e.g. the device stand-in on 127.0.0.1).
        /// </summary>
        public const       string    ScanAddressSetting               = "FGMC.ScanAddress";
        /// <summary>
        /// Scanned devices keyed by their device variable. UpdateNetWorkProperties, GetHeader and
        /// GetDownloadNetInformation look entries up by that variable, while diagnosis and scan
        /// look them up by unique device identifier.
        /// </summary>
        private readonly   Dictionary<Variable, MccNetInformation>     netInformations;
        /// <summary>
        /// Created on the first set of EnableCyclicDiagnose and reused afterwards.
        /// </summary>
        private            DiagnosisOverviewCommand                   diagnosisOverviewCommand;
        /// <summary>
        /// Subfolder of the temporary folder that holds the device files. Restore also uses its
        /// length to cut paths back to device paths.
        /// </summary>
        private static readonly string                                BackupRootFolder              = "root" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Cleared by Scan and Reboot, so values read before either call are fetched again.
        /// </summary>
        private readonly   IDeviceEnvironmentCache                     _deviceEnvironmentVariableCache;

        #region properties
        /// <summary>
        /// Turns the repeating undirected diagnosis overview on and off. It also clears the cached
        /// overviews so that the next answers refresh each device's state.
        /// </summary>
        public override bool EnableCyclicDiagnose
        {
            get => base.EnableCyclicDiagnose;
            set
            {
                // Query for the diagnosis depends on the device type (e.g NetScan doesn't support the command)..
                // GetDiagnosisOverview(set null)..UpdateDiagnoseIcon (img)..OnDiagnoseOverview(Enabled = this.Device.EnableCyclicDiagnose && !TestRunRunning) (if CDD is available)
                if (diagnosisOverviewCommand == null) diagnosisOverviewCommand = new DiagnosisOverviewCommand(this) { DontRegisterInScanHandler = true, AutoRestart = true };

                if (Settings.Get("DiagnoseActive").GetIntValue() == (int)Setting.SettingsValues.off)
                {
                    diagnosisOverviewCommand.Stop();
                    base.EnableCyclicDiagnose = false;
                }

                // Turning it off stops the command. Turning it on starts it only when it is not
                // already running, so repeated sets to true do not restart it.
                if ( value == false)
                    diagnosisOverviewCommand.Stop();
                else
                    if ( diagnosisOverviewCommand.State != CommandState.Running)

                {
                    // With DiagnoseActive "on" the command lives for DiagnoseActiveTime, e.g. 60
                    // gives a LifeSpan of 60; any other value gives 0.
                    diagnosisOverviewCommand.LifeSpan =   Settings.Get("DiagnoseActive").GetIntValue() == (int)Setting.SettingsValues.on ? Settings.Get("DiagnoseActiveTime").GetIntValue()         : 0; // (0) infinity
                    diagnosisOverviewCommand.Start();
                }

                // Reset the diagnosis overview of all devices that support the diagnosis,
                // so in the OnCommand method (set the icon etc..) the state is refreshed.
                if (netInformations != null)
                {
                    // Only devices whose type supports diagnosis are reset. Their overview becomes
                    // null until the next answer fills it in.
                    lock (netInformations)
                    {
                        foreach (var netInformation in netInformations.Values)
                            if (netInformation.NetInformationVar.DeviceTypeAttached.IsDiagnosePossible(netInformation.NetInformationVar))
                                netInformation.NetInformationVar.DiagnosisOverview = null;
                    }
                }

                base.EnableCyclicDiagnose = value;
            }
        }
        #endregion

        /// <summary>
        /// True while any registered command is in commandList. The cyclic diagnosis command is
        /// never registered and does not count.
        /// </summary>
        public override bool InProgress
        {
            get
            {
                lock (commandList)
                {
                    return commandList.Count > 0;
                }
            }
        }

        public override bool EnableDebugConsoleOutput
        {
            get => base.EnableDebugConsoleOutput;
            set
            {
                // This is a static flag on the command layer, so it switches debug output for all
                // commands, not only this handler's.
                Zallevia.Scan.Protocol.Multicast.CommandLayer.Command.EnableDebugConsoleOutput = value;
                base.EnableDebugConsoleOutput = value;
            }
        }

        #region data

        /// <summary>
        /// Commands add themselves in PrepareExecute and remove themselves in OnStop.
        /// DisposeCommands waits on this list.
        /// </summary>
        private readonly List<BaseCommand> commandList = new List<BaseCommand>();
        #endregion

        #region class: MccNetInformation

        /// <summary>
        /// Ties together the header of a device's scan answer, the uploaded packet and the device
        /// variable built from both.
        /// </summary>
        private class MccNetInformation
        {
            private readonly    IHeader                                         header;
            private readonly    UploadNetInformation                            uploadNetInformation;
            private readonly    NetInformationVar                               netInformationVar;

            private DownloadNetInformation downloadNetInformation;

            public IHeader Header
            {
                get { return header; }
            }

            public NetInformationVar NetInformationVar
            {
                get { return netInformationVar; }
            }

            /// <summary>
            /// Created once from the uploaded packet. On every read the static IP settings, name,
            /// address type and password are copied again from the variable, so edits made after
            /// the scan are sent.
            /// </summary>
            public DownloadNetInformation DownloadNetInformation
            {
                get
                {
                    if (downloadNetInformation == null)
                        downloadNetInformation = new DownloadNetInformation(uploadNetInformation);

                    downloadNetInformation.IPv4StaticAddress    = netInformationVar["StaticIpAddress"].Value.ToString(VariantFormat.IpFormat);
                    downloadNetInformation.IPv4StaticGateway    = netInformationVar["StaticGateway"].Value.ToString(VariantFormat.IpFormat);
                    downloadNetInformation.IPv4StaticNetmask    = netInformationVar["StaticSubnetmask"].Value.ToString(VariantFormat.IpFormat);
                    downloadNetInformation.IPv4StaticDNS        = netInformationVar["StaticDNSserver"].Value.ToString(VariantFormat.IpFormat);
                    downloadNetInformation.DeviceName           = netInformationVar["DeviceName"].Value.ToString(VariantFormat.InvariantFormat);
                    downloadNetInformation.IPAddressType        = (IPAddressType)netInformationVar["AddressType"].Value.IntValue;
                    downloadNetInformation.Password             = netInformationVar["DevicePassword"].Value.ToString(VariantFormat.InvariantFormat);

                    return downloadNetInformation;
                }
            }

            /// <summary>
            /// The variable is built first because GetDeviceTypeVariant needs it to pick the
            /// variant that is then attached to it.
            /// </summary>
            public MccNetInformation(IHeader header, IDeviceType deviceType, UploadNetInformation netInformation)
            {
                this.header = header;
                uploadNetInformation = netInformation;
                netInformationVar = new NetInformationVar(netInformation, header, deviceType);
                netInformationVar.SetAttachedDeviceType(deviceType.GetDeviceTypeVariant(netInformationVar));
            }
        }
        #endregion

        /// <summary>
        /// Adds a device that was not scanned. A key already present is left as it is.
        /// </summary>
        protected void AddScannedDevice( ScanInformationVar scanInfo )
        {
            lock (netInformations)
            {
                if (netInformations.ContainsKey(scanInfo))
                {
                    return;
                }

                var netInfo = scanInfo as NetInformationVar ;
                // When scanInfo is not a NetInformationVar, application type 1 is used.
                var appType = netInfo?.ApplicationType ?? 1u;
                // IPAddress.Parse throws FormatException when the device address is not an IP
                // literal.
                var uploadNetInfo = new Packet.Generic.UploadNetInformation(IPAddress.Parse(scanInfo.Address), scanInfo.DeviceType, appType, scanInfo.DeviceName);
                // The header is built from the hardware type plus fixed destination, command and
                // version values, not from a device answer.
                var header = new Header(scanInfo.HardwareTypeId, "1", 1, 1);
                var mccNetInfo = new MccNetInformation(header, scanInfo.DeviceTypeAttached, uploadNetInfo);

                netInformations.Add(scanInfo, mccNetInfo);
            }
        }

        /// <summary>
        /// Registers ScanAddressSetting with an empty default once per process, before any instance
        /// reads it.
        /// </summary>
        static ScanHandler()
        {
            if (!Settings.Contains(ScanAddressSetting))
                Settings.Add(new Setting(ScanAddressSetting, typeof(string)) { DefaultValue = string.Empty });
        }

        /// <summary>
        /// netInformations is assigned last, so code run from Initialize sees it as null.
        /// EnableCyclicDiagnose allows for that with its null check.
        /// </summary>
        public ScanHandler()
        : base("ZalleviaGenericMulticast", 0)
        {
            DeviceTypeFactory = new DeviceTypeFactory(this, this);
            Initialize();
            _deviceEnvironmentVariableCache = new DeviceEnvironmentCache();
            netInformations = new Dictionary<Variable, MccNetInformation>();
        }

        /// <summary>
        /// Application types are registered before the base sets up the service provider.
        /// </summary>
        protected override void RegisterServiceProvider()
        {
            RegisterApplicationTypes();
            base.RegisterServiceProvider();
        }

        /// <summary>
        /// Every read loads both images from embedded resources again and returns a new list with
        /// one feature.
        /// </summary>
        public override List<IFeature> Features
        {
            get
            {
                var featureList   = new List<IFeature>();
                // ReSharper disable once AssignNullToNotNullAttribute
                var imgEnabled    = Image.FromStream( Assembly.GetAssembly( GetType()).GetManifestResourceStream(GetType(), @"EmbeddedResources.ScanEnabled.png"));
                // ReSharper disable once AssignNullToNotNullAttribute
                var imgDisabled   = Image.FromStream( Assembly.GetAssembly( GetType()).GetManifestResourceStream(GetType(), @"EmbeddedResources.ScanDisabled.png"));

                featureList.Add(new ScanHandlerFeature(ServiceProvider, imgEnabled, imgDisabled, this));
                return featureList;
            }
        }


        #region command handling

        /// <summary>
        /// Reboot.
        /// </summary>
        /// <param name="scanInformationVar">The device.</param>
        public override void Reboot(ScanInformationVar scanInformationVar)
        {
            // Clear environment variable cache, since changes may occur
            _deviceEnvironmentVariableCache.Clear();
            // The cache was cleared just before, and Timeout is in seconds, so a Timeout of 5
            // gives a 5000 ms command.
            base.Reboot(scanInformationVar);

            var command     = new RebootCommand(this, (NetInformationVar)scanInformationVar) {Timeout = Timeout * 1000};
            command.Execute();
        }

        /// <summary>
        /// Set Test Mode
        /// </summary>
        /// <param name="scanInformationVar">The device.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="parameters">The parameters.</param>
        public override void SetTestMode(ScanInformationVar scanInformationVar, int mode, string parameters)
        {
            base.SetTestMode(scanInformationVar, mode, parameters);
            // Test mode always uses a fixed 10-second timeout, whatever the handler's Timeout is.
            var command = new TestModeCommand(this, (NetInformationVar) scanInformationVar, (Packet.Generic.TestModeRequest.TestMode) mode, parameters) { Timeout = 10000 };
            command.Execute();
        }

        /// <summary>
        ///   Identifis the given multicast device.
        /// </summary>
        /// <param name="scanInformationVar">The device.</param>
        /// <param name="mode">The Mode.</param>
        public override void Identify(ScanInformationVar scanInformationVar, int mode)
        {
            base.Identify(scanInformationVar,mode);
            // Enum.ToObject does not check the value, so a mode outside the defined
            // identifications is sent unchanged.
            var command = new IdentifyCommand(this, (NetInformationVar)scanInformationVar, new Packet.Generic.Identify((Packet.Generic.Identify.Identification)Enum.ToObject(typeof(Packet.Generic.Identify.Identification), mode))) { Timeout = Timeout * 1000 };
            command.Execute();
        }

        /// <summary>
        ///   Retrieves the versions of all modules from the given multicast device.
        /// </summary>
        /// <param name="scanInformationVar">The device.</param>
        /// <returns>The modules with their versions.</returns>
        public override Dictionary<string, string> RetrieveVersions(ScanInformationVar scanInformationVar)
        {
            base.RetrieveVersions( scanInformationVar);
            var version = new ModuleVersions();
            var command = new RetrieveVersionsCommand(this, (NetInformationVar)scanInformationVar, version) { Timeout = Timeout * 1000 };
            // ExecuteSync blocks until the command ends. If no device answers, the returned
            // ModuleVersions is empty.
            command.ExecuteSync();
            return version;
        }

        /// <summary>
        /// Retrieves the diagnose overview of the given device and displays it to the user.
        /// </summary>
        /// <param name="scanInformationVar">device to get diagnose overview</param>
        public override void DiagnoseOverview(ScanInformationVar scanInformationVar)
        {
            base.DiagnoseOverview(scanInformationVar);
            // The undirected constructor is used and scanInformationVar is not passed on, so every
            // answering device updates its cached overview.
            var command = new DiagnosisOverviewCommand(this) { Timeout = Timeout * 1000 };
            command.Execute();
        }


        /// <summary>
        /// Retrieves the diagnose details of the device (comparable to a SPS logger).
        /// </summary>
        /// <param name="scanInformationVar">device</param>
        /// <param name="selection">option to filter the device diagnosis: return only faults, warnings etc. (refer DeviceType.DiagnoseSelection)</param>
        /// <param name="upTime">option to diagnose up to a specific executed cycle (refer DeviceType.DiagnoseSelection)</param>
        /// <returns>a list of diagnosis details</returns>
        public override List<DiagnosisDetailResponse> Diagnose(ScanInformationVar scanInformationVar, DeviceType.DiagnoseSelection selection = DeviceType.DiagnoseSelection.All, int upTime = 0)
        {
            base.Diagnose(scanInformationVar, selection, upTime);
            var diagDetails = new List<DiagnosisDetailResponse>();

            // The directed overview query runs first without touching the cache. Details are
            // requested only when it succeeds and reports available messages.
            var diagOverviewCmd = new DiagnosisOverviewCommand(this, (NetInformationVar)scanInformationVar, false) { Timeout = Timeout * 1000 };
            diagOverviewCmd.ExecuteSync();

            if (diagOverviewCmd.State == CommandState.Success)
            {
                if (diagOverviewCmd.Result.IsMessageAvailable)
                {
                    // Each flag is one bit of selection; e.g. Error|Warning sets the first two and
                    // clears the other four.
                    var command = new DiagnosisDetailCommand(this, (NetInformationVar)scanInformationVar, diagDetails,
                                                             (selection & DeviceType.DiagnoseSelection.Error) != 0,
                                                             (selection & DeviceType.DiagnoseSelection.Warning) != 0,
                                                             (selection & DeviceType.DiagnoseSelection.Info) != 0,
                                                             (selection & DeviceType.DiagnoseSelection.Error_Inactive) != 0,
                                                             (selection & DeviceType.DiagnoseSelection.Warning_Inactive) != 0,
                                                             (selection & DeviceType.DiagnoseSelection.Info_Inactive) != 0, upTime);
                    command.ExecuteSync();
                }
                else
                {
                    //event not sent on socket timeout...
                    DisplayMessage(ServiceProvider.TransTable.Translate("Diagnose state 9"), MsgBoxIcon.Information);
                    // No detail command runs in this branch, so the finish event is raised here
                    // directly.
                    OnCommand(new CommandEventArgs(Commands.DiagnosisDetail, false, true, false));
                }
            }

            // Empty when the overview query failed or reported no messages.
            return diagDetails;
        }

        /// <summary>
        /// Clears (acknowledges) the device diagnosis.
        /// </summary>
        /// <param name="scanInformationVar">device</param>
        public override void DiagnoseClear(ScanInformationVar scanInformationVar)
        {
            base.DiagnoseClear(scanInformationVar);
            // CommunicationTimeout is used as given, without the *1000 scaling that the
            // second-based timeouts get.
            var command = new DiagnosisClearCommand(this, (NetInformationVar)scanInformationVar) { Timeout = CommunicationTimeout };
            command.Execute();
        }


        /// <summary>
        /// Requests a device is to be restored.
        /// </summary>
        /// <param name="service">backup/restore service</param>
        /// <param name="scanInformationVar">scanned device</param>
        /// <param name="user">device user</param>
        /// <param name="pwd">device pwd</param>
        /// <param name="timeout">transfer timeout</param>
        /// <param name="restoreFilePath">the restore file path</param>
        /// <param name="notRestoredFiles">output restore file list</param>
        /// <param name="selectedData">selected data to restore</param>
        /// <param name="availableData">out available data to restore</param>
        /// <param name="reboot">reboot</param>
        public override void Restore(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string restoreFilePath, out List<ServiceFile> notRestoredFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData, bool reboot)
        {
             base.Restore(service, scanInformationVar, user, pwd, timeout, restoreFilePath, out notRestoredFiles, selectedData, out availableData, reboot);

            NetInformationVar netInfo  = null;

            // A new GUID-named temporary folder is used per restore, so parallel restores do not
            // share files.
            var tempPath    = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}{Path.DirectorySeparatorChar}");
            var rootPath    = Path.Combine(tempPath, BackupRootFolder);
            Directory.CreateDirectory(rootPath);
            // The archive is laid out as Backup writes it: ScanInformationVar.xml at the top and
            // the device files under root.
            ZipWrapper.Extract(restoreFilePath, tempPath, "*.*", new ZipWrapper.Option { Overwrite = true, Recursive = true, Quiet = true});
            var inputFiles = Directory.GetFiles(rootPath,"*.*", SearchOption.AllDirectories);

            var infoVarPath = Path.Combine(tempPath, "ScanInformationVar.xml");
            // When the backup holds device data, the hardware type and then the device type must
            // match. Otherwise an exception is thrown before any file is sent.
            if (File.Exists(infoVarPath))
            {
                netInfo = new NetInformationVar();
                netInfo.Members.LoadData(infoVarPath, (System.Collections.ArrayList)null);
                if(scanInformationVar.HardwareTypeId != netInfo.HardwareTypeId)
                    throw new ScanHandlerBaseException(ScanHandlerBaseError.DeviceTypeMismatch, ServiceProvider.TransTable.Translate("Cannot restore backup data of {0} on {1}!" ,DeviceTypeFactory.GetDeviceType(netInfo).HardwareTypeName,DeviceTypeFactory.GetDeviceType(scanInformationVar).HardwareTypeName));
                if(!scanInformationVar.DeviceType.Equals(netInfo.DeviceType))
                    throw new ScanHandlerBaseException(ScanHandlerBaseError.DeviceTypeMismatch, ServiceProvider.TransTable.Translate("Cannot restore backup data of {0} on {1}!" ,netInfo.DeviceType, scanInformationVar.DeviceType ));
            }

            var serviceFileList = new List<ServiceFile>();       
            foreach (var file in inputFiles)
            {
                // Cuts off the temporary prefix and the root folder name but keeps the separator.
                // Trace: "<tmp>root\etc\a.cfg" becomes "\etc\a.cfg".
                serviceFileList.Add(new ServiceFile{ Path = file, Uri = file.Substring(tempPath.Length + BackupRootFolder.Length - 1 ) });
            }

            foreach (var file in serviceFileList)
                file.Uri = $"{scanInformationVar.Address}{file.Uri}".Replace(@"\","//");
            
            service.DownloadFiles(scanInformationVar.Address, user, pwd, serviceFileList, selectedData, out availableData, false, out notRestoredFiles);


            //Restore Network Properties
            if (netInfo != null )
            {
                // Network settings are written back only when the name, IP, mask, gateway, DNS or
                // address type differ from the backup.
                if ( !scanInformationVar.DeviceName.Equals(netInfo.DeviceName) || !scanInformationVar.Address.Equals(netInfo.Address) || !scanInformationVar.Subnetmask.Equals(netInfo.Subnetmask) || !((NetInformationVar)scanInformationVar).Gateway.Equals(netInfo.Gateway) || !((NetInformationVar)scanInformationVar).DNSserver.Equals(netInfo.DNSserver) || !((NetInformationVar)scanInformationVar).AddressType.Equals(netInfo.AddressType) )
                {
                    scanInformationVar.DeviceName  = netInfo.DeviceName;
                    ((ScanInformationVar) scanInformationVar).UpdateIP(netInfo.Address, netInfo.Subnetmask, netInfo.Gateway, netInfo.DNSserver, netInfo.AddressType == IPUtils.IPAddressConfig.DHCP, string.Empty);
                    // Silent is captured by the network-information command when it is built, so
                    // only that command's success box is hidden. Because reboot is false, the
                    // command does not reboot; the optional reboot follows below.
                    Silent   = true;
                    UpdateNetWorkProperties (scanInformationVar, (int) timeout, false);
                    Silent   = false;
                }
            }

            if (scanInformationVar.DeviceTypeAttached.IsRebootPossible(scanInformationVar))
            {
                // Reboot also clears the environment-variable cache.
                Reboot(scanInformationVar);
            }

            Directory.Delete(tempPath,true);

        }


        /// <summary>
        /// Requests a device is to be backed up.
        /// </summary>
        /// <param name="service">backup/restore service</param>
        /// <param name="scanInformationVar">scanned device</param>
        /// <param name="user">device user</param>
        /// <param name="pwd">device pwd</param>
        /// <param name="timeout">transfer timeout</param>
        /// <param name="backupFileName">backup file name to write to</param>
        /// <param name="backupDirectory">the backup directory to write to</param>
        /// <param name="files">the file list to backup</param>
        /// <param name="unsavedFiles">out list of unsaved files</param>
        /// <param name="selectedData">selected data to backup</param>
        /// <param name="availableData">out available data to backup</param>
        public override void Backup(IBackupService service, ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, string backupFileName, string backupDirectory, List<ServiceFile> files, out List<ServiceFile> unsavedFiles, DeviceType.BackupSelection selectedData, out Dictionary<DeviceType.BackupSelection, List<ServiceFile>> availableData)
        {
            base.Backup(service, scanInformationVar, user, pwd, timeout, backupFileName, backupDirectory, files, out unsavedFiles, selectedData, out availableData);

            // Builds the same temporary layout that Restore reads: DeviceInformation.txt,
            // ScanInformationVar.xml for scanned devices only, and the files under root.
            var tempFolder = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}{Path.DirectorySeparatorChar}");
            var rootPath = Path.Combine(tempFolder, BackupRootFolder);
            Directory.CreateDirectory(rootPath);

            var info = new StreamWriter(Path.Combine(tempFolder, @"DeviceInformation.txt"), false);
            if (!scanInformationVar.IsScanned)
            {
                info.WriteLine("ScanInformationVar.xml not added and lot of device information missing,");
                info.WriteLine("because device was not scanned (device type passed).");
                info.WriteLine();
            }
            info.WriteLine(scanInformationVar.GetDisplayString(true));
            info.Close();

            // save the network information if available
            if (scanInformationVar.IsScanned)
            {
                scanInformationVar.SaveMode = Variable.SaveModes.Save;
                scanInformationVar.Members.SaveData(Path.Combine(tempFolder, "ScanInformationVar.xml"));
            }

            if (files != null)
            {
                foreach (var file in files)
                {
                    // Path is worked out from the original Uri before Uri gets the address prefix,
                    // so the order of these two lines matters. A trailing carriage return is cut
                    // from the path.
                    file.Path = rootPath + file.Uri.TrimEnd(new[] { '\r'});
                    file.Uri  = $"{scanInformationVar.Address}{file.Uri}";
                }
            }

            var unsavedLocalFiles = new List<string>();
            var res = service.UploadFiles(scanInformationVar.Address, user, pwd, rootPath, files, selectedData, out availableData, false, out unsavedFiles);
            if (res != null)
            {
                foreach (var file in res)
                    unsavedLocalFiles.Add(file.Path);
            }

            // Any existing archive of the same name is deleted first, then the whole temporary
            // folder is zipped into it.
            if (File.Exists(Path.Combine(backupDirectory, backupFileName))) File.Delete(Path.Combine(backupDirectory, backupFileName));
            ZipWrapper.AddFilesToArchiv(backupFileName, backupDirectory, new List<string> { Path.Combine(tempFolder, "*") }, null, null, 10, true);
            Directory.Delete(tempFolder, true);
        }

        public override void UploadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, List<ServiceFile> files, out List<ServiceFile> notUploadedFiles)
        {
            base.UploadFiles(scanInformationVar, user, pwd, timeout, files, out notUploadedFiles);


            // The FTP service comes from the attached device type and carries the transfer
            // timeout.
            var service  = scanInformationVar.DeviceTypeAttached.FtpService(scanInformationVar, ServiceProvider, timeout);
            service.UploadFiles(scanInformationVar.Address, user, pwd, files, out notUploadedFiles);
        }

        public override void DownloadFiles(ScanInformationVar scanInformationVar, string user, string pwd, uint timeout, bool reboot, List<ServiceFile> files, out List<ServiceFile> notDownloadedFiles)
        {
            base.DownloadFiles(scanInformationVar, user, pwd, timeout, reboot, files, out notDownloadedFiles);

            var service  = scanInformationVar.DeviceTypeAttached.FtpService(scanInformationVar, ServiceProvider, timeout);
            service.DownloadFiles(scanInformationVar.Address, user, pwd, files, out notDownloadedFiles);

            if (reboot)
            {

                // The success message comes before the reboot request; the reboot uses Timeout
                // seconds times 1000.
                DisplayMessage(ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithRebootAndParam", scanInformationVar.DisplayName()), MsgBoxIcon.Information);

                var command = new RebootCommand(this, (NetInformationVar)scanInformationVar) { Timeout = Timeout * 1000 };
                command.Execute();
            }
            else
                DisplayMessage(ServiceProvider.TransTable.Translate("DownloadFilesSuccessfulWithParam", scanInformationVar.DisplayName()), MsgBoxIcon.Information);


        }

        public override void WriteApplication(ScanInformationVar scanInformationVar, DataReader data, FirmwareHandlerBase.ProgressDelegate progress, FirmwareHandlerBase.ErrorDelegate error)
        {
            base.WriteApplication(scanInformationVar, data, progress, error);
            // int.MaxValue effectively disables the command's own timeout; progress and errors
            // reach the caller only through the delegates.
            var command = new WriteApplicationCommand(this, (NetInformationVar)scanInformationVar, data, progress, error) {Timeout = int.MaxValue};
            command.Execute();
        }

        /// <summary>
        /// Gets the environment variable from the ScanInformation device by sending GET_ENV_VAR command
        /// </summary>
        /// <param name="scanInformationVar">scanInformationVar</param>
        /// <param name="var">Environment variable</param>
        public override string GetEnvironmentVar(ScanInformationVar scanInformationVar, string var)
        {
            // A cached value is returned without any network traffic. Scan and Reboot clear the
            // cache.
            if (_deviceEnvironmentVariableCache != null)
            {
                var cached = _deviceEnvironmentVariableCache.GetEnvironmentVariable(scanInformationVar, var, out var val);
                if (cached) return val;
            }

            base.GetEnvironmentVar(scanInformationVar, var);
            var result  = new MutableWrapper<string>();
            // A short 500 ms wait per attempt with three retries; ExecuteSync blocks until the
            // command ends.
            var command = new GetEnvVarCommand(this, (NetInformationVar)scanInformationVar, var, result) {Timeout = 500};
            command.ExecuteSync();
            // A timeout and any other unsuccessful state throw different errors; the failed value
            // is not cached.
            if (command.State == CommandState.Timeout)
                throw new ScanHandlerBaseException(ScanHandlerBaseError.CommandTimeOutError, $@"A command timeout occured while getting the device {scanInformationVar.DisplayName()} environment variable!");
            if (command.State != CommandState.Success)
                throw new ScanHandlerBaseException(ScanHandlerBaseError.CommandExecutionError, $@"A command execution error {command.State} occured while getting the device {scanInformationVar.DisplayName()} environment variable!");
            _deviceEnvironmentVariableCache?.SetEnvironmentVariable(scanInformationVar, var, result.Value);
            return result.Value;
        }

        public override void SendFirmwareDownloadCommand(ScanInformationVar scanInformationVar)
        {
            base.SendFirmwareDownloadCommand(scanInformationVar);
            // The command starts asynchronously. The 100 ms sleep then holds the caller briefly
            // before it goes on to connect.
            var command = new FirmwareDownloadCommand(this, (NetInformationVar)scanInformationVar) { Timeout = 2000 };
            command.Execute();
            Thread.Sleep(100);
        }

        #endregion

        #region protocol-specific stuff

        /// <summary>
        /// Always returns true. With a null device nothing is sent.
        /// </summary>
        public override bool BeforeConnectForFirmwareDownload(ScanInformationVar scanInformationVar)
        {
            if (scanInformationVar != null)
                SendFirmwareDownloadCommand(scanInformationVar);

            return true;
        }

        public override Type GetSupportedScanInformation()
        {
            return typeof(NetInformationVar);
        }

        public override void Scan(int timeout)
        {
            if (!Enable) return;

            // Clear environment variable cache, since changes may occur
            _deviceEnvironmentVariableCache.Clear();

            Timeout = timeout;

            try
            {
                // The timeout is in seconds and split across attempts, e.g. 6 seconds gives 2000
                // ms. Integer division turns 1 second into 333 ms.
                var command = new ScanCommand(this, 0) { Timeout = timeout * 1000 / 3 };
                command.Execute();
            }
            catch (SocketException exc)
            {
                var msg = WinSocket.GetErrorMessage(exc.ErrorCode);
                if (exc.ErrorCode == (int)SocketError.AddressAlreadyInUse)
                {
                    // When the port is already bound, the owning process is looked up on Port and
                    // its main window title is inserted into the translated message.
                    var connection = SocketProcessOwner.GetConnection(Port);
                    msg = string.Format(ServiceProvider.TransTable.Translate(msg), connection.ProcessProperties.MainWindowTitle);
                }
                DisplayMessage(msg, MsgBoxIcon.Stop);
            }
            catch (Exception exc)
            {
                // Only exceptions thrown while building or starting the command are caught here;
                // failures during the scan itself are not.
                var msg = string.Format("{0}\r\n'{1}'\r\n{2}", ServiceProvider.TransTable.Translate("Scanning caused an error"), exc.Message, ServiceProvider.TransTable.Translate("Scanning caused an error - retry"));
                DisplayMessage(msg, MsgBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Updates the network properties of a given multicast device.
        /// The new settings will be stored in the device properties.
        /// </summary>
        /// <param name="scanInfoVar">The device is to be updated.</param>
        /// <param name="timeout">The number of seconds to wait for receiving an answer.</param>
        /// <param name="reboot">True to reboot the device automatically.</param>
        public override void UpdateNetWorkProperties(ScanInformationVar scanInfoVar, int timeout, bool reboot=true)
        {
            // The device is looked up in three steps: as the given key, through an IsSameDevice
            // match, and then after a synchronous scan for its hardware type.
            var netInfoVar = (NetInformationVar)scanInfoVar;

            if (!netInformations.ContainsKey(netInfoVar))
            {
                netInfoVar = GetCachedVariable(netInfoVar);
            }

            if (!netInformations.ContainsKey(netInfoVar))
            {
                // VS-1581:
                // The device might be known from the ScanResultExplorer, but not for the
                // current session, and if he lost the connection (shows Invalid device info) then it
                // will not be able to set network properties.
                // The Hardware type is not available it maybe a specific device and if two device are
                // powered on with the same Part number, the set properties etc will go wrong!
                var scanCmd = new ScanCommand(this, netInfoVar.HardwareTypeId);
                // This scan empties the cache first, so every device that does not answer it is
                // dropped.
                scanCmd.ExecuteSync();
                netInfoVar = GetCachedVariable(netInfoVar);
            }

            if (!netInformations.ContainsKey(netInfoVar))
            {
                DisplayMessage(ServiceProvider.TransTable.Translate("Update caused an error", netInfoVar.DeviceName), MsgBoxIcon.Stop);
            }
            else
            {
                // The device-side reboot command is used only when the device lists it. Otherwise
                // the plain download runs and sends a separate RebootCommand when reboot is true.
                if (reboot && netInfoVar.SupportedCommands != null && netInfoVar.SupportedCommands.Supports(ProtocolDefinitions.Command.DownloadNetInformationWithReboot, 0))
                {
                    // reboot via command
                    var command = new DownloadNetInformationWithReboot(this, netInfoVar) { Timeout = timeout * 1000 };
                    command.Execute();
                }
                else
                {
                    var command = new DownloadNetInformationCommand(this, netInfoVar) { Timeout = timeout * 1000, Reboot = reboot };
                    command.Execute();
                }
            }
        }

        /// <summary>
        /// Returns the first cached variable that IsSameDevice matches, after copying the given
        /// values into it. Without a match the input is returned unchanged, so callers check
        /// ContainsKey again.
        /// </summary>
        private NetInformationVar GetCachedVariable(NetInformationVar netInfoVar)
        {
            foreach (var mccNetInfo in netInformations.Values)
            {
                // unfortunately uniquedevidentifier is not set by HCs
                // havd to check with multiple values
                if (!netInfoVar.IsSameDevice(mccNetInfo.NetInformationVar))
                    continue;

                // assign first, otherwise with the OnPropertyChanged event, we are in an indefinite loop
                // (the device is set to the new IP address, but obj.Devices.get_Item(Address) returns nothing due to the old address)
                mccNetInfo.NetInformationVar.GetValueFrom(netInfoVar, false);

                return mccNetInfo.NetInformationVar;
            }
            return netInfoVar;
        }

        /// <summary>
        /// Disposes a snapshot of the commands outside the lock, then polls every 200 ms until none
        /// of them are still registered. The outer loop repeats for commands added in the meantime,
        /// so the method returns only once the list is empty.
        /// </summary>
        private void DisposeCommands()
        {
            while (commandList.Count > 0)
            {
                BaseCommand[] cmdCopies;

                lock (commandList)
                {
                    cmdCopies = commandList.ToArray();
                }

                foreach (var cmd in cmdCopies)
                    cmd.Dispose();

                for (;;)
                {
                    lock (commandList)
                    {
                        if (!commandList.Intersect(cmdCopies).Any())
                            break;
                    }
                    Thread.Sleep(200);
                }
            }
        }

        public override void Dispose()
        {
            DisposeCommands();
        }

        public override void Stop()
        {
            //base will do immediate disposing, however, there can be present cmds, waiting until they're done
            //e.g. getversions --> the ShowMessageBox..
            base.Stop();
            // Runs after base.Stop, so it waits for commands that are still finishing, including
            // the two-second delay in GetEnvVarCommand.OnStop.
            DisposeCommands();
        }

        #endregion

        #region handling device_specific details
 
        /// <summary>
        /// Shows the versions in a dialog per answer; CommunicationTimeout is used unscaled.
        /// </summary>
        public override void GetVersions(ScanInformationVar scanInfoVar)
        {
            var command     = new GetVersionsCommand(this, (NetInformationVar) scanInfoVar) { Timeout = CommunicationTimeout };
            command.Execute();
        }


        public override void Backup(ScanInformationVar scanInfoVar, bool connectable)
        {
            // Calls from other threads re-invoke this method on the UI thread and return; the
            // BackupManager always runs on the UI thread.
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => Backup(scanInfoVar, connectable)), true);
                return;
            }
            if (connectable)
            {
                var manager  = new BackupManager(ServiceProvider);
                manager.Execute(scanInfoVar, (uint)CommunicationTimeout);
            }
            else DisplayMessage(ServiceProvider.TransTable.Translate("BackupFailed") + "\r\n" + ServiceProvider.TransTable.Translate("DeviceNotReachable") + " (" + scanInfoVar.Address + ")", MsgBoxIcon.Stop);
        }

        public override void Restore(ScanInformationVar scanInfoVar, bool connectable)
        {
            // Same pattern as Backup: the work is moved to the UI thread, and a device that cannot
            // be reached gets an error that includes its address.
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => Restore(scanInfoVar, connectable)), true);
                return;
            }
            if (connectable)
            {
                var manager  = new RestoreManager(ServiceProvider);
                manager.Execute(scanInfoVar, (uint)CommunicationTimeout);
            }
            else DisplayMessage(ServiceProvider.TransTable.Translate("RestoreFailed") + "\r\n" + ServiceProvider.TransTable.Translate("DeviceNotReachable") + " (" + scanInfoVar.Address + ")", MsgBoxIcon.Stop);
        }

        public override void BootProjectDownload(ScanInformationVar scanInformationVar, bool connectable)
        {
            // Same pattern: the boot project download runs only on the UI thread and only for a
            // reachable device.
            if (SystemInstances.Dispatcher.InvokeRequired)
            {
                SystemInstances.Dispatcher.Invoke(new VoidMethodInvoker(() => BootProjectDownload(scanInformationVar, connectable)), true);
                return;
            }

            if (connectable)
            {
                var manager  = new BootFileDownloadServiceManager(ServiceProvider);
                manager.DownloadBootProject(scanInformationVar, (uint)CommunicationTimeout);
            }
            else DisplayMessage(ServiceProvider.TransTable.Translate("BootProjDownloadFailed") + "\r\n" + ServiceProvider.TransTable.Translate("DeviceNotReachable") + " (" + scanInformationVar.Address + ")", MsgBoxIcon.Stop);
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Linear search under the lock. It returns the first entry with a matching unique device
        /// identifier, or null.
        /// </summary>
        private MccNetInformation GetNetInformation( string uniqueDeviceIdentifier )
        {
            MccNetInformation mccNetInfo = null;
            lock( netInformations )
            {
                foreach( var netInfo in netInformations.Values )
                {
                    if( netInfo.Header.UniqueDeviceIdentifier == uniqueDeviceIdentifier )
                    {
                        mccNetInfo = netInfo;
                        break;
                    }
                }
            }

            return mccNetInfo;
        }

        private DownloadNetInformation GetDownloadNetInformation(NetInformationVar netInfoVar)
        {
            // Debug.Assert checks only in debug builds. In release builds a missing key makes the
            // indexer throw KeyNotFoundException.
            Debug.Assert(netInformations.ContainsKey(netInfoVar), "Network information not cached! Only use active network information objects.");

            return netInformations[netInfoVar].DownloadNetInformation;
        }

        private Header GetHeader( NetInformationVar netInfoVar )
        {
            if (!netInformations.ContainsKey(netInfoVar)) return null;

            // The cached header is cloned so that the command fields set by the caller never
            // change the cached copy. It is marked as a single segment, index 0.
            var header  = (Header) netInformations[netInfoVar].Header.Clone();
            header.SegmentCount = 1;
            header.SegmentIndex = 0;
            return header;
        }

        private Header GetHeader( NetInformationVar netInfoVar, int command, ushort commandVersion )
        {
            // Returns null for devices that are not cached; BaseCommand then builds a header from
            // the device's own fields.
            var header = GetHeader( netInfoVar);
            if (header != null)
            {
                header.Command = command;
                header.CommandVersion = commandVersion;
                return header;
            }

            return null;
        }
        #endregion

        #region nested class: TestModeCommand

        /// <summary>
        ///   Command to set a multicast device into test mode.
        /// </summary>
        private class TestModeCommand : BaseCommand
        {
            #region Constructors

            /// <summary>
            ///   Called on set a mutlicast device in testmode.
            /// </summary>
            public TestModeCommand(ScanHandler scanHandler, NetInformationVar device, Packet.Generic.TestModeRequest.TestMode mode, string parameters)
                : base(scanHandler, device, Commands.TestMode, ProtocolDefinitions.Command.TestMode, 0, ExecutionProtocol.Udp)
            {
                // No retry; the payload is the marshalled test-mode request with the mode and the
                // parameter string.
                Retry = 0;
                SendData = new MarshalingDataReader(new Packet.Generic.TestModeRequest(mode, parameters));
            }

            #endregion
        }

        #endregion

        #region nested class: RebootCommand

        /// <summary>
        ///   Command to send reboot request to a given multicast device.
        /// </summary>
        private class RebootCommand : BaseCommand
        {
            #region Constructors

            public RebootCommand(ScanHandler scanHandler, NetInformationVar device)
                : base(scanHandler, device, Commands.Reboot, ProtocolDefinitions.Command.Reboot, 0, ExecutionProtocol.Udp)
            {
                // Checked only in debug builds. Release builds send even with an empty
                // destination.
                Debug.Assert(device.DestinationId != null && device.DestinationId.Length != 0, "The destinationId given on reboot command must not be 0, since this will trigger a broadcast reboot!");
            }

            #endregion

            #region Suspended

            private bool suspended;
            /// <summary>
            /// Remembers an Execute call made while suspended; clearing Suspended sends it once and
            /// resets this flag.
            /// </summary>
            private bool executePending;

            /// <summary>
            ///   While suspended, Execute only keeps the request; it is sent when Suspended is cleared.
            /// </summary>
            public bool Suspended
            {
                get { return suspended; }
                set
                {
                    suspended = value;
                    if (!value && executePending)
                    {
                        executePending = false;
                        base.Execute();
                    }
                }
            }

            /// <summary>
            /// This is a new method, not an override, so only calls through a RebootCommand
            /// reference honour Suspended. A call through a BaseCommand reference sends at once.
            /// </summary>
            public new void Execute()
            {
                if (suspended)
                    executePending = true;
                else
                    base.Execute();
            }

            #endregion
        }

        #endregion
    }
}
