using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Base of the protocols' network properties forms: keeps the device's name, address and mask from the opening of
    /// the form to put them back, checks the entered settings (OnCheckArgs) and reports the user's choice through
    /// DialogResultHandler; the controller writes the settings and calls OnCommandCompleted.
    /// </summary>
    public class NetworkProperties : Form, INetworkPropertiesDialog
    {
        private readonly string oldDeviceName;
        private readonly string oldAddress;
        private readonly string oldSubnetmask;

        public NetworkProperties(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
        {
            ScanInformationVar = scanInformationVar;
            ServiceProvider = serviceProvider;
            oldDeviceName = scanInformationVar.DeviceName;
            oldAddress = scanInformationVar.Address;
            oldSubnetmask = scanInformationVar.Subnetmask;
        }

        public event DialogViewResultDelegate DialogResultHandler;

        public event EventHandler CheckArgsHandler;

        public ScanInformationVar ScanInformationVar { get; private set; }

        protected IEditorServiceProvider ServiceProvider { get; private set; }

        int INetworkPropertiesDialog.StartPosition
        {
            get { return (int)StartPosition; }
            set { StartPosition = (FormStartPosition)value; }
        }

        int INetworkPropertiesDialog.ShowDialog(object owner)
        {
            return (int)ShowDialog(owner as IWin32Window);
        }

        /// <summary>
        /// The command that wrote the settings has ended; the form closes on success.
        /// </summary>
        public void OnCommandCompleted(bool commandSuccess)
        {
            Enabled = true;
            if (commandSuccess)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Puts back the name, address and mask the device had when the form opened.
        /// </summary>
        protected void GetOldValues()
        {
            ScanInformationVar.DeviceName = oldDeviceName;
            ScanInformationVar.Address = oldAddress;
            ScanInformationVar.Subnetmask = oldSubnetmask;
        }

        /// <summary>
        /// Checks address, mask and host name as the network properties manager does; the results go into the arguments,
        /// which CheckArgsHandler then sees.
        /// </summary>
        protected void OnCheckArgs(NetworkPropertiesValidationArgs args)
        {
            string message;
            args.IsAddressValid = Scan.NetworkPropertiesManager.IsIPAddressValid(args.IPAddress, args.SubnetMask, ServiceProvider, out message);
            args.ResultAdrMessage = message;
            args.IsHostnameValid = Scan.NetworkPropertiesManager.IsHostNameValid(args.HostName, ScanInformationVar, ServiceProvider, out message);
            args.ResultHostMessage = message;
            CheckArgsHandler?.Invoke(this, args);
        }

        protected void OnDialogResultHandler(DialogResult dialogResult)
        {
            DialogResultHandler?.Invoke((DialogViewResult)dialogResult);
        }

        protected void ButtonCancelClick(object sender, EventArgs e)
        {
            GetOldValues();
            OnDialogResultHandler(DialogResult.Cancel);
        }
    }
}
