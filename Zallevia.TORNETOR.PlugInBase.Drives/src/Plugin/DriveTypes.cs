// Written for this build from their callers (the drive plug-ins of tornetor_a/b/c use these in the signatures they
// override and in their messages): the first commit holds no declaration. DeviceError lists the errors the plug-ins map
// their device error codes to (the names they use).
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>Whether a synchronisation may go on.</summary>
    public enum SyncAccessResult
    {
        Unrestricted,
        Cancel
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>State of a failed communication call.</summary>
    public enum CommStatus
    {
        Error,
        TimeOut,
        CommunicationError,
        CommunicationTimeout
    }

    /// <summary>A communication call failed; its error description.</summary>
    public class CallErrorEventArgs : EventArgs
    {
        public CallErrorEventArgs(Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
        {
            Error = error;
        }

        public Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription Error { get; private set; }
    }

    /// <summary>An error or warning of a drive, named by the translation key of its text (the plug-ins declare theirs).</summary>
    public class DeviceError
    {
        public DeviceError(string translationKey)
        {
            TranslationKey = translationKey;
        }

        public string TranslationKey { get; private set; }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>The interface (port) reported an error.</summary>
    public class InterfaceErrorEventArgs : EventArgs
    {
        public InterfaceErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>The formatted history of communication calls.</summary>
    public class HistoryLogList : System.Collections.Generic.List<string>
    {
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Password
{
    /// <summary>The password algorithm of a device (its implementers: the plug-ins' password algorithms).</summary>
    public interface IPassword
    {
        bool IsPasswordProtected();

        bool VerifyPassword(string passwordToCheck);

        bool ApplyNewPassword(string newPassword);

        bool ChangePassword(string oldPassword, string newPassword);
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces
{
    /// <summary>A page of the communication settings dialog (one interface: Ethernet, serial, ...).</summary>
    public interface ICommunicationSettingsControl
    {
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    using System.Drawing;
    using System.Net;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;

    /// <summary>
    /// The Ethernet interface settings of the communication settings dialog: the device's address (most significant
    /// octet first) and port; the scan button asks the plug-in to look for devices on the network.
    /// </summary>
    public class EthernetInterfaceSettingsControl : UserControl, ICommunicationSettingsControl
    {
        /// <summary>The user asked to scan the network for devices; the handler sets the address found.</summary>
        public class ScanEthernetEventArgs : EventArgs
        {
            public IPAddress IpAddress { get; set; }
        }

        private readonly TextBox textBoxIp = new TextBox { Location = new Point(90, 10), Width = 140 };
        private readonly TextBox textBoxPort = new TextBox { Location = new Point(90, 40), Width = 70 };
        private readonly Button buttonScan = new Button { Text = "Scan...", Location = new Point(240, 8), AutoSize = true, Visible = false };

        public EthernetInterfaceSettingsControl()
        {
            Text = "Ethernet";
            Size = new Size(340, 80);
            Controls.Add(new Label { Text = "IP address", Location = new Point(8, 13), AutoSize = true });
            Controls.Add(new Label { Text = "Port", Location = new Point(8, 43), AutoSize = true });
            Controls.Add(textBoxIp);
            Controls.Add(textBoxPort);
            Controls.Add(buttonScan);
            IPVariable = new UIntVar("IP");
            PortVariable = new IntVar("Port");
            IPVariable.ValueChanged += (sender, e) => textBoxIp.Text = ToAddress(IPVariable.Value).ToString();
            PortVariable.ValueChanged += (sender, e) => textBoxPort.Text = PortVariable.Value.ToString();
            textBoxIp.Validated += (sender, e) =>
            {
                IPAddress address;
                if (IPAddress.TryParse(textBoxIp.Text, out address)) IPVariable.Value = FromAddress(address);
            };
            textBoxPort.Validated += (sender, e) =>
            {
                int port;
                if (int.TryParse(textBoxPort.Text, out port)) PortVariable.Value = port;
            };
            buttonScan.Click += (sender, e) => Scan();
        }

        /// <summary>The address, most significant octet first (192.168.0.1 is 0xC0A80001).</summary>
        public UIntVar IPVariable { get; private set; }

        public IntVar PortVariable { get; private set; }

        /// <summary>Whether the scan button is offered.</summary>
        public bool ScanSupported
        {
            get { return buttonScan.Visible; }
            set { buttonScan.Visible = value; }
        }

        public event EventHandler<ScanEthernetEventArgs> ScanEthernet;

        /// <summary>Asks for a scan; an address the handler found becomes the setting.</summary>
        public void Scan()
        {
            var handler = ScanEthernet;
            if (handler == null) return;
            var e = new ScanEthernetEventArgs();
            handler(FindForm() ?? (IWin32Window)this, e);
            if (e.IpAddress != null) IPVariable.Value = FromAddress(e.IpAddress);
        }

        private static IPAddress ToAddress(uint value)
        {
            return new IPAddress(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        private static uint FromAddress(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
