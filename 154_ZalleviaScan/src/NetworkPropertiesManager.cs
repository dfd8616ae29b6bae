using System;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Utils;

namespace Zallevia.Scan
{
    /// <summary>
    /// Model of a network properties dialog: opens the protocol's view (by name through SystemInstances.ViewFactory),
    /// checks the entered address, mask and host name, and reports the result through DialogViewResultHandler.
    /// The protocols decide in OnOKButtonPressed what OK means for their device.
    /// </summary>
    public abstract class NetworkPropertiesManager : INetworkPropertiesManager, INetworkPropertiesModel, IDisposable
    {
        private string oldDeviceName;
        private string oldAddress;
        private string oldSubnetmask;
        private string text;

        protected NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider, string viewName)
        {
            ScanInformationVar = scanInformationVar;
            ServiceProvider = serviceProvider;
            StoreOldValues();
            View = (INetworkPropertiesView)SystemInstances.ViewFactory.Create(viewName, this);
            View.ServiceProvider = serviceProvider;
            View.ButtonClicked += ViewOnButtonClicked;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public INetworkPropertiesView View { get; private set; }

        IView IModel.View
        {
            get { return View; }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("Text"));
            }
        }

        public ScanInformationVar ScanInformationVar { get; private set; }

        protected IEditorServiceProvider ServiceProvider { get; private set; }

        public INetworkPropertiesModel Model
        {
            get { return this; }
        }

        public DialogViewResultDelegate DialogViewResultHandler { get; set; }

        public bool EnableStandardGatewaySettings
        {
            get { return View.EnableStandardGatewaySettings; }
            set { View.EnableStandardGatewaySettings = value; }
        }

        public bool EnableDNSServerSettings
        {
            get { return View.EnableDNSServerSettings; }
            set { View.EnableDNSServerSettings = value; }
        }

        public DialogStartPosition StartPosition
        {
            get { return View.StartPosition; }
            set { View.StartPosition = value; }
        }

        public DialogViewResult ShowDialog(object owner)
        {
            StoreOldValues();
            return View.ShowDialog(owner);
        }

        public void Close()
        {
            View.Close();
        }

        public void Dispose()
        {
            View.ButtonClicked -= ViewOnButtonClicked;
            View.Dispose();
        }

        /// <summary>
        /// The command that wrote the settings has ended; the view closes on success.
        /// </summary>
        public void OnCommandCompleted(bool commandSuccess)
        {
            View.Enabled = true;
            View.CommandCompleted(commandSuccess);
        }

        /// <summary>
        /// OK was pressed: checks and takes the settings; false keeps the dialog open.
        /// </summary>
        protected virtual bool OnOKButtonPressed()
        {
            OnDialogResult(DialogViewResult.OK);
            return true;
        }

        protected void OnDialogResult(DialogViewResult dialogResult)
        {
            DialogViewResultDelegate handler = DialogViewResultHandler;
            if (handler != null)
                handler(dialogResult);
        }

        /// <summary>
        /// Puts back the name, address and mask the device had when the dialog opened.
        /// </summary>
        protected void GetOldValues()
        {
            ScanInformationVar.DeviceName = oldDeviceName;
            ScanInformationVar.Address = oldAddress;
            ScanInformationVar.Subnetmask = oldSubnetmask;
        }

        /// <summary>
        /// Checks address, mask and host name; the results and messages are written into the arguments.
        /// </summary>
        protected void Validate(NetworkPropertiesValidationArgs args)
        {
            Func<string, string> translate = s => ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(s) : s;
            args.IsAddressValid = AddressValidation.IsValidIPAddress(args.IPAddress) &&
                                  (string.IsNullOrEmpty(args.SubnetMask) || AddressValidation.IsValidSubnetMask(args.SubnetMask));
            args.ResultAdrMessage = args.IsAddressValid ? string.Empty : translate("The IP address or subnet mask is not valid.");
            args.IsHostnameValid = string.IsNullOrEmpty(args.HostName) || AddressValidation.IsValidHostName(args.HostName);
            args.ResultHostMessage = args.IsHostnameValid ? string.Empty : translate("The device name is not a valid host name.");
        }

        /// <summary>
        /// The address/mask check of Validate for callers without a dialog (command line); message is empty when valid.
        /// </summary>
        public static bool IsIPAddressValid(string ipAddress, string subnetMask, IEditorServiceProvider serviceProvider, out string message)
        {
            bool valid = AddressValidation.IsValidIPAddress(ipAddress) &&
                         (string.IsNullOrEmpty(subnetMask) || AddressValidation.IsValidSubnetMask(subnetMask));
            message = valid ? string.Empty : Translate(serviceProvider, "The IP address or subnet mask is not valid.");
            return valid;
        }

        /// <summary>
        /// The host name check of Validate for callers without a dialog (command line); message is empty when valid.
        /// </summary>
        public static bool IsHostNameValid(string hostName, ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider, out string message)
        {
            bool valid = string.IsNullOrEmpty(hostName) || AddressValidation.IsValidHostName(hostName);
            message = valid ? string.Empty : Translate(serviceProvider, "The device name is not a valid host name.");
            return valid;
        }

        private static string Translate(IEditorServiceProvider serviceProvider, string text)
        {
            return serviceProvider != null && serviceProvider.TransTable != null ? serviceProvider.TransTable.Translate(text) : text;
        }

        private void StoreOldValues()
        {
            oldDeviceName = ScanInformationVar.DeviceName;
            oldAddress = ScanInformationVar.Address;
            oldSubnetmask = ScanInformationVar.Subnetmask;
        }

        private void ViewOnButtonClicked(object sender, DialogViewButtonEventArgs e)
        {
            if (e.Button == DialogViewButton.OK)
                e.ActionCanceled = !OnOKButtonPressed();
            else if (e.Button == DialogViewButton.Cancel)
            {
                GetOldValues();
                OnDialogResult(DialogViewResult.Cancel);
            }
        }
    }
}
