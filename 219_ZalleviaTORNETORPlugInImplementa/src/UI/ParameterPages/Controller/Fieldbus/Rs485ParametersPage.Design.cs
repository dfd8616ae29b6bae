/*
 * Declares the controls of the RS485 parameters page and lays them out: an editable bus address
 * panel in one group box, read-only panels for the controller's bus address and baud rate in a
 * second box beside it, two labels above and a reset-required warning below. Dispose releases the
 * component container that owns the two group boxes.
 */
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Fieldbus
{
	public partial class Rs485ParametersPage : CmmpAsMainPage
	{
		private GroupBox groupBoxControllerSettings;
		/// <summary>
		/// Read-only panels show what the controller currently uses; the code-behind deactivates
		/// them while the device is offline.
		/// </summary>
		private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel valuePanelBusAddressController;
		private TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel valuePanelBaudRate;
		private GroupBox groupBoxParameter;
		/// <summary>
		/// The only editable field on the page, and the only one the communication adapter
		/// synchronises.
		/// </summary>
		private ValuePanel valuePanelBusAddress;
        /// <summary>
        /// Owns the group boxes, which are constructed with it, so disposing it releases them.
        /// </summary>
        private IContainer components;
        private Label labelCtrlInterface;
        private Label labelBustype;
        private TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel warningResetRequired;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stays null if InitializeComponent never ran, so the check avoids a null
                // dereference during disposal.
                if (components != null)
                    {
                        components.Dispose();
                    }
            }

            // Runs whether or not managed resources were released, so base cleanup always happens.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.groupBoxParameter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelBusAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelCtrlInterface = new Zallevia.EditorSDK.Forms.Label();
            this.labelBustype = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxControllerSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelBusAddressController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.valuePanelBaudRate = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.warningResetRequired = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel();
            this.groupBoxParameter.SuspendLayout();
            this.groupBoxControllerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameter
            // 
            this.groupBoxParameter.ComponentsEnabled = true;
            this.groupBoxParameter.Controls.Add(this.valuePanelBusAddress);
            this.groupBoxParameter.Location = new System.Drawing.Point(10, 73);
            this.groupBoxParameter.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.groupBoxParameter.Name = "groupBoxParameter";
            this.groupBoxParameter.Size = new System.Drawing.Size(250, 81);
            this.groupBoxParameter.TabIndex = 0;
            this.groupBoxParameter.TabStop = false;
            this.groupBoxParameter.Text = "groupBoxParameter";
            this.groupBoxParameter.TranslationKey = null;
            // 
            // valuePanelBusAddress
            // 
            this.valuePanelBusAddress.Command = null;
            this.valuePanelBusAddress.DisplayFormat.ReadOnly = false;
            this.valuePanelBusAddress.EditFormat.ReadOnly = false;
            this.valuePanelBusAddress.LabelText = "valuePanelBusAddress";
            this.valuePanelBusAddress.LabelWidth = 100;
            this.valuePanelBusAddress.LinkedVar = null;
            this.valuePanelBusAddress.Location = new System.Drawing.Point(6, 19);
            this.valuePanelBusAddress.MaxValue = 0D;
            this.valuePanelBusAddress.MinValue = 0D;
            this.valuePanelBusAddress.Name = "valuePanelBusAddress";
            this.valuePanelBusAddress.Size = new System.Drawing.Size(236, 24);
            this.valuePanelBusAddress.TabIndex = 2;
            this.valuePanelBusAddress.UnitWidth = 36;
            this.valuePanelBusAddress.ValueMaxLength = 30;
            this.valuePanelBusAddress.ValueText = "";
            // 
            // labelCtrlInterface
            // 
            this.labelCtrlInterface.DisplayFormat.ReadOnly = false;
            this.labelCtrlInterface.Location = new System.Drawing.Point(10, 51);
            this.labelCtrlInterface.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.labelCtrlInterface.Name = "labelCtrlInterface";
            this.labelCtrlInterface.Size = new System.Drawing.Size(144, 16);
            this.labelCtrlInterface.TabIndex = 31;
            this.labelCtrlInterface.Text = "labelCtrlInterface";
            this.labelCtrlInterface.TextVarLink = null;
            // 
            // labelBustype
            // 
            this.labelBustype.DisplayFormat.ReadOnly = false;
            this.labelBustype.Location = new System.Drawing.Point(155, 51);
            this.labelBustype.Name = "labelBustype";
            this.labelBustype.Size = new System.Drawing.Size(144, 16);
            this.labelBustype.TabIndex = 32;
            this.labelBustype.Text = "labelBustype";
            this.labelBustype.TextVarLink = null;
            // 
            // groupBoxControllerSettings
            // 
            this.groupBoxControllerSettings.ComponentsEnabled = true;
            this.groupBoxControllerSettings.Controls.Add(this.valuePanelBusAddressController);
            this.groupBoxControllerSettings.Controls.Add(this.valuePanelBaudRate);
            this.groupBoxControllerSettings.Location = new System.Drawing.Point(266, 73);
            this.groupBoxControllerSettings.Name = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.Size = new System.Drawing.Size(250, 81);
            this.groupBoxControllerSettings.TabIndex = 33;
            this.groupBoxControllerSettings.TabStop = false;
            this.groupBoxControllerSettings.Text = "groupBoxControllerSettings";
            this.groupBoxControllerSettings.TranslationKey = null;
            // 
            // valuePanelBusAddressController
            // 
            this.valuePanelBusAddressController.Command = null;
            this.valuePanelBusAddressController.LabelText = "valuePanelBusAddressController";
            this.valuePanelBusAddressController.LabelWidth = 100F;
            this.valuePanelBusAddressController.LinkedVar = null;
            this.valuePanelBusAddressController.Location = new System.Drawing.Point(6, 19);
            this.valuePanelBusAddressController.Name = "valuePanelBusAddressController";
            this.valuePanelBusAddressController.Size = new System.Drawing.Size(236, 24);
            this.valuePanelBusAddressController.TabIndex = 3;
            this.valuePanelBusAddressController.TabStop = false;
            this.valuePanelBusAddressController.UnitText = "";
            this.valuePanelBusAddressController.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.valuePanelBusAddressController.ValueDisplayFormat = variantFormat1;
            this.valuePanelBusAddressController.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.valuePanelBusAddressController.ValueText = "";
            // 
            // valuePanelBaudRate
            // 
            this.valuePanelBaudRate.Command = null;
            this.valuePanelBaudRate.LabelText = "valuePanelBaudRate";
            this.valuePanelBaudRate.LabelWidth = 100F;
            this.valuePanelBaudRate.LinkedVar = null;
            this.valuePanelBaudRate.Location = new System.Drawing.Point(6, 43);
            this.valuePanelBaudRate.Name = "valuePanelBaudRate";
            this.valuePanelBaudRate.Size = new System.Drawing.Size(236, 24);
            this.valuePanelBaudRate.TabIndex = 2;
            this.valuePanelBaudRate.TabStop = false;
            this.valuePanelBaudRate.UnitText = "";
            this.valuePanelBaudRate.UnitWidth = 40F;
            variantFormat2.ReadOnly = false;
            this.valuePanelBaudRate.ValueDisplayFormat = variantFormat2;
            this.valuePanelBaudRate.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.valuePanelBaudRate.ValueText = "";
            // 
            // warningResetRequired
            // 
            this.warningResetRequired.Command = null;
            this.warningResetRequired.LinkedVar = null;
            this.warningResetRequired.Location = new System.Drawing.Point(10, 160);
            this.warningResetRequired.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.warningResetRequired.MessageText = "ResetRequiredWarning";
            this.warningResetRequired.MessageTranslationKey = null;
            this.warningResetRequired.MessageType = TORNETOR.PlugInBase.Drives.UI.UserControls.MessagePanel.MessageTypes.Warning;
            this.warningResetRequired.Name = "warningResetRequired";
            this.warningResetRequired.Size = new System.Drawing.Size(506, 66);
            this.warningResetRequired.TabIndex = 88;
            this.warningResetRequired.Translate = true;
            // 
            // Rs485ParametersPage
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.warningResetRequired);
            this.Controls.Add(this.labelCtrlInterface);
            this.Controls.Add(this.labelBustype);
            this.Controls.Add(this.groupBoxControllerSettings);
            this.Controls.Add(this.groupBoxParameter);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "Rs485ParametersPage";
            this.Name = "Rs485ParametersPage";
            this.Size = new System.Drawing.Size(1500, 1017);
            this.Controls.SetChildIndex(this.groupBoxParameter, 0);
            this.Controls.SetChildIndex(this.groupBoxControllerSettings, 0);
            this.Controls.SetChildIndex(this.labelBustype, 0);
            this.Controls.SetChildIndex(this.labelCtrlInterface, 0);
            this.Controls.SetChildIndex(this.warningResetRequired, 0);
            this.groupBoxParameter.ResumeLayout(false);
            this.groupBoxControllerSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
