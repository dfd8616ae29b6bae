/*
 * Runs a context-menu command that reads a device's network settings over the PLC shell, lets the
 * user edit them, and writes the changes back. ExecuteBatch connects if needed and sends
 * "getipconfig". GetData_Finished parses the reply into a dialog and sends the set commands.
 * SetData_Finished rescans the device and may send a deferred reboot. Finished undoes the
 * connection and disables done at the start. Three fields carry state across these callbacks, so
 * only one run may be active at a time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Project;

namespace Zallevia.CoDeSys.Management
{
    /// <summary>
    /// The instance holds per-run state in fields, and its Enabled and ExecuteBatch members refuse
    /// to start a new run while one is active.
    /// </summary>
    [TypeGuid("{31AA022E-323A-4F29-89E4-3C395BB26E5B}")]
    public class NetworkPropertiesCommand : IStandardCommand
    {
        #region IStandardCommand Members

        /// <summary>
        /// Whether the device was already online before this run. Finished disconnects only a
        /// connection that this command opened.
        /// </summary>
        bool wasConnected;
        /// <summary>
        /// Set for the whole run, from sending the first request until Finished. It blocks a second
        /// run and disables the command.
        /// </summary>
        bool isRunning = false;
        /// <summary>
        /// Set when the dialog asks for a reboot while other commands are pending, so the reboot is
        /// sent only after those commands complete.
        /// </summary>
        bool reboot = false;

        public void AddedToUI()
        {
        }

        public string[] BatchCommand
        {
            get
            {
                return new string[] { };
            }
        }

        public string[] CreateBatchArguments()
        {
            return new string[] { };
        }

        public Guid Category
        {
            get
            {
                return new Guid("{40C4AB79-40C6-4b83-BA8E-94A81D2F4725}");
            }
        }

        public string Description
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "NetworkPropertiesDescription");
            }
        }

        public bool Enabled
        {
            get
            {
                // Reports disabled during a run, so no second request can start on the same
                // fields.
                if(isRunning)
                    return false;

                _3S.CoDeSys.DeviceCommunicationEditor.IDeviceCommunicationEditor editor = Shared.Helper.GetActiveCommunicationEditor();
                if(editor != null)
                {
                    Management.DeviceCommunicationEditor.CommunicationPage page = new Zallevia.CoDeSys.Management.DeviceCommunicationEditor.CommunicationPage(editor);
                    Management.DeviceCommunicationEditor.DeviceNetworkNode device = page.SelectedNetworkNode as Management.DeviceCommunicationEditor.DeviceNetworkNode;
                    if(device != null)
                    {
                        ITargetDescription2 desc = device.DeviceDescription;
                        System.Collections.Generic.List<long> ethIDList = new System.Collections.Generic.List<long>();
                        ethIDList.AddRange(new long[] {272473153, 272473154, 272473155});
                        // Accepts only descriptions whose vendor name has the expected prefix and
                        // whose ident ID is one of the three listed values.
                        return (desc != null && desc.VendorName.StartsWith("Zallevia") && ethIDList.Contains(desc.Ident.Id));
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Sends a command list and attaches the completion handler only if the request was
        /// accepted. On failure, it shows the message from resource "PLCShellError_" plus the enum
        /// name, for example "PLCShellError_DeviceNotConnected". It returns the error so the caller
        /// can clean up through Finished.
        /// </summary>
        private PLCShellError BeginShellRequest(PLCShellRequest shellRequest, IOnlineDevice9 onlineDev, System.Collections.Generic.List<PLCShellRequest.Data> cmdList, EventHandler<PLCShellEventArgs> finishedHandler)
        {
            PLCShellError error = shellRequest.BeginExecuteShellCmd(onlineDev, cmdList);
            if(error == PLCShellError.NoError)
                shellRequest.Finished += finishedHandler;
            else
                SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_" + Enum.GetName(typeof(PLCShellError), error)));

            return error;
        }

        public void ExecuteBatch(string[] arguments)
        {
            if(isRunning)
                return;

            _3S.CoDeSys.DeviceCommunicationEditor.IDeviceCommunicationEditor editor = Shared.Helper.GetActiveCommunicationEditor();
            if(editor != null)
            {
                Management.DeviceCommunicationEditor.CommunicationPage page = new Zallevia.CoDeSys.Management.DeviceCommunicationEditor.CommunicationPage(editor);
                Management.DeviceCommunicationEditor.DeviceNetworkNode device = page.SelectedNetworkNode as Management.DeviceCommunicationEditor.DeviceNetworkNode;
                if(device != null)
                {
                    Management.DeviceCommunicationEditor.GatewayNetworkNode gateway = device.GatewayNode;
                    if(gateway != null)
                    {
                        IOnlineDevice onlineDev = SystemInstances.OnlineMgr.CreateOnlineDevice(gateway.Gateway.Name, device.DeviceDescription.Address);
                        IOnlineDevice9 onlineDevice9 = onlineDev as IOnlineDevice9;
                        if(onlineDevice9 != null)
                        {
                            PLCShellRequest shellReq = new PLCShellRequest();
                            System.Collections.Generic.List<PLCShellRequest.Data> cmdList = new System.Collections.Generic.List<PLCShellRequest.Data>()
                            {
                                new PLCShellRequest.Data("getipconfig")
                            };
                            // The prior connection state is recorded before connecting, so an
                            // existing user connection is left open afterwards.
                            wasConnected = onlineDev.IsConnected;
                            if(!onlineDev.IsConnected)
                            {
                                // Connection failures return before isRunning is set, so nothing
                                // is left to undo.
                                try
                                {
                                    onlineDev.Connect();
                                }
                                catch(DeviceConnectFailedException)
                                {
                                    SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_DeviceConnectionFailed"));
                                    return;
                                }
                                catch(DeviceNotConnectedException)
                                {
                                    SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_DeviceNotConnected"));
                                    return;
                                }
                            }

                            // The run starts here. The editor is disabled so the selection cannot
                            // change while the callbacks are pending.
                            isRunning = true;
                            reboot = false;
                            if(editor is Control)
                                (editor as Control).Enabled = false;
                            // If sending fails, no callback will arrive, so cleanup runs at once.
                            if(BeginShellRequest(shellReq, onlineDevice9, cmdList, GetData_Finished) != PLCShellError.NoError)
                                Finished(shellReq);
                        }
                    }
                }
            }
        }

        string ExtractData(string source, string key, int offset)
        {
            int index;

            if((index = source.IndexOf(key, offset)) >= 0)
            {
                index += key.Length;
                int endIndex;
                if((endIndex = source.IndexOf('\n', index)) > index)
                {
                    if(source.Substring(endIndex - 1, 1) == "\r")
                        endIndex--;
                    return source.Substring(index, endIndex - index);
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Runs when "getipconfig" completes. It reuses the same request object for the follow-up
        /// commands, so it detaches itself first.
        /// </summary>
        void GetData_Finished(object sender, PLCShellEventArgs e) 
        {
            PLCShellRequest shellRequest = (PLCShellRequest)sender;
            shellRequest.Finished -= GetData_Finished;
            if(e.Error == PLCShellError.NoError)
            {
                // Only the first command was sent, so its reply holds the whole configuration
                // text.
                string result = e.CmdDataList[0].Reply;

                // These searches start at 0, so they take the first occurrence of each key, which
                // is the current configuration.
                string hostName = this.ExtractData(result, "hostname=", 0);
                string ipAddress, subMask, gateway, dns;
                bool dhcp = ExtractData(result, "DHCP=", 0).Equals("activated");

                NetworkPropertiesForm dlg = new NetworkPropertiesForm();
                dlg.HostName = hostName;
                dlg.DHCP = dhcp;
                dlg.CurrentIPAddress = this.ExtractData(result, "IP=", 0);
                dlg.CurrentSubnetmask = this.ExtractData(result, "Subnetmask=", 0);
                dlg.CurrentGateway = this.ExtractData(result, "Gateway=", 0);
                dlg.CurrentDNSServer = this.ExtractData(result, "DNS-Server=", 0);

                // The second block of keys, after this header, holds the configuration that
                // applies after reboot. Those values are kept in locals so edits can be detected
                // after the dialog closes.
                int startIndex = result.IndexOf("IP config after reboot");
                dlg.IPAddress = ipAddress = this.ExtractData(result, "IP=", startIndex);
                dlg.Subnetmask = subMask = this.ExtractData(result, "Subnetmask=", startIndex);
                dlg.Gateway = gateway = this.ExtractData(result, "Gateway=", startIndex);
                dlg.DNSServer = dns = this.ExtractData(result, "DNS-Server=", startIndex);

                if(dlg.ShowDialog() == DialogResult.OK)
                {
                    System.Collections.Generic.List<PLCShellRequest.Data> cmdList = new System.Collections.Generic.List<PLCShellRequest.Data>();
                    if(dlg.HostName != hostName)
                        cmdList.Add(new PLCShellRequest.Data("sethostname", dlg.HostName));

                    // Changing any one of the four after-reboot values sends all four in a single
                    // "setipconfig" command, separated by spaces.
                    if(ipAddress != dlg.IPAddress || subMask != dlg.Subnetmask || gateway != dlg.Gateway || dns != dlg.DNSServer)
                    {
                        cmdList.Add(new PLCShellRequest.Data("setipconfig", dlg.IPAddress + " " + dlg.Subnetmask + " " + dlg.Gateway + " " + dlg.DNSServer));
                        // Inverting dhcp forces the check below to pass, so the dialog's DHCP mode
                        // is sent again after the addresses. For example, if the device read DHCP
                        // on, the dialog keeps it on, and the IP changed, then dhcp becomes false,
                        // it differs from true, and "dhcp" is appended.
                        dhcp = !dlg.DHCP;
                    }
                    if(dhcp != dlg.DHCP)
                        cmdList.Add(new PLCShellRequest.Data("setipconfig", dlg.DHCP ? "dhcp" : "nodhcp"));

                    // A reboot alone is sent immediately. If other commands are queued, it is
                    // deferred until they finish, so they are not cut off.
                    if(dlg.Reboot)
                    {
                        if(cmdList.Count == 0)
                            cmdList.Add(new PLCShellRequest.Data("reboot"));
                        else
                            reboot = true;
                    }

                    if(cmdList.Count > 0)
                    {
                        // On success, the run continues in SetData_Finished. Cancelling, making no
                        // changes, or a failed send all fall through to Finished.
                        if(BeginShellRequest(shellRequest, shellRequest.OnlineDevice, cmdList, SetData_Finished) == PLCShellError.NoError)
                            return;
                    }
                }
            }
            else
            {
                // ErrorCmdIndex is negative when no single command failed. The resource format
                // string receives the failing command name, or empty, as its first argument.
                string cmdStr = e.ErrorCmdIndex >= 0 ? e.CmdDataList[e.ErrorCmdIndex].ShellCmd : String.Empty;
                string errorMsgFormat = SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_" + Enum.GetName(typeof(PLCShellError), e.Error));
                SystemInstances.Engine.MessageService.Error(string.Format(errorMsgFormat, cmdStr));
            }

            Finished(shellRequest);
        }

        /// <summary>
        /// Runs after the set commands complete, and again after a deferred reboot, because that
        /// reboot uses the same handler.
        /// </summary>
        void SetData_Finished(object sender, PLCShellEventArgs e)
        {
            PLCShellRequest shellRequest = (PLCShellRequest)sender;
            shellRequest.Finished -= SetData_Finished;

            // The editor is looked up again because it may have been closed while the request ran.
            // In that case no rescan is done.
            _3S.CoDeSys.DeviceCommunicationEditor.IDeviceCommunicationEditor communicationEditor = Shared.Helper.GetActiveCommunicationEditor();
            Management.DeviceCommunicationEditor.CommunicationPage commPage = (communicationEditor != null ? new Zallevia.CoDeSys.Management.DeviceCommunicationEditor.CommunicationPage(communicationEditor) : null);

            if(e.Error == PLCShellError.NoError)
            {
                // The device is looked up again by address, so its new settings are shown.
                if(commPage != null)
                    commPage.ScanForDeviceByAddress();
            }
            else
            {
                string cmdStr = e.ErrorCmdIndex >= 0 ? e.CmdDataList[e.ErrorCmdIndex].ShellCmd : String.Empty;
                string errorMsgFormat = SystemInstances.Engine.ResourceManager.GetString(typeof(Zallevia.CoDeSys.Management.Properties.Resources), "PLCShellError_" + Enum.GetName(typeof(PLCShellError), e.Error));
                SystemInstances.Engine.MessageService.Error(string.Format(errorMsgFormat, cmdStr));
            }

            // The deferred reboot is sent even if the set commands failed. The flag is cleared
            // before sending, so the reboot's own completion reaches Finished.
            if(reboot)
            {
                System.Collections.Generic.List<PLCShellRequest.Data> cmdList = new System.Collections.Generic.List<PLCShellRequest.Data>();
                cmdList.Add(new PLCShellRequest.Data("reboot"));
                reboot = false;

                if(BeginShellRequest(shellRequest, shellRequest.OnlineDevice, cmdList, SetData_Finished) == PLCShellError.NoError)
                    return;
            }

            Finished(shellRequest);
        }

        /// <summary>
        /// Ends a run on every path. It disconnects only if this run connected, re-enables the
        /// editor, and allows a new run.
        /// </summary>
        void Finished(PLCShellRequest shellRequest)
        {
            if(!wasConnected)
                shellRequest.OnlineDevice.Disconnect();

            if(Shared.Helper.GetActiveCommunicationEditor() is Control)
                (Shared.Helper.GetActiveCommunicationEditor() as Control).Enabled = true;

            isRunning = false;
        }

        public bool IsVisible(bool bContextMenu)
        {
            // Shown only in the context menu, and only while a communication editor is active and
            // the command is enabled.
            return(bContextMenu && Shared.Helper.GetActiveCommunicationEditor() != null && Enabled);
        }

        /// <summary>
        /// Cached 32×32 copy of the "SetIP" image. A missing resource leaves the field null, and
        /// the lookup is retried on the next get.
        /// </summary>
        Icon largeIcon;
        public System.Drawing.Icon LargeIcon
        {
            get
            {
                if(largeIcon == null)
                {
                    System.Resources.ResourceManager rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                    Icon icon = rm.GetObject("SetIP") as Icon;
                    if(icon != null)
                        largeIcon = new Icon(icon, 32, 32);
                }
                return largeIcon;
            }
        }

        public string Name
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetString(typeof(CoDeSys.Management.Properties.Resources), "NetworkPropertiesName");
            }
        }

        public void RemovedFromUI()
        {
        }

        /// <summary>
        /// Cached 16×16 copy of the same "SetIP" image, with the same retry-on-missing behaviour.
        /// </summary>
        Icon smallIcon;
        public Icon SmallIcon
        {
            get
            {
                if(smallIcon == null)
                {
                    System.Resources.ResourceManager rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                    Icon icon = rm.GetObject("SetIP") as Icon;
                    if(icon != null)
                        smallIcon = new Icon(icon, 16, 16);
                }
                return smallIcon;
            }
        }

        public string ToolTipText
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetString(typeof(CoDeSys.Management.Properties.Resources), "NetworkPropertiesToolTipText");
            }
        }

        #endregion
    }
}
