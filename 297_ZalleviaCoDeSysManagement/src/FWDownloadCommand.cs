/*
 * Adds a toolbar-style command that starts a firmware download for the device selected in the
 * communication editor. When the command runs, it opens an online device through the selected
 * node's gateway and sends the PLC shell command "getipaddr". It does not wait for the answer.
 * When the request finishes, the handler turns the reply into an address string and gives it to a
 * new scan container, which performs the download. The enabled check and the execute path both
 * rebuild the same communication page wrapper around the active editor. Each accepts only a device
 * network node.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.Components;

using Zallevia.Common.Translation;
using Zallevia.Scan;
using Zallevia.Scan.GenericMulticast;

namespace Zallevia.CoDeSys.Management
{
    /// <summary>
    /// Registered with the host by type GUID and exposed through the standard command interface.
    /// Most members are fixed values or resource lookups.
    /// </summary>
    [TypeGuid("{DC95F865-5952-4089-8828-4C452C1A1AD2}")]
    public class FWDownloadCommand : IStandardCommand
    {
        #region IStandardCommand Members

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
                // Uses the same category GUID as the network properties command, so both commands
                // are grouped together.
                return new Guid("{40C4AB79-40C6-4b83-BA8E-94A81D2F4725}");
            }
        }

        public string Description
        {
            get
            {
                return SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "FWDownloadDescription");
            }
        }

        /// <summary>
        /// Recomputed on every query. The command is enabled only when all of these hold: a
        /// communication editor is active, its selected node is a device node, and the device
        /// description has the expected vendor name and a type name starting with "CECC".
        /// </summary>
        public bool Enabled
        {
            get
            {
                _3S.CoDeSys.DeviceCommunicationEditor.IDeviceCommunicationEditor editor = Shared.Helper.GetActiveCommunicationEditor();
                if(editor != null)
                {
                    Management.DeviceCommunicationEditor.CommunicationPage page = new Zallevia.CoDeSys.Management.DeviceCommunicationEditor.CommunicationPage(editor);
                    Management.DeviceCommunicationEditor.DeviceNetworkNode device = page.SelectedNetworkNode as Management.DeviceCommunicationEditor.DeviceNetworkNode;
                    if(device != null)
                    {
                        ITargetDescription2 desc = device.DeviceDescription;
                        return (desc != null && desc.VendorName == "Zallevia" && desc.TypeName.StartsWith("CECC"));
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Each step below stops silently if its object is missing: the editor, the device node,
        /// its gateway, or an online device that supports the shell interface.
        /// </summary>
        public void ExecuteBatch(string[] arguments)
        {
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
                            // The shell command is started asynchronously. The result only says
                            // whether the request could be sent, not what the reply was.
                            PLCShellError error = shellReq.BeginExecuteShellCmd(onlineDevice9, "getipaddr", null);
                            switch(error)
                            {
                                // The completion handler is attached only when the request was
                                // accepted, because only then will a reply arrive. Error values
                                // not listed here end the method without any message.
                                case PLCShellError.NoError:
                                    shellReq.Finished += shellRequest_Finished;
                                    return;
                                case PLCShellError.DeviceConnectionFailed:
                                    SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_DeviceConnectionFailed"));
                                    return;
                                case PLCShellError.DeviceNotConnected:
                                    SystemInstances.Engine.MessageService.Error(SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "PLCShellError_DeviceNotConnected"));
                                    return;
                                case PLCShellError.RequestPending:
                                    SystemInstances.Engine.MessageService.Error("PLC-Shell request Pending !!");
                                    return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the "getipaddr" request completes. The handler detaches itself first, so a
        /// later reuse of the same request object does not trigger it again.
        /// </summary>
        void shellRequest_Finished(object sender, PLCShellEventArgs e)
        {
            ((PLCShellRequest)sender).Finished -= shellRequest_Finished;
            if(e.Error == PLCShellError.NoError)
            {
                // Only the first command's reply is used. Line breaks are removed and the text is
                // upper-cased, so a reply such as "abc\r\n" becomes "ABC" before it is passed on.
                string result = e.CmdDataList[0].Reply.Replace("\r", "").Replace("\n", "").ToUpperInvariant();

                ScanHandler scanHandler = new ScanHandler();
                ScanHandlerContainer scanContainer = new ScanHandlerContainer(true, false);
                // The scan UI's language follows the IDE's UI culture, for example "de" becomes
                // "DE". If the translation table does not know that language, it falls back to its
                // default language.
                try
                {
                    ((TranslationTable)scanContainer.ServiceProvider.TransTable).SetLanguage(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant());
                }
                catch(TransException)
                {
                    ((TranslationTable)scanContainer.ServiceProvider.TransTable).SetLanguage(((TranslationTable)scanContainer.ServiceProvider.TransTable).DefaultLanguageName);
                }
                scanContainer.AddControl(scanHandler);
                // The scan container looks for late-bound parts in the application's startup
                // folder.
                scanContainer.LateBindingPath = Application.StartupPath;
                // The scan shows its firmware download through its view factory, as the other hosts of the scan set it.
                if (Zallevia.Scan.Interfaces.SystemInstances.ViewFactory == null)
                    Zallevia.Scan.Interfaces.SystemInstances.ViewFactory = new Zallevia.Scan.ModelView.GenericViewFactory(typeof(Zallevia.Scan.Forms.View.ViewBase).Assembly);

                // Any failure in the download is shown to the user as its message text and is not
                // rethrown into the host's event handler.
                try
                {
                    scanContainer.DownloadFirmware(result, false);
                }
                catch(Exception ex)
                {
                    SystemInstances.Engine.MessageService.Error(ex.Message);
                }
            }
            else
            {
                // A failed shell request is reported by the raw enum name, for example
                // "DeviceNotConnected", not through a resource string.
                SystemInstances.Engine.MessageService.Error(Enum.GetName(typeof(PLCShellError), e.Error));
            }
        }

        /// <summary>
        /// Reports the command as not visible in both the menu and the context-menu case.
        /// </summary>
        public bool IsVisible(bool bContextMenu)
        {
            return false;
        }

        /// <summary>
        /// Cached 32×32 copy of the "fwdownload" image. If the resource is missing, the field stays
        /// null and the lookup is tried again on the next get.
        /// </summary>
        Icon largeIcon;
        public System.Drawing.Icon LargeIcon
        {
            get
            {
                if(largeIcon == null)
                {
                    System.Resources.ResourceManager rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                    Icon icon = rm.GetObject("fwdownload") as Icon;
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
                return SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "FWDownloadName");
            }
        }

        public void RemovedFromUI()
        {
        }

        /// <summary>
        /// Cached 16×16 copy of the same "fwdownload" image, with the same retry-on-missing
        /// behaviour as the large icon.
        /// </summary>
        Icon smallIcon;
        public Icon SmallIcon
        {
            get
            {
                if(smallIcon == null)
                {
                    System.Resources.ResourceManager rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                    Icon icon = rm.GetObject("fwdownload") as Icon;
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
                return SystemInstances.Engine.ResourceManager.GetString(typeof(Properties.Resources), "FWDownloadToolTipText");
            }
        }

        #endregion
    }
}
