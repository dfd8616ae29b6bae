/*
 * Runs a network settings dialog that shows a device's current address details and lets the user
 * choose how its IP address is obtained. The dialog reads the model's scan information in OnLoad,
 * binds the static-address text boxes to its entries and fills the read-only labels. The three
 * radio buttons and the IPConfigStatus property keep the choice in sync in both directions: the
 * property checks one button and writes AddressType back to the model. The OK and Cancel clicks go
 * to the inherited OnButtonClicked.
 */
using System;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.NFSNetscan;

namespace Zallevia.Scan.Forms.NFSNetscan
{
    public partial class NetworkPropertiesDialog : global::Zallevia.Scan.Forms.NetworkPropertiesDialog
    {
        public NetworkPropertiesDialog(IModel model) : base(model)
        {
            InitializeComponent();

            // Hands the designer-created buttons to the fields inherited from the base dialog, so
            // InitializeComponent must run first.
            _okButton = this.buttonOK;
            _cancelButton = this.buttonCancel;
        }

        /// <summary>
        /// Turns the three static labels and text boxes on or off together, so the static address
        /// fields can only be edited while Static is selected.
        /// </summary>
        private void StaticNetworkSettings(bool staticSettings)
        {
            labelGatewayStatic.Enabled = staticSettings;
            labelIPAddressStatic.Enabled = staticSettings;
            labelSubnetmaskStatic.Enabled = staticSettings;

            textboxGatewayStatic.Enabled = staticSettings;
            textboxIPAddressStatic.Enabled = staticSettings;
            textboxNetmaskStatic.Enabled = staticSettings;
        }

        /// <summary>
        /// Casts on every read, so a scan information object of another type throws
        /// InvalidCastException here.
        /// </summary>
        private NetInformationVar ScanInfoVar => (NetInformationVar)Model.ScanInformationVar;

        protected override void OnLoad(EventArgs e)
        {
            // Runs before the CheckedChanged handlers are attached, so checking the starting radio
            // button here does not call back into the handler.
            IPConfigStatus = Model.ScanInformationVar.AddressType;

            //updating the static panel
            textboxIPAddressStatic.ValueVarLink = Model.ScanInformationVar["StaticIpAddress"];
            textboxNetmaskStatic.ValueVarLink = Model.ScanInformationVar["StaticSubnetmask"];
            textboxGatewayStatic.ValueVarLink = Model.ScanInformationVar["StaticGateway"];

            labelCurrentIP.Text = ScanInfoVar.Address;
            labelCurrentSubnetmask.Text = ScanInfoVar.Subnetmask;
            labelCurrentGateway.Text = ScanInfoVar.Gateway;
            labelCurrentDevicename.Text = ScanInfoVar.DeviceName;

            radiobuttonStatic.CheckedChanged += RadiobuttonStaticCheckedChanged;
            radiobuttonDynamic.CheckedChanged += RadiobuttonStaticCheckedChanged;
            radioButtonDhcpServer.CheckedChanged += RadiobuttonStaticCheckedChanged;

            // Set here rather than in the designer so the title comes from the translation table.
            Text = ServiceProvider.TransTable.Translate("NetworkProperties");

            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches handlers only when disposing is true, before the component container is
                // disposed.
                buttonOK.Click -= new EventHandler(this.buttonOK_Click);
                radiobuttonStatic.CheckedChanged -= new EventHandler(this.RadiobuttonStaticCheckedChanged);

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OnButtonClicked(sender, DialogViewButton.OK);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            OnButtonClicked(sender, DialogViewButton.Cancel);
        }

        /// <summary>
        /// Shared by all three radio buttons. The checks run in the order Dynamic, Static,
        /// DhcpServer, so if more than one reads as checked, the later assignment wins. If none is
        /// checked, nothing is written.
        /// </summary>
        private void RadiobuttonStaticCheckedChanged(object sender, EventArgs e)
        {
            if (radiobuttonDynamic.Checked)
                IPConfigStatus = IPUtils.IPAddressConfig.Dynamic;

            if (radiobuttonStatic.Checked)
                IPConfigStatus = IPUtils.IPAddressConfig.Static;

            if (radioButtonDhcpServer.Checked)
                IPConfigStatus = IPUtils.IPAddressConfig.DhcpServer;
        }

        private IPUtils.IPAddressConfig IPConfigStatus
        {
            // Checks DhcpServer first, then Dynamic. Static is the fallback, so it is returned
            // even when no button is checked.
            get
            {
                if (radioButtonDhcpServer.Checked)
                    return IPUtils.IPAddressConfig.DhcpServer;

                if (radiobuttonDynamic.Checked)
                    return IPUtils.IPAddressConfig.Dynamic;

                return IPUtils.IPAddressConfig.Static;
            }
            set
            {
                switch (value)
                {
                    case IPUtils.IPAddressConfig.DhcpServer:
                        StaticNetworkSettings(false);

                        radioButtonDhcpServer.Checked = true;
                        radiobuttonDynamic.Checked = false;
                        radiobuttonStatic.Checked = false;
                        break;

                    case IPUtils.IPAddressConfig.Dynamic:
                        StaticNetworkSettings(false);

                        radioButtonDhcpServer.Checked = false;
                        radiobuttonDynamic.Checked = true;
                        radiobuttonStatic.Checked = false;
                        break;

                    case IPUtils.IPAddressConfig.Static:
                        StaticNetworkSettings(true);

                        radioButtonDhcpServer.Checked = false;
                        radiobuttonDynamic.Checked = false;
                        radiobuttonStatic.Checked = true;
                        break;

                    default:
                        // Thrown before the model write below, so an unknown value leaves
                        // AddressType unchanged.
                        throw new Exception("The value has the wrong type!");
                }

                // Written last, after exactly one radio button has been checked to match value.
                Model.ScanInformationVar.AddressType = value;
            }
        }
    }
}
