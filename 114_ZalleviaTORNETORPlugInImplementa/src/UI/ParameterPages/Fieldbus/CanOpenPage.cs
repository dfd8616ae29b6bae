/*
 * Shows the CANopen fieldbus settings, with editable baudrate, CAN ID and profile bound to the
 * controller's configuration data, beside read-only panels bound to the runtime values. The
 * CommunicationAdapter property wraps the three editable controls in synchronisation units and
 * pairs them with the upload and download command names. While the page is selected it listens to
 * the device online flag. UpdateEditability then deactivates the read-only panels when offline and
 * disables the profile choice when online. Bindings, translations and the baudrate filter are
 * applied in base-class hooks overridden here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Fieldbus
{
    public class CanOpenPage : FieldbusParametersPage
	{
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxParameter;
		private CmmoBaseValuePanel valuePanelNodeId;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelProfile;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelBaudrate;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxControllerSettings;
		private ReadOnlyValuePanel readOnlyValuePanelProfile;
		private ReadOnlyValuePanel readOnlyValuePanelCanId;
		private ReadOnlyValuePanel readOnlyValuePanelBaudrate;
		private CmmoBaseWarningControl warningControl;
		private System.ComponentModel.IContainer components = null;

		#region Public Interface
		public CanOpenPage()
		{
			this.InitializeComponent();
			//HelpInfo
			this.HelpInfo.HelpFile = "CanOpen";
			this.comboPanelBaudrate.HelpInfo.Bookmark = "Baudrate";
			this.valuePanelNodeId.Bookmark = "CanId";
			this.comboPanelProfile.HelpInfo.Bookmark = "Profile";
		}

		/// <summary>
		/// Each read builds a new adapter and unit list. The node ID uses
		/// SynchronisationUnitCmmoBase, matching its LimitedValueVarLink binding, while both combos
		/// use the plain unit.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				var units = new List<SynchronisationUnit>();

				units.Add(new SynchronisationUnit(this.comboPanelBaudrate));
				units.Add(new SynchronisationUnitCmmoBase(this.valuePanelNodeId));
				units.Add(new SynchronisationUnit(this.comboPanelProfile));

				return new CommunicationAdapter(
					Translations.ParameterPageFieldbus.ID,
					new string[] { "UploadCanOpen" },
					new string[] { "DownloadCanOpen" },
					units.ToArray()
					);
			}
		}

		/// <summary>
		/// Validity is taken from the whole CanOpen data group, not from the individual controls.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.GetVar().Valid;
		}

		public override void OnSelection()
		{
			base.OnSelection();

			// The handler is detached again in OnDeselection, so it is only attached while the
			// page is selected.
			Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

			// Called at once so the controls match the current online state without waiting for a
			// change event.
			UpdateEditability();
		}

		public override void OnDeselection()
		{
			// Without this, the handler stays attached to the device status after the page is
			// left.
			Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

			base.OnDeselection();
		}

		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();
			this.comboPanelBaudrate.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Baudrate;
			this.valuePanelNodeId.LimitedValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID;
			this.comboPanelProfile.ValueVarLink = Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile;

			// The editable panels above read the configured values and these show the runtime
			// values, so a user can compare configured and active settings.
			this.readOnlyValuePanelBaudrate.ValueVarLink = Params.CmmoBase.Runtime.CanOpenSettings.Baudrate;
			this.readOnlyValuePanelCanId.ValueVarLink = Params.CmmoBase.Runtime.CanOpenSettings.CanID;
			this.readOnlyValuePanelProfile.ValueVarLink = Params.CmmoBase.Runtime.CanOpenSettings.Profile;
		}

		protected override void SetupTranslations()
		{
			base.SetupTranslations();
			this.groupBoxParameter.TranslationKey = Translations.ParameterPageFieldbusOperationParametersParameter.ID;
			this.comboPanelBaudrate.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
			{
				this.valuePanelNodeId.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersCanID.ID;
			}
			this.comboPanelProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;

			this.groupBoxControllerSettings.TranslationKey = Translations.ParameterPageFieldbusOperationParametersCurrentSettings.ID;
			this.readOnlyValuePanelBaudrate.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersBaudrate.ID;
			this.readOnlyValuePanelCanId.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersCanID.ID;
			this.readOnlyValuePanelProfile.LabelTranslationKey = Translations.ParameterPageFieldbusOperationParametersProfile.ID;

			// The warning key is a literal string, unlike the Translations IDs used above.
			this.warningControl.MessageTranslationKey = "WarningText.ResetRequired";
		}

		protected override void InitSP()
		{
			base.InitSP();

			this.warningControl.AutoResize();
			// Only the baudrate combo gets a filter; the profile combo keeps the null filter set
			// by InitializeComponent.
			this.comboPanelBaudrate.ComboBoxFilter = new CanOpenBaudrateComboBoxFilter();
		}
		#endregion

		void Online_ValueChanged(object sender, EventArgs e)
		{
			UpdateEditability();
		}

		void UpdateEditability()
		{
			// With no service provider, nothing changes and the controls keep their designer
			// state.
			if (ServiceProvider != null)
			{
				// When online is true, the runtime panels are active and the profile combo is
				// disabled. When it is false, the runtime panels are deactivated and the profile
				// can be edited. Baudrate and CAN ID stay editable either way.
				bool onlinestatus = Params.Drives.Device.Status.Online.Value;

				readOnlyValuePanelBaudrate.Deactivated = !onlinestatus;
				readOnlyValuePanelCanId.Deactivated = !onlinestatus;
				readOnlyValuePanelProfile.Deactivated = !onlinestatus;

				comboPanelProfile.Enabled = !Params.Drives.Device.Status.Online.Value;
			}
		}

		#region IDispose implementation

		protected override void Dispose(bool disposing)
		{
			// Only the two group boxes are registered with components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Calling SetChildIndex with 0 in turn leaves warningControl frontmost, then
		/// groupBoxControllerSettings, then groupBoxParameter.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			VariantFormat variantFormat1 = new VariantFormat();
			VariantFormat variantFormat2 = new VariantFormat();
			VariantFormat variantFormat3 = new VariantFormat();
			this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelProfile = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelBaudrate = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelNodeId = new CmmoBaseValuePanel();
			this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.readOnlyValuePanelProfile = new ReadOnlyValuePanel();
			this.readOnlyValuePanelCanId = new ReadOnlyValuePanel();
			this.readOnlyValuePanelBaudrate = new ReadOnlyValuePanel();
			this.warningControl = new CmmoBaseWarningControl();
			this.groupBoxParameter.SuspendLayout();
			this.groupBoxControllerSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameter
			// 
			this.groupBoxParameter.ComponentsEnabled = true;
			this.groupBoxParameter.Controls.Add(this.comboPanelProfile);
			this.groupBoxParameter.Controls.Add(this.comboPanelBaudrate);
			this.groupBoxParameter.Controls.Add(this.valuePanelNodeId);
			this.groupBoxParameter.Location = new System.Drawing.Point(10, 90);
			this.groupBoxParameter.Name = "groupBoxParameter";
			this.groupBoxParameter.Size = new System.Drawing.Size(310, 114);
			this.groupBoxParameter.TabIndex = 1;
			this.groupBoxParameter.TabStop = false;
			this.groupBoxParameter.Text = "Parameter";
			this.groupBoxParameter.TranslationKey = null;
			// 
			// comboPanelProfile
			// 
			this.comboPanelProfile.ComboBoxFilter = null;
			this.comboPanelProfile.Command = null;
			this.comboPanelProfile.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPanelProfile.LabelText = "Profil:";
			this.comboPanelProfile.LabelWidth = 144;
			this.comboPanelProfile.LinkedVar = null;
			this.comboPanelProfile.Location = new System.Drawing.Point(6, 79);
			this.comboPanelProfile.Name = "comboPanelProfile";
			this.comboPanelProfile.SelectedIndex = -1;
			this.comboPanelProfile.SelectedItem = null;
			this.comboPanelProfile.SelectedValue = null;
			this.comboPanelProfile.Size = new System.Drawing.Size(298, 24);
			this.comboPanelProfile.TabIndex = 4;
			// 
			// comboPanelBaudrate
			// 
			this.comboPanelBaudrate.ComboBoxFilter = null;
			this.comboPanelBaudrate.Command = null;
			this.comboPanelBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPanelBaudrate.LabelText = "Baudrate:";
			this.comboPanelBaudrate.LabelWidth = 144;
			this.comboPanelBaudrate.LinkedVar = null;
			this.comboPanelBaudrate.Location = new System.Drawing.Point(6, 19);
			this.comboPanelBaudrate.Name = "comboPanelBaudrate";
			this.comboPanelBaudrate.SelectedIndex = -1;
			this.comboPanelBaudrate.SelectedItem = null;
			this.comboPanelBaudrate.SelectedValue = null;
			this.comboPanelBaudrate.Size = new System.Drawing.Size(298, 24);
			this.comboPanelBaudrate.TabIndex = 3;
			// 
			// valuePanelNodeId
			// 
			this.valuePanelNodeId.Bookmark = "(from Parent)";
			this.valuePanelNodeId.Command = null;
			this.valuePanelNodeId.LabelText = "Can-ID:";
			this.valuePanelNodeId.LabelWidth = 144F;
			this.valuePanelNodeId.LinkedVar = null;
			this.valuePanelNodeId.Location = new System.Drawing.Point(6, 49);
			this.valuePanelNodeId.Name = "valuePanelNodeId";
			this.valuePanelNodeId.Size = new System.Drawing.Size(294, 24);
			this.valuePanelNodeId.TabIndex = 2;
			this.valuePanelNodeId.UnitText = "";
			this.valuePanelNodeId.UnitWidth = 40F;
			this.valuePanelNodeId.ValueText = "";
			// 
			// groupBoxControllerSettings
			// 
			this.groupBoxControllerSettings.ComponentsEnabled = true;
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelProfile);
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelCanId);
			this.groupBoxControllerSettings.Controls.Add(this.readOnlyValuePanelBaudrate);
			this.groupBoxControllerSettings.Location = new System.Drawing.Point(326, 90);
			this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
			this.groupBoxControllerSettings.Size = new System.Drawing.Size(310, 114);
			this.groupBoxControllerSettings.TabIndex = 15;
			this.groupBoxControllerSettings.TabStop = false;
			this.groupBoxControllerSettings.Text = "Aktive Einstellungen";
			this.groupBoxControllerSettings.TranslationKey = null;
			// 
			// readOnlyValuePanelProfile
			// 
			this.readOnlyValuePanelProfile.Command = null;
			this.readOnlyValuePanelProfile.EnumBinding = true;
			this.readOnlyValuePanelProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelProfile.LabelText = "Profil:";
			this.readOnlyValuePanelProfile.LabelWidth = 144F;
			this.readOnlyValuePanelProfile.LinkedVar = null;
			this.readOnlyValuePanelProfile.Location = new System.Drawing.Point(12, 79);
			this.readOnlyValuePanelProfile.Name = "readOnlyValuePanelProfile";
			this.readOnlyValuePanelProfile.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelProfile.Size = new System.Drawing.Size(292, 24);
			this.readOnlyValuePanelProfile.TabIndex = 5;
			this.readOnlyValuePanelProfile.TabStop = false;
			this.readOnlyValuePanelProfile.UnitText = "";
			this.readOnlyValuePanelProfile.UnitTranslate = false;
			this.readOnlyValuePanelProfile.UnitWidth = 0F;
			variantFormat1.ReadOnly = false;
			this.readOnlyValuePanelProfile.ValueDisplayFormat = variantFormat1;
			this.readOnlyValuePanelProfile.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelProfile.ValueText = "";
			this.readOnlyValuePanelProfile.ValueTextAlign = HorizontalAlignment.Left;
			this.readOnlyValuePanelProfile.ValueTranslate = true;
			// 
			// readOnlyValuePanelCanId
			// 
			this.readOnlyValuePanelCanId.Command = null;
			this.readOnlyValuePanelCanId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelCanId.LabelText = "Can-ID:";
			this.readOnlyValuePanelCanId.LabelWidth = 144F;
			this.readOnlyValuePanelCanId.LinkedVar = null;
			this.readOnlyValuePanelCanId.Location = new System.Drawing.Point(12, 49);
			this.readOnlyValuePanelCanId.Name = "readOnlyValuePanelCanId";
			this.readOnlyValuePanelCanId.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelCanId.Size = new System.Drawing.Size(292, 24);
			this.readOnlyValuePanelCanId.TabIndex = 4;
			this.readOnlyValuePanelCanId.TabStop = false;
			this.readOnlyValuePanelCanId.UnitText = "";
			this.readOnlyValuePanelCanId.UnitTranslate = false;
			this.readOnlyValuePanelCanId.UnitWidth = 0F;
			variantFormat2.ReadOnly = false;
			this.readOnlyValuePanelCanId.ValueDisplayFormat = variantFormat2;
			this.readOnlyValuePanelCanId.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelCanId.ValueText = "";
			this.readOnlyValuePanelCanId.ValueTextAlign = HorizontalAlignment.Left;
			// 
			// readOnlyValuePanelBaudrate
			// 
			this.readOnlyValuePanelBaudrate.Command = null;
			this.readOnlyValuePanelBaudrate.EnumBinding = true;
			this.readOnlyValuePanelBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelBaudrate.LabelText = "Baudrate:";
			this.readOnlyValuePanelBaudrate.LabelWidth = 144F;
			this.readOnlyValuePanelBaudrate.LinkedVar = null;
			this.readOnlyValuePanelBaudrate.Location = new System.Drawing.Point(12, 19);
			this.readOnlyValuePanelBaudrate.Name = "readOnlyValuePanelBaudrate";
			this.readOnlyValuePanelBaudrate.PanelUnitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.readOnlyValuePanelBaudrate.Size = new System.Drawing.Size(292, 24);
			this.readOnlyValuePanelBaudrate.TabIndex = 3;
			this.readOnlyValuePanelBaudrate.TabStop = false;
			this.readOnlyValuePanelBaudrate.UnitText = "";
			this.readOnlyValuePanelBaudrate.UnitTranslate = false;
			this.readOnlyValuePanelBaudrate.UnitWidth = 0F;
			variantFormat3.ReadOnly = false;
			this.readOnlyValuePanelBaudrate.ValueDisplayFormat = variantFormat3;
			this.readOnlyValuePanelBaudrate.ValueForeColor = System.Drawing.SystemColors.WindowText;
			this.readOnlyValuePanelBaudrate.ValueText = "";
			this.readOnlyValuePanelBaudrate.ValueTextAlign = HorizontalAlignment.Left;
			this.readOnlyValuePanelBaudrate.ValueTranslate = true;
			// 
			// warningControl
			// 
			this.warningControl.BorderStyle = BorderStyle.Fixed3D;
			this.warningControl.Command = null;
			this.warningControl.LinkedVar = null;
			this.warningControl.Location = new System.Drawing.Point(10, 210);
			this.warningControl.MessageText = "";
			this.warningControl.MessageTranslationKey = null;
			this.warningControl.MessageType = MessageUserControl.MessageTypes.Warning;
			this.warningControl.Name = "warningControl";
			this.warningControl.Size = new System.Drawing.Size(626, 68);
			this.warningControl.TabIndex = 16;
			this.warningControl.Translate = true;
			// 
			// CanOpenPage
			// 
			this.Controls.Add(this.warningControl);
			this.Controls.Add(this.groupBoxControllerSettings);
			this.Controls.Add(this.groupBoxParameter);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "CanOpenPage";
			this.Size = new System.Drawing.Size(1500, 614);
			this.Controls.SetChildIndex(this.groupBoxParameter, 0);
			this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
			this.Controls.SetChildIndex(this.warningControl, 0);
			this.groupBoxParameter.ResumeLayout(false);
			this.groupBoxControllerSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
