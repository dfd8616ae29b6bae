/*
 * A dialog that edits a device's name and IP settings, held in the model's scan information var.
 * OnLoad copies the stored name, IP, gateway and subnet into the text boxes and the current values
 * into the labels. IPConfigStatus keeps three things in step: the two radio buttons, the enabled
 * state of the static fields and the model's AddressType. OK writes every field back before
 * reporting the button, while Cancel only reports it.
 */
using System;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;
using Zallevia.Common.Translation;
using Zallevia.Scan.TaltetoMulticast;
using Zallevia.Scan.Net.Utils;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.Forms.TaltetoMulticast
{
	public partial class NetworkPropertiesDialog : Zallevia.Scan.Forms.NetworkPropertiesDialog
	{
		public NetworkPropertiesDialog(IModel model)
			: base(model)
		{
			// The controls must exist before their references are handed to the base dialog's
			// _okButton and _cancelButton fields.
			InitializeComponent();

			// initialize buttons (from base dialog)
			_okButton = buttonOK;
			_cancelButton = buttonCancel;
		}

		private TaltetoInformationVar ScanInfoVar
		{
			// Model.ScanInformationVar is read again on each use, and the cast throws
			// InvalidCastException if the model holds another type.
			get { return (TaltetoInformationVar)Model.ScanInformationVar; }
		}

		protected override void OnLoad(EventArgs e)
		{
			Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, ServiceProvider);
			// This sets the radio buttons and the enabled state of the static fields before
			// CheckedChanged is attached, so loading does not go through the handler.
			IPConfigStatus = ScanInfoVar.AddressType;

			textboxDeviceName.Text = ScanInfoVar.IPConfiguration.Name;
			textboxIPAddressStatic.Text = ScanInfoVar.IPConfiguration.IP;
			textboxGatewayStatic.Text = ScanInfoVar.IPConfiguration.Gateway;
			textboxNetmaskStatic.Text = ScanInfoVar.IPConfiguration.Subnet;
			labelCurrentIP.Text = ScanInfoVar.Address;
			// IPConfigStatus is read back from the radio button just set, so in DHCP mode the
			// gateway and subnet labels show "unknown".
			labelCurrentGateway.Text=IPConfigStatus == IPUtils.IPAddressConfig.Dhcp ? "unknown" : ScanInfoVar.IPConfiguration.Gateway;
			labelCurrentSubnetmask.Text = IPConfigStatus == IPUtils.IPAddressConfig.Dhcp ? "unknown" : ScanInfoVar.IPConfiguration.Subnet;

			radiobuttonDynamic.CheckedChanged += CheckedChanged;
			// set window title
			Text = ServiceProvider.TransTable.Translate("NetworkProperties");

			base.OnLoad(e);
		}

		#region static network settings

		/// <summary>
		/// Set static network settings enabled
		/// </summary>
		/// <param name="staticSettings"></param>
		private void StaticNetworkSettings(bool staticSettings)
		{
			// enable static network settings
			labelGatewayStatic.Enabled = staticSettings;
			labelIPAddressStatic.Enabled = staticSettings;
			labelSubnetmaskStatic.Enabled = staticSettings;
			textboxGatewayStatic.Enabled = staticSettings;
			textboxIPAddressStatic.Enabled = staticSettings;
			textboxNetmaskStatic.Enabled = staticSettings;
		}
		#endregion

		#region Dispose()

		/// <summary>
		/// Release the resources
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				buttonCancel.Click -= button_cancel_click;

				buttonOK.Click -= buttonOK_Click;
				radiobuttonDynamic.CheckedChanged -= CheckedChanged;

				components?.Dispose();

			}
			base.Dispose(disposing);
		}

		#endregion

		#region eventhandlers
		private void button_cancel_click(object sender, EventArgs e)
		{
			OnButtonClicked(sender, DialogViewButton.Cancel);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ScanInfoVar.IPConfiguration.Name = textboxDeviceName.Text;
			ScanInfoVar.IPConfiguration.Gateway = textboxGatewayStatic.Text;
			ScanInfoVar.IPConfiguration.IP = textboxIPAddressStatic.Text;
			ScanInfoVar.IPConfiguration.Subnet = textboxNetmaskStatic.Text;
			// The static text boxes are saved even in DHCP mode, when they are disabled.
			ScanInfoVar.IPConfiguration.Dhcp = radiobuttonDynamic.Checked;
			OnButtonClicked(sender, DialogViewButton.OK);
		}

		private void CheckedChanged(object sender, EventArgs e)
		{
			// Going through the setter enables or disables the static fields and writes
			// AddressType to the model at once, before OK. Cancel does not undo this.
			IPConfigStatus = radiobuttonDynamic.Checked ? IPUtils.IPAddressConfig.Dhcp : IPUtils.IPAddressConfig.Static;
		}
		#endregion

		public IPUtils.IPAddressConfig IPConfigStatus
		{
			get => radiobuttonDynamic.Checked ? IPUtils.IPAddressConfig.Dhcp : IPUtils.IPAddressConfig.Static;
			set
			{
				switch (value)
				{
					case IPUtils.IPAddressConfig.Dhcp:
						StaticNetworkSettings(false);
						radiobuttonDynamic.Checked = true;
						radiobuttonStatic.Checked = false;
						break;

					case IPUtils.IPAddressConfig.Static:
						StaticNetworkSettings(true);
						radiobuttonStatic.Checked = true;
						radiobuttonDynamic.Checked = false;
						break;

					default:
						// Any value other than Dhcp or Static throws before anything changes, so
						// the model keeps its old AddressType.
						throw new Exception("The value has the wrong type!");
				}

				Model.ScanInformationVar.AddressType = value;
			}
		}
	}
}
