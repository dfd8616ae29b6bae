// The drive plug-ins open these dialogs.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs
{
    /// <summary>
    /// Asks what to do when the device's data and the plug-in's data differ before a synchronisation: the difference
    /// (description, the device's and the project's value), the question, and the buttons of the actions allowed.
    /// </summary>
    public class DeviceDataSyncDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        /// <summary>What the user chose.</summary>
        public enum DialogAction
        {
            OK,
            Cancel,
            DoNothing,
            Upload,
            Download,
            Sync,
            /// <summary>Make the device's data valid again (the project's data goes to the device).</summary>
            SynchronizeDevice
        }

        private readonly System.Windows.Forms.Label labelDescription = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 40 };
        private readonly System.Windows.Forms.Label labelDevice = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 24 };
        private readonly System.Windows.Forms.Label labelProject = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 24 };
        private readonly System.Windows.Forms.Label labelMessage = new System.Windows.Forms.Label { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button buttonUpload = new System.Windows.Forms.Button { Text = "Upload", Width = 90 };
        private readonly System.Windows.Forms.Button buttonDownload = new System.Windows.Forms.Button { Text = "Download", Width = 90 };
        private readonly System.Windows.Forms.Button buttonSync = new System.Windows.Forms.Button { Text = "Synchronize", Width = 90 };
        private readonly System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button { Text = "Cancel", Width = 90 };
        private DialogAction action = DialogAction.Cancel;

        public DeviceDataSyncDialog()
        {
            Size = new Size(480, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            DataDescriptionTranslate = true;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { buttonCancel, buttonSync, buttonDownload, buttonUpload });
            Controls.Add(labelMessage);
            Controls.Add(labelProject);
            Controls.Add(labelDevice);
            Controls.Add(labelDescription);
            Controls.Add(bar);
            buttonUpload.Click += (sender, e) => Choose(DialogAction.Upload);
            buttonDownload.Click += (sender, e) => Choose(DialogAction.Download);
            buttonSync.Click += (sender, e) => Choose(DialogAction.Sync);
            buttonCancel.Click += (sender, e) => Choose(DialogAction.Cancel);
        }

        /// <summary>The translation key (or, with DataDescriptionTranslate false, the text) of the difference.</summary>
        public string DataDescription { get; set; }

        public bool DataDescriptionTranslate { get; set; }

        /// <summary>The device's value.</summary>
        public string DeviceData { get; set; }

        /// <summary>The project's value.</summary>
        public string ProjectData { get; set; }

        /// <summary>The translation key of the question.</summary>
        public string SyncMessage { get; set; }

        public bool UploadEnabled { get; set; }
        public bool DownloadEnabled { get; set; }
        public bool SyncEnabled { get; set; }

        /// <summary>Shows the dialog and returns the action chosen (Cancel when it is closed otherwise).</summary>
        public new DialogAction ShowDialog(IWin32Window owner)
        {
            labelDescription.Text = DataDescriptionTranslate ? Translate(DataDescription) : DataDescription;
            labelDevice.Text = DeviceData;
            labelProject.Text = ProjectData;
            labelMessage.Text = Translate(SyncMessage);
            buttonUpload.Enabled = UploadEnabled;
            buttonDownload.Enabled = DownloadEnabled;
            buttonSync.Enabled = SyncEnabled;
            action = DialogAction.Cancel;
            EventHandler<DeviceDataSyncShowingEventArgs> showing = Showing;
            if (showing != null)
            {
                var e = new DeviceDataSyncShowingEventArgs(this);
                showing(this, e);
                if (e.Action.HasValue) return e.Action.Value;
            }
            base.ShowDialog(owner);
            return action;
        }

        /// <summary>
        /// Raised before the dialog is shown (its texts and the choices it offers set). A handler that sets the action
        /// answers it without a window: a host that runs unattended, or a test.
        /// </summary>
        public static event EventHandler<DeviceDataSyncShowingEventArgs> Showing;

        private void Choose(DialogAction chosen)
        {
            action = chosen;
            DialogResult = chosen == DialogAction.Cancel ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        private string Translate(string key)
        {
            return ServiceProvider != null && key != null ? ServiceProvider.TransTable.Translate(key) : key;
        }
    }
    /// <summary>The device sync dialog about to be shown; setting Action answers it.</summary>
    public class DeviceDataSyncShowingEventArgs : EventArgs
    {
        public DeviceDataSyncShowingEventArgs(DeviceDataSyncDialog dialog)
        {
            Dialog = dialog;
        }

        /// <summary>The dialog: what it says (DataDescription, DeviceData, ProjectData) and which choices it offers.</summary>
        public DeviceDataSyncDialog Dialog { get; private set; }

        public DeviceDataSyncDialog.DialogAction? Action { get; set; }
    }

    /// <summary>
    /// The communication settings dialog: one tab per interface's settings control; OK keeps the settings of the tab
    /// shown (ActiveSettingsControl).
    /// </summary>
    public class ComPortSelectionDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces.ICommunicationSettingsControl[] settingsControls =
            new Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces.ICommunicationSettingsControl[0];

        public ComPortSelectionDialog()
        {
            Text = "Interface settings";
            Size = new Size(420, 220);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces.ICommunicationSettingsControl[] SettingsControls
        {
            get { return settingsControls; }
            set
            {
                settingsControls = value ?? new Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces.ICommunicationSettingsControl[0];
                tabs.TabPages.Clear();
                foreach (var settingsControl in settingsControls)
                {
                    var control = (Control)settingsControl;
                    var page = new TabPage(control.Text);
                    control.Dock = DockStyle.Fill;
                    page.Controls.Add(control);
                    tabs.TabPages.Add(page);
                }
            }
        }

        /// <summary>The settings control of the tab shown.</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces.ICommunicationSettingsControl ActiveSettingsControl
        {
            get
            {
                int index = tabs.SelectedIndex;
                return index >= 0 && index < settingsControls.Length ? settingsControls[index] : null;
            }
            set
            {
                int index = Array.IndexOf(settingsControls, value);
                if (index >= 0) tabs.SelectedIndex = index;
            }
        }
    }

    /// <summary>
    /// The device's network settings: DHCP server, DHCP client or a constant address with subnet mask and gateway. The
    /// buttons fill in the device's current or the default configuration (through the delegates given).
    /// </summary>
    public class IpConfigurationDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        private readonly RadioButton radioServer = new RadioButton { Text = "DHCP server", Location = new Point(12, 10), AutoSize = true };
        private readonly RadioButton radioClient = new RadioButton { Text = "DHCP client", Location = new Point(12, 34), AutoSize = true };
        private readonly RadioButton radioConstant = new RadioButton { Text = "Constant IP address", Location = new Point(12, 58), AutoSize = true };
        private readonly TextBox textAddress = new TextBox { Location = new Point(150, 86), Width = 130 };
        private readonly TextBox textSubnet = new TextBox { Location = new Point(150, 112), Width = 130 };
        private readonly TextBox textGateway = new TextBox { Location = new Point(150, 138), Width = 130 };
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration ipConfiguration = new Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration();

        public delegate Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration IpConfigurationProvider();

        public IpConfigurationDialog()
        {
            Text = "Network settings";
            Size = new Size(320, 260);
            Controls.Add(radioServer);
            Controls.Add(radioClient);
            Controls.Add(radioConstant);
            Controls.Add(new System.Windows.Forms.Label { Text = "IP address", Location = new Point(30, 89), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Subnet mask", Location = new Point(30, 115), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Default gateway", Location = new Point(30, 141), AutoSize = true });
            Controls.Add(textAddress);
            Controls.Add(textSubnet);
            Controls.Add(textGateway);
            var current = new System.Windows.Forms.Button { Text = "Current", Location = new Point(12, 180) };
            var defaults = new System.Windows.Forms.Button { Text = "Default", Location = new Point(90, 180) };
            var ok = new System.Windows.Forms.Button { Text = "OK", Location = new Point(168, 180), DialogResult = DialogResult.OK };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", Location = new Point(234, 180), Width = 60, DialogResult = DialogResult.Cancel };
            current.Click += (sender, e) => { if (GetCurrentIpConfiguration != null) IpConfiguration = GetCurrentIpConfiguration(); };
            defaults.Click += (sender, e) => { if (GetDefaultIpConfiguration != null) IpConfiguration = GetDefaultIpConfiguration(); };
            ok.Click += (sender, e) => TakeInput();
            radioConstant.CheckedChanged += (sender, e) => textAddress.Enabled = textSubnet.Enabled = textGateway.Enabled = radioConstant.Checked;
            Controls.Add(current);
            Controls.Add(defaults);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Whether the DHCP server mode is offered.</summary>
        public bool DHCPServerOptionVisible
        {
            get { return radioServer.Visible; }
            set { radioServer.Visible = value; }
        }

        public IpConfigurationProvider GetCurrentIpConfiguration { get; set; }

        public IpConfigurationProvider GetDefaultIpConfiguration { get; set; }

        /// <summary>The configuration shown; after OK, the one entered.</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration IpConfiguration
        {
            get { return ipConfiguration; }
            set
            {
                ipConfiguration = value ?? new Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration();
                radioServer.Checked = ipConfiguration.IpMode == Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.DHCPServer;
                radioClient.Checked = ipConfiguration.IpMode == Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.DHCPClient;
                radioConstant.Checked = ipConfiguration.IpMode == Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.ConstantIP;
                textAddress.Text = Format(ipConfiguration.IpAddess);
                textSubnet.Text = Format(ipConfiguration.SubnetMask);
                textGateway.Text = Format(ipConfiguration.DefaultGateway);
            }
        }

        private void TakeInput()
        {
            var entered = new Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration
            {
                IpMode = radioServer.Checked ? Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.DHCPServer
                    : radioClient.Checked ? Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.DHCPClient
                    : Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes.IpConfiguration.IpModes.ConstantIP,
                IpAddess = Parse(textAddress.Text, ipConfiguration.IpAddess),
                SubnetMask = Parse(textSubnet.Text, ipConfiguration.SubnetMask),
                DefaultGateway = Parse(textGateway.Text, ipConfiguration.DefaultGateway),
            };
            ipConfiguration = entered;
        }

        private static string Format(uint value)
        {
            return string.Format("{0}.{1}.{2}.{3}", value >> 24, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }

        private static uint Parse(string text, uint fallback)
        {
            System.Net.IPAddress address;
            if (!System.Net.IPAddress.TryParse(text, out address)) return fallback;
            byte[] b = address.GetAddressBytes();
            return b.Length != 4 ? fallback : ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
