/*
 * Edits the FHPP fieldbus settings (device profile, port, timeout and its on/off switch) in one
 * group box and shows the matching Runtime values in a second, read-only group. SetupDataBinding
 * links the edit controls to Data.Controller values and the read-only panels to Runtime values.
 * OnSelection hooks the online and timeout-active changes and asks for a status upload, and
 * OnDeselection detaches those hooks. Which controls are active depends on the online flag and on
 * whether the control interface is Fieldbus, and CommunicationAdapter uses the same facts to pick
 * which controls to synchronise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Fieldbus
{
	public class FhppFieldbusPage : FieldbusParametersPage
	{
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter;

		private CmmoBaseValuePanel valuePanelPort;

		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelProfile;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;

		private ReadOnlyValuePanel readOnlyValuePanelDeviceProfile;

		private ReadOnlyValuePanel readOnlyValuePanelPort;

		private CmmoBaseWarningControl warningControl;

		private CmmoBaseValuePanel valuePanelTimeout;

		private ReadOnlyValuePanel readOnlyValuePanelTimeout;

		private Zallevia.EditorSDK.Forms.CheckBox checkBoxActive;

		private IContainer components = null;

		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// The list is built anew on each read, so it follows the current interface and
				// timeout state, and the profile combo is always included.
				List<SynchronisationUnit> units = new List<SynchronisationUnit>
				{
					new SynchronisationUnit(comboPanelProfile)
				};
				if (base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value == CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus)
				{
					units.Add(new SynchronisationUnitCmmoBase(valuePanelPort));
					// The checkbox is synchronised when the edited active flag and the runtime
					// timeout disagree, with a runtime timeout of 0 counting as off. For example,
					// active true with runtime 0, or active false with runtime 5, both add the
					// checkbox. When they agree and the flag is active, the timeout value is
					// synchronised instead; when both say off, neither is added.
					if ((base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value && (int)base.Params.CmmoBase.Runtime.FhppSettings.Timeout.Value == 0) || (!base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value && (int)base.Params.CmmoBase.Runtime.FhppSettings.Timeout.Value > 0))
					{
						units.Add(new SynchronisationUnit(checkBoxActive));
					}
					else if (base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value)
					{
						units.Add(new SynchronisationUnitCmmoBase(valuePanelTimeout));
					}
				}
				return new CommunicationAdapter(Translations.ParameterPageFieldbus.ID, new string[]
				{
					"UploadFhppPage"
				}, new string[]
				{
					"DownloadFhppPage"
				}, units.ToArray());
			}
		}

		public FhppFieldbusPage()
		{
			this.InitializeComponent();
			base.HelpInfo.HelpFile = "FhppPage";
			this.comboPanelProfile.HelpInfo.Bookmark = "DeviceProfile";
			this.valuePanelPort.Bookmark = "Port";
			this.valuePanelTimeout.Bookmark = "Timeout";
			this.checkBoxActive.HelpInfo.Bookmark = "TimeoutActive";
		}

		public override bool IsValid()
		{
			// Validity comes from the whole FhppSettings variable group, not from single controls.
			return base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.GetVar().Valid;
		}

		public override void OnSelection()
		{
			base.OnSelection();
			// These handlers must be removed in OnDeselection; two selections with no deselection
			// between them would attach them twice.
			base.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);
			base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.ValueChanged += new EventHandler(this.ConnectionTimeoutActive_ValueChanged);
			this.UpdateEditability();
			// The status upload fills the read-only runtime panels when the page is shown.
			this.ServiceProvider.SendCommand("UploadStatusFhppPage", null);
		}

		public override void OnDeselection()
		{
			base.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);
			base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.ValueChanged -= new EventHandler(this.ConnectionTimeoutActive_ValueChanged);
			this.ServiceProvider.SendCommand("UploadStatusFhppPage", null);
			base.OnDeselection();
		}

		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();
			// Edit controls bind to Data.Controller values, while the read-only panels bind to the
			// Runtime copies, so the two group boxes can be compared side by side.
			this.comboPanelProfile.ValueVarLink = base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.DeviceProfile;
			this.valuePanelPort.LimitedValueVarLink = base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Port;
			this.valuePanelTimeout.LimitedValueVarLink = base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Timeout;
			this.checkBoxActive.CheckedVarLink = base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive;
			this.readOnlyValuePanelDeviceProfile.ValueVarLink = base.Params.CmmoBase.Runtime.FhppSettings.DeviceProfile;
			this.readOnlyValuePanelPort.ValueVarLink = base.Params.CmmoBase.Runtime.FhppSettings.Port;
			this.readOnlyValuePanelTimeout.ValueVarLink = base.Params.CmmoBase.Runtime.FhppSettings.Timeout;
		}

		protected override void SetupTranslations()
		{
			base.SetupTranslations();
			this.groupBoxParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersParameter.ID;
			this.comboPanelProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
			this.valuePanelPort.LabelTranslationKey = Translations.ParameterPageFieldbusModbusPort.ID;
			this.valuePanelTimeout.LabelTranslationKey = Translations.ParameterPageFieldbusModbusTimeout.ID;
			this.checkBoxActive.TranslationKey = Translations.ParameterPageNetworkSettingsTimeoutActive.ID;
			this.groupBoxControllerSettings.TranslationKey = Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
			this.readOnlyValuePanelDeviceProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;
			this.readOnlyValuePanelPort.LabelTranslationKey = Translations.ParameterPageFieldbusModbusPort.ID;
			this.readOnlyValuePanelTimeout.LabelTranslationKey = Translations.ParameterPageFieldbusModbusTimeout.ID;
			// The read-only panels reuse the labels of their editable twins, and the warning key
			// is a plain string rather than a Translations ID.
			this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
		}

		protected override void SetupUnitTypes()
		{
			base.SetupUnitTypes();
			this.valuePanelTimeout.UnitType = "Time";
			this.readOnlyValuePanelTimeout.UnitType = "Time";
		}

		protected override void InitSP()
		{
			base.InitSP();
			this.warningControl.AutoResize();
		}

		private void Online_ValueChanged(object sender, EventArgs e)
		{
			this.ServiceProvider.SendCommand("UploadStatusFhppPage", null);
			// Going online or offline changes both the runtime values and which panels are active,
			// so status is re-uploaded before editability is recomputed.
			this.UpdateEditability();
		}

		private void ConnectionTimeoutActive_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateTimeoutInfo();
		}

		private void UpdateEditability()
		{
			// The port edit needs only the Fieldbus interface, the runtime profile needs only
			// online, and the runtime port and timeout need both. For example, online but not
			// Fieldbus leaves the runtime profile active and the runtime port and timeout
			// deactivated.
			if (this.ServiceProvider != null)
			{
				bool value = base.Params.Drives.Device.Status.Online.Value;
				this.valuePanelPort.Deactivated = (base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus);
				this.readOnlyValuePanelDeviceProfile.Deactivated = !value;
				this.readOnlyValuePanelPort.Deactivated = (!value || base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus);
				this.readOnlyValuePanelTimeout.Deactivated = (!value || base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus);
				this.UpdateTimeoutInfo();
			}
		}

		private void UpdateTimeoutInfo()
		{
			// Outside the Fieldbus interface, each call forces the edited timeout off and resets
			// it to 100.0 while its controls are locked.
			if (base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus)
			{
				base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value = false;
				base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.Timeout.Value = 100.0;
			}
			// The timeout value is editable only on Fieldbus with the active flag set, while the
			// checkbox needs only Fieldbus.
			this.valuePanelTimeout.Deactivated = (base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value != CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus || !base.Params.CmmoBase.Data.Controller.Fieldbus.FhppSettings.TimeoutActive.Value);
			this.checkBoxActive.Enabled = (base.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value == CMMOBaseVarsT.ControlInterfacesEnum.Fieldbus);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Edit controls sit in the left group and the runtime panels sit at the same vertical
		/// offsets in the right group, with the warning below. checkBoxActive starts checked, and
		/// every var link stays null until SetupDataBinding sets it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
			Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
			this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.checkBoxActive = new Zallevia.EditorSDK.Forms.CheckBox();
			this.valuePanelTimeout = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.comboPanelProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelPort = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
			this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.readOnlyValuePanelTimeout = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.readOnlyValuePanelDeviceProfile = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.readOnlyValuePanelPort = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
			this.warningControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseWarningControl();
			this.groupBoxParameter.SuspendLayout();
			this.groupBoxControllerSettings.SuspendLayout();
			base.SuspendLayout();
			this.groupBoxParameter.ComponentsEnabled = true;
			this.groupBoxParameter.Controls.Add(this.checkBoxActive);
			this.groupBoxParameter.Controls.Add(this.valuePanelTimeout);
			this.groupBoxParameter.Controls.Add(this.comboPanelProfile);
			this.groupBoxParameter.Controls.Add(this.valuePanelPort);
			this.groupBoxParameter.Location = new System.Drawing.Point(10, 90);
			this.groupBoxParameter.Name = "groupBoxParameter";
			this.groupBoxParameter.Size = new System.Drawing.Size(400, 112);
			this.groupBoxParameter.TabIndex = 1;
			this.groupBoxParameter.TabStop = false;
			this.groupBoxParameter.Text = "Parameter";
			this.groupBoxParameter.TranslationKey = null;
			this.checkBoxActive.Checked = true;
			this.checkBoxActive.CheckedVarLink = null;
			this.checkBoxActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxActive.Location = new System.Drawing.Point(320, 83);
			this.checkBoxActive.Name = "checkBoxActive";
			this.checkBoxActive.Size = new System.Drawing.Size(49, 17);
			this.checkBoxActive.TabIndex = 27;
			this.checkBoxActive.Text = "aktiv";
			this.checkBoxActive.UseVisualStyleBackColor = true;
			this.valuePanelTimeout.Command = null;
			this.valuePanelTimeout.LabelText = "Timeout";
			this.valuePanelTimeout.LabelWidth = 144f;
			this.valuePanelTimeout.LinkedVar = null;
			this.valuePanelTimeout.Location = new System.Drawing.Point(6, 79);
			this.valuePanelTimeout.Margin = new System.Windows.Forms.Padding(4);
			this.valuePanelTimeout.Name = "valuePanelTimeout";
			this.valuePanelTimeout.Size = new System.Drawing.Size(265, 24);
			this.valuePanelTimeout.TabIndex = 5;
			this.valuePanelTimeout.UnitText = "";
			this.valuePanelTimeout.UnitWidth = 40f;
			this.valuePanelTimeout.ValueText = "";
			this.comboPanelProfile.ComboBoxFilter = null;
			this.comboPanelProfile.Command = null;
			this.comboPanelProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelProfile.LabelText = "Geräteprofil";
			this.comboPanelProfile.LabelWidth = 144;
			this.comboPanelProfile.LinkedVar = null;
			this.comboPanelProfile.Location = new System.Drawing.Point(6, 19);
			this.comboPanelProfile.Name = "comboPanelProfile";
			this.comboPanelProfile.SelectedIndex = -1;
			this.comboPanelProfile.SelectedItem = null;
			this.comboPanelProfile.SelectedValue = null;
			this.comboPanelProfile.Size = new System.Drawing.Size(384, 24);
			this.comboPanelProfile.TabIndex = 4;
			this.valuePanelPort.Command = null;
			this.valuePanelPort.LabelText = "Port";
			this.valuePanelPort.LabelWidth = 144f;
			this.valuePanelPort.LinkedVar = null;
			this.valuePanelPort.Location = new System.Drawing.Point(6, 49);
			this.valuePanelPort.Margin = new System.Windows.Forms.Padding(4);
			this.valuePanelPort.Name = "valuePanelPort";
			this.valuePanelPort.Size = new System.Drawing.Size(265, 24);
			this.valuePanelPort.TabIndex = 2;
			this.valuePanelPort.UnitText = "";
			this.valuePanelPort.UnitWidth = 40f;
			this.valuePanelPort.ValueText = "";
			this.groupBoxControllerSettings.ComponentsEnabled = true;
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelTimeout);
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelDeviceProfile);
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelPort);
			this.groupBoxControllerSettings.Location = new System.Drawing.Point(416, 90);
			this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
			this.groupBoxControllerSettings.Size = new System.Drawing.Size(314, 112);
			this.groupBoxControllerSettings.TabIndex = 15;
			this.groupBoxControllerSettings.TabStop = false;
			this.groupBoxControllerSettings.Text = "Aktive Einstellungen";
			this.groupBoxControllerSettings.TranslationKey = null;
			this.readOnlyValuePanelTimeout.Command = null;
			this.readOnlyValuePanelTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.readOnlyValuePanelTimeout.LabelText = "Timeout";
			this.readOnlyValuePanelTimeout.LabelWidth = 144f;
			this.readOnlyValuePanelTimeout.LinkedVar = null;
			this.readOnlyValuePanelTimeout.Location = new System.Drawing.Point(6, 79);
			this.readOnlyValuePanelTimeout.Name = "readOnlyValuePanelTimeout";
			this.readOnlyValuePanelTimeout.Size = new System.Drawing.Size(296, 24);
			this.readOnlyValuePanelTimeout.TabIndex = 6;
			this.readOnlyValuePanelTimeout.TabStop = false;
			this.readOnlyValuePanelTimeout.UnitText = "";
			this.readOnlyValuePanelTimeout.UnitWidth = 40f;
			variantFormat.ReadOnly = false;
			this.readOnlyValuePanelTimeout.ValueDisplayFormat = variantFormat;
			this.readOnlyValuePanelTimeout.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelTimeout.ValueText = "";
			this.readOnlyValuePanelTimeout.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.readOnlyValuePanelDeviceProfile.Command = null;
			this.readOnlyValuePanelDeviceProfile.EnumBinding = true;
			this.readOnlyValuePanelDeviceProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.readOnlyValuePanelDeviceProfile.LabelText = "Geräteprofil";
			this.readOnlyValuePanelDeviceProfile.LabelWidth = 144f;
			this.readOnlyValuePanelDeviceProfile.LinkedVar = null;
			this.readOnlyValuePanelDeviceProfile.Location = new System.Drawing.Point(6, 19);
			this.readOnlyValuePanelDeviceProfile.Name = "readOnlyValuePanelDeviceProfile";
			this.readOnlyValuePanelDeviceProfile.Size = new System.Drawing.Size(296, 24);
			this.readOnlyValuePanelDeviceProfile.TabIndex = 5;
			this.readOnlyValuePanelDeviceProfile.TabStop = false;
			this.readOnlyValuePanelDeviceProfile.UnitText = "";
			this.readOnlyValuePanelDeviceProfile.UnitTranslate = false;
			this.readOnlyValuePanelDeviceProfile.UnitWidth = 0f;
			variantFormat2.ReadOnly = false;
			this.readOnlyValuePanelDeviceProfile.ValueDisplayFormat = variantFormat2;
			this.readOnlyValuePanelDeviceProfile.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelDeviceProfile.ValueText = "";
			this.readOnlyValuePanelDeviceProfile.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.readOnlyValuePanelDeviceProfile.ValueTranslate = true;
			this.readOnlyValuePanelPort.Command = null;
			this.readOnlyValuePanelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.readOnlyValuePanelPort.LabelText = "Port";
			this.readOnlyValuePanelPort.LabelWidth = 144f;
			this.readOnlyValuePanelPort.LinkedVar = null;
			this.readOnlyValuePanelPort.Location = new System.Drawing.Point(6, 49);
			this.readOnlyValuePanelPort.Name = "readOnlyValuePanelPort";
			this.readOnlyValuePanelPort.Size = new System.Drawing.Size(296, 24);
			this.readOnlyValuePanelPort.TabIndex = 4;
			this.readOnlyValuePanelPort.TabStop = false;
			this.readOnlyValuePanelPort.UnitText = "";
			this.readOnlyValuePanelPort.UnitTranslate = false;
			this.readOnlyValuePanelPort.UnitWidth = 0f;
			variantFormat3.ReadOnly = false;
			this.readOnlyValuePanelPort.ValueDisplayFormat = variantFormat3;
			this.readOnlyValuePanelPort.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelPort.ValueText = "";
			this.readOnlyValuePanelPort.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.warningControl.Command = null;
			this.warningControl.LinkedVar = null;
			this.warningControl.Location = new System.Drawing.Point(10, 212);
			this.warningControl.Margin = new System.Windows.Forms.Padding(4);
			this.warningControl.MessageText = "";
			this.warningControl.MessageTranslationKey = null;
			this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(720, 68);
			this.warningControl.TabIndex = 16;
			this.warningControl.Translate = true;
			base.Controls.Add(this.warningControl);
			base.Controls.Add(this.groupBoxControllerSettings);
			base.Controls.Add(this.groupBoxParameter);
			base.HelpInfo.Bookmark = "";
			base.HelpInfo.HelpFile = null;
			base.Name = "FhppFieldbusPage";
			base.Size = new System.Drawing.Size(1500, 758);
			base.Controls.SetChildIndex(this.groupBoxParameter, 0);
			base.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
			base.Controls.SetChildIndex(this.warningControl, 0);
			this.groupBoxParameter.ResumeLayout(false);
			this.groupBoxControllerSettings.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
