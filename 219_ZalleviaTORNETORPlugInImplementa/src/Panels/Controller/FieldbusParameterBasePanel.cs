/*
 * Panel that shows the drive's control interface read-only and a checkbox bound to the
 * controller's compatibility-mode flag. OnSelection attaches three handlers to the controller
 * description and the flag, and OnDeselection removes the same three, so every selection must be
 * paired with a deselection or the handlers run twice. A change to either variable reruns the
 * visibility rule. A pending change of the flag first passes through a warning prompt that can
 * cancel it.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using EditorSDK;
    using EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
    using Zallevia.EditorSDK.Forms;

    public class FieldbusParameterBasePanel : CmmpAsMainPage
    {
        #region IViewModel

        public FieldbusParameterBasePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update view based on the data binding properties.
        /// </summary>
        public override void OnSelection()
        {
            // Handlers live only while the panel is selected; the ValueChanging handler can veto a
            // new flag value by setting Cancel.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += Controller_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.ValueChanged += CompatibilityModeEnabled_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.ValueChanging += CompatibilityModeEnabled_ValueChanging;
            // Applies the visibility rule once now, because the handlers only react to later
            // changes.
            UpdateCompatibilityModeVisibility();
        }

        /// <summary>
        /// Must remove exactly the handlers added in OnSelection, or the panel keeps reacting to
        /// edits while it is not shown.
        /// </summary>
        public override void OnDeselection()
        {
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= Controller_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.ValueChanged -= CompatibilityModeEnabled_ValueChanged;
            Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.ValueChanging -= CompatibilityModeEnabled_ValueChanging;
        }

        #endregion

        protected override void SetupDataBinding()
        {
            roValuePanelControlInterface.ValueVarLink = Params.CmmpAs.ApplicationData.Operation.ControlInterface;
            checkBoxCompatibilityModeEnabled.CheckedVarLink = Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled;
        }

        protected override void SetupTranslations()
        {
            roValuePanelControlInterface.LabelTranslationKey = Translations.ApplicationDataControlInterface.ID;
            checkBoxCompatibilityModeEnabled.TranslationKey = Translations.CompatibilityModeEnabled.ID;
        }

        protected override void SetupHelp()
        {
            checkBoxCompatibilityModeEnabled.HelpInfo.Bookmark = "CompatibilityModeEnabled";
        }

        private void Controller_ValueChanged(object sender, EventArgs e)
        {
            UpdateCompatibilityModeVisibility();
        }

        private void CompatibilityModeEnabled_ValueChanged(object sender, EventArgs e)
        {
            UpdateCompatibilityModeVisibility();
        }

        private void CompatibilityModeEnabled_ValueChanging(object sender, VariableChangingEventArgs e)
        {
            // Value still holds the current state here, so true means the pending change turns the
            // mode off; turning it on never prompts.
            if (Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.Value)
            {
                // No prompt while the device is uploading or syncing, so values written by those
                // operations pass without asking.
                if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value)
                {
                    DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(ParentForm, ServiceProvider, Translations.DisableCompatibilityModeWarningMessage.ID, Translations.DisableCompatibilityModeWarningTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Answering No cancels the change and the flag stays enabled; Yes lets it
                    // through.
                    e.Cancel = result == DialogResult.No;
                }
            }
        }

        private void UpdateCompatibilityModeVisibility()
        {
            bool isM3 = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            bool isChecked = Params.CmmpAs.Configuration.Controller.CompatibilityModeEnabled.Value;

            // Example: an M3 controller with the flag off hides the box, and a controller not
            // recognised as M3 hides it whatever the flag holds.
            checkBoxCompatibilityModeEnabled.Visible = isM3 && isChecked;
        }

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
                // Base disposal runs whether or not disposing is true.
                base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            EditorSDK.Data.VariantFormat variantFormat1 = new EditorSDK.Data.VariantFormat();
            this.roValuePanelControlInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.checkBoxCompatibilityModeEnabled = new Zallevia.EditorSDK.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // roValuePanelControlInterface
            // 
            this.roValuePanelControlInterface.Command = null;
            this.roValuePanelControlInterface.EnumBinding = true;
            this.roValuePanelControlInterface.LabelText = "Steuerschnittstelle:";
            this.roValuePanelControlInterface.LabelWidth = 144F;
            this.roValuePanelControlInterface.LinkedVar = null;
            this.roValuePanelControlInterface.Location = new System.Drawing.Point(10, 10);
            this.roValuePanelControlInterface.Margin = new System.Windows.Forms.Padding(10);
            this.roValuePanelControlInterface.Name = "roValuePanelControlInterface";
            this.roValuePanelControlInterface.Size = new System.Drawing.Size(300, 24);
            this.roValuePanelControlInterface.TabIndex = 0;
            this.roValuePanelControlInterface.UnitText = "";
            this.roValuePanelControlInterface.UnitWidth = 0F;
            variantFormat1.ReadOnly = false;
            this.roValuePanelControlInterface.ValueDisplayFormat = variantFormat1;
            this.roValuePanelControlInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.roValuePanelControlInterface.ValueText = "";
            this.roValuePanelControlInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.roValuePanelControlInterface.ValueTranslate = true;
            // 
            // checkBoxCompatibilityModeEnabled
            // 
            this.checkBoxCompatibilityModeEnabled.CheckedVarLink = null;
            this.checkBoxCompatibilityModeEnabled.Location = new System.Drawing.Point(323, 12);
            this.checkBoxCompatibilityModeEnabled.Name = "checkBoxCompatibilityModeEnabled";
            this.checkBoxCompatibilityModeEnabled.Size = new System.Drawing.Size(182, 17);
            this.checkBoxCompatibilityModeEnabled.TabIndex = 1;
            this.checkBoxCompatibilityModeEnabled.Text = "Emulation CMMP-AS";
            this.checkBoxCompatibilityModeEnabled.UseVisualStyleBackColor = true;
            // 
            // FieldbusParameterBasePanel
            // 
            this.Controls.Add(this.checkBoxCompatibilityModeEnabled);
            this.Controls.Add(this.roValuePanelControlInterface);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FieldbusParameterBasePanel";
            this.Size = new System.Drawing.Size(1248, 875);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel roValuePanelControlInterface;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxCompatibilityModeEnabled;
        #endregion
    }
}
