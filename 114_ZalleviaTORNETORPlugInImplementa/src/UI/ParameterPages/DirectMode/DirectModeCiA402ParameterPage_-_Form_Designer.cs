/*
 * Builds the layout of the page: four group boxes for positioning, velocity, force and general
 * settings, which hold the value and combo panels, plus a separator line and a bold heading for
 * the option codes. The German texts are design-time defaults, and TranslationKey is left null
 * here because the other part of the class assigns the keys. Dispose releases the components
 * container only when called with disposing set to true.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.DirectMode
{
    partial class DirectModeCiA402ParameterPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the four group boxes are created with this.components. The panels and labels
            // are reached as children in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal still runs when disposing is false or components is null.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxForceMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelForceLimit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxVelocityMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelMaxOffsetVelocityMode = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxPositioningMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelMaxOffsetPosMode = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMaxVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelDeceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.groupBoxGeneral = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelShutdown = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelHaltBehaviour = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.comboPanelDisableOperation = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelSmoothingDeceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelSmoothingAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.comboPanelQuickStop = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.labelSeperator = new Zallevia.EditorSDK.Forms.Label();
            this.labelOptionCodes = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxForceMode.SuspendLayout();
            this.groupBoxVelocityMode.SuspendLayout();
            this.groupBoxPositioningMode.SuspendLayout();
            this.groupBoxGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxForceMode
            // 
            this.groupBoxForceMode.ComponentsEnabled = true;
            this.groupBoxForceMode.Controls.Add(this.valuePanelForceLimit);
            this.groupBoxForceMode.Location = new System.Drawing.Point(10, 168);
            this.groupBoxForceMode.Name = "groupBoxForceMode";
            this.groupBoxForceMode.Size = new System.Drawing.Size(561, 49);
            this.groupBoxForceMode.TabIndex = 17;
            this.groupBoxForceMode.TabStop = false;
            this.groupBoxForceMode.Text = "Kraftbetrieb";
            this.groupBoxForceMode.TranslationKey = null;
            // 
            // valuePanelForceLimit
            // 
            this.valuePanelForceLimit.Command = null;
            this.valuePanelForceLimit.LabelText = "Momentenbegrenzung:";
            this.valuePanelForceLimit.LabelWidth = 144F;
            this.valuePanelForceLimit.LinkedVar = null;
            this.valuePanelForceLimit.Location = new System.Drawing.Point(6, 16);
            this.valuePanelForceLimit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelForceLimit.Name = "valuePanelForceLimit";
            this.valuePanelForceLimit.Size = new System.Drawing.Size(264, 24);
            this.valuePanelForceLimit.TabIndex = 9;
            this.valuePanelForceLimit.UnitText = "";
            this.valuePanelForceLimit.UnitWidth = 56F;
            this.valuePanelForceLimit.ValueText = "";
            // 
            // groupBoxVelocityMode
            // 
            this.groupBoxVelocityMode.ComponentsEnabled = true;
            this.groupBoxVelocityMode.Controls.Add(this.valuePanelMaxOffsetVelocityMode);
            this.groupBoxVelocityMode.Location = new System.Drawing.Point(10, 115);
            this.groupBoxVelocityMode.Name = "groupBoxVelocityMode";
            this.groupBoxVelocityMode.Size = new System.Drawing.Size(561, 47);
            this.groupBoxVelocityMode.TabIndex = 16;
            this.groupBoxVelocityMode.TabStop = false;
            this.groupBoxVelocityMode.Text = "Geschwindigkeitsbetrieb";
            this.groupBoxVelocityMode.TranslationKey = null;
            // 
            // valuePanelMaxOffsetVelocityMode
            // 
            this.valuePanelMaxOffsetVelocityMode.Command = null;
            this.valuePanelMaxOffsetVelocityMode.LabelText = "Max. zul. Schleppfehler:";
            this.valuePanelMaxOffsetVelocityMode.LabelWidth = 144F;
            this.valuePanelMaxOffsetVelocityMode.LinkedVar = null;
            this.valuePanelMaxOffsetVelocityMode.Location = new System.Drawing.Point(6, 16);
            this.valuePanelMaxOffsetVelocityMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelMaxOffsetVelocityMode.Name = "valuePanelMaxOffsetVelocityMode";
            this.valuePanelMaxOffsetVelocityMode.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaxOffsetVelocityMode.TabIndex = 15;
            this.valuePanelMaxOffsetVelocityMode.UnitText = "";
            this.valuePanelMaxOffsetVelocityMode.UnitWidth = 56F;
            this.valuePanelMaxOffsetVelocityMode.ValueText = "";
            // 
            // groupBoxPositioningMode
            // 
            this.groupBoxPositioningMode.ComponentsEnabled = true;
            this.groupBoxPositioningMode.Controls.Add(this.valuePanelMaxOffsetPosMode);
            this.groupBoxPositioningMode.Controls.Add(this.valuePanelMaxVelocity);
            this.groupBoxPositioningMode.Location = new System.Drawing.Point(10, 63);
            this.groupBoxPositioningMode.Name = "groupBoxPositioningMode";
            this.groupBoxPositioningMode.Size = new System.Drawing.Size(561, 46);
            this.groupBoxPositioningMode.TabIndex = 15;
            this.groupBoxPositioningMode.TabStop = false;
            this.groupBoxPositioningMode.Text = "Positionierbetrieb";
            this.groupBoxPositioningMode.TranslationKey = null;
            // 
            // valuePanelMaxOffsetPosMode
            // 
            this.valuePanelMaxOffsetPosMode.Command = null;
            this.valuePanelMaxOffsetPosMode.LabelText = "Max. zul. Schleppfehler:";
            this.valuePanelMaxOffsetPosMode.LabelWidth = 144F;
            this.valuePanelMaxOffsetPosMode.LinkedVar = null;
            this.valuePanelMaxOffsetPosMode.Location = new System.Drawing.Point(291, 16);
            this.valuePanelMaxOffsetPosMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelMaxOffsetPosMode.Name = "valuePanelMaxOffsetPosMode";
            this.valuePanelMaxOffsetPosMode.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaxOffsetPosMode.TabIndex = 14;
            this.valuePanelMaxOffsetPosMode.UnitText = "";
            this.valuePanelMaxOffsetPosMode.UnitWidth = 56F;
            this.valuePanelMaxOffsetPosMode.ValueText = "";
            // 
            // valuePanelMaxVelocity
            // 
            this.valuePanelMaxVelocity.Command = null;
            this.valuePanelMaxVelocity.LabelText = "Max. Geschwindigkeit:";
            this.valuePanelMaxVelocity.LabelWidth = 144F;
            this.valuePanelMaxVelocity.LinkedVar = null;
            this.valuePanelMaxVelocity.Location = new System.Drawing.Point(6, 16);
            this.valuePanelMaxVelocity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelMaxVelocity.Name = "valuePanelMaxVelocity";
            this.valuePanelMaxVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaxVelocity.TabIndex = 10;
            this.valuePanelMaxVelocity.UnitText = "";
            this.valuePanelMaxVelocity.UnitWidth = 56F;
            this.valuePanelMaxVelocity.ValueText = "";
            // 
            // valuePanelDeceleration
            // 
            this.valuePanelDeceleration.Command = null;
            this.valuePanelDeceleration.LabelText = "Verzögerung:";
            this.valuePanelDeceleration.LabelWidth = 144F;
            this.valuePanelDeceleration.LinkedVar = null;
            this.valuePanelDeceleration.Location = new System.Drawing.Point(291, 16);
            this.valuePanelDeceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelDeceleration.Name = "valuePanelDeceleration";
            this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelDeceleration.TabIndex = 13;
            this.valuePanelDeceleration.UnitText = "";
            this.valuePanelDeceleration.UnitWidth = 56F;
            this.valuePanelDeceleration.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(6, 16);
            this.valuePanelAcceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAcceleration.TabIndex = 12;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.ComponentsEnabled = true;
            this.groupBoxGeneral.Controls.Add(this.labelOptionCodes);
            this.groupBoxGeneral.Controls.Add(this.labelSeperator);
            this.groupBoxGeneral.Controls.Add(this.comboPanelShutdown);
            this.groupBoxGeneral.Controls.Add(this.valuePanelDeceleration);
            this.groupBoxGeneral.Controls.Add(this.comboPanelHaltBehaviour);
            this.groupBoxGeneral.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxGeneral.Controls.Add(this.comboPanelDisableOperation);
            this.groupBoxGeneral.Controls.Add(this.valuePanelSmoothingDeceleration);
            this.groupBoxGeneral.Controls.Add(this.valuePanelSmoothingAcceleration);
            this.groupBoxGeneral.Controls.Add(this.comboPanelQuickStop);
            this.groupBoxGeneral.Location = new System.Drawing.Point(10, 223);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(561, 215);
            this.groupBoxGeneral.TabIndex = 18;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "Allgemein";
            this.groupBoxGeneral.TranslationKey = null;
            // 
            // comboPanelShutdown
            // 
            this.comboPanelShutdown.ComboBoxFilter = null;
            this.comboPanelShutdown.Command = null;
            this.comboPanelShutdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelShutdown.LabelText = "Shutdown option code:";
            this.comboPanelShutdown.LabelWidth = 164;
            this.comboPanelShutdown.LinkedVar = null;
            this.comboPanelShutdown.Location = new System.Drawing.Point(6, 124);
            this.comboPanelShutdown.Name = "comboPanelShutdown";
            this.comboPanelShutdown.SelectedIndex = -1;
            this.comboPanelShutdown.SelectedItem = null;
            this.comboPanelShutdown.SelectedValue = null;
            this.comboPanelShutdown.Size = new System.Drawing.Size(549, 24);
            this.comboPanelShutdown.TabIndex = 12;
            // 
            // comboPanelHaltBehaviour
            // 
            this.comboPanelHaltBehaviour.ComboBoxFilter = null;
            this.comboPanelHaltBehaviour.Command = null;
            this.comboPanelHaltBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelHaltBehaviour.LabelText = "Halt option code:";
            this.comboPanelHaltBehaviour.LabelWidth = 164;
            this.comboPanelHaltBehaviour.LinkedVar = null;
            this.comboPanelHaltBehaviour.Location = new System.Drawing.Point(6, 184);
            this.comboPanelHaltBehaviour.Name = "comboPanelHaltBehaviour";
            this.comboPanelHaltBehaviour.SelectedIndex = -1;
            this.comboPanelHaltBehaviour.SelectedItem = null;
            this.comboPanelHaltBehaviour.SelectedValue = null;
            this.comboPanelHaltBehaviour.Size = new System.Drawing.Size(549, 24);
            this.comboPanelHaltBehaviour.TabIndex = 11;
            // 
            // comboPanelDisableOperation
            // 
            this.comboPanelDisableOperation.ComboBoxFilter = null;
            this.comboPanelDisableOperation.Command = null;
            this.comboPanelDisableOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDisableOperation.LabelText = "Disable operation option code:";
            this.comboPanelDisableOperation.LabelWidth = 164;
            this.comboPanelDisableOperation.LinkedVar = null;
            this.comboPanelDisableOperation.Location = new System.Drawing.Point(6, 154);
            this.comboPanelDisableOperation.Name = "comboPanelDisableOperation";
            this.comboPanelDisableOperation.SelectedIndex = -1;
            this.comboPanelDisableOperation.SelectedItem = null;
            this.comboPanelDisableOperation.SelectedValue = null;
            this.comboPanelDisableOperation.Size = new System.Drawing.Size(549, 24);
            this.comboPanelDisableOperation.TabIndex = 10;
            // 
            // valuePanelSmoothingDeceleration
            // 
            this.valuePanelSmoothingDeceleration.Command = null;
            this.valuePanelSmoothingDeceleration.LabelText = "Ruck Verzögerung:";
            this.valuePanelSmoothingDeceleration.LabelWidth = 144F;
            this.valuePanelSmoothingDeceleration.LinkedVar = null;
            this.valuePanelSmoothingDeceleration.Location = new System.Drawing.Point(291, 40);
            this.valuePanelSmoothingDeceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelSmoothingDeceleration.Name = "valuePanelSmoothingDeceleration";
            this.valuePanelSmoothingDeceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelSmoothingDeceleration.TabIndex = 9;
            this.valuePanelSmoothingDeceleration.UnitText = "";
            this.valuePanelSmoothingDeceleration.UnitWidth = 56F;
            this.valuePanelSmoothingDeceleration.ValueText = "";
            // 
            // valuePanelSmoothingAcceleration
            // 
            this.valuePanelSmoothingAcceleration.Command = null;
            this.valuePanelSmoothingAcceleration.LabelText = "Ruck Beschleunigung:";
            this.valuePanelSmoothingAcceleration.LabelWidth = 144F;
            this.valuePanelSmoothingAcceleration.LinkedVar = null;
            this.valuePanelSmoothingAcceleration.Location = new System.Drawing.Point(6, 40);
            this.valuePanelSmoothingAcceleration.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanelSmoothingAcceleration.Name = "valuePanelSmoothingAcceleration";
            this.valuePanelSmoothingAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelSmoothingAcceleration.TabIndex = 8;
            this.valuePanelSmoothingAcceleration.UnitText = "";
            this.valuePanelSmoothingAcceleration.UnitWidth = 56F;
            this.valuePanelSmoothingAcceleration.ValueText = "";
            // 
            // comboPanelQuickStop
            // 
            this.comboPanelQuickStop.ComboBoxFilter = null;
            this.comboPanelQuickStop.Command = null;
            this.comboPanelQuickStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelQuickStop.LabelText = "Quick stop option code:";
            this.comboPanelQuickStop.LabelWidth = 164;
            this.comboPanelQuickStop.LinkedVar = null;
            this.comboPanelQuickStop.Location = new System.Drawing.Point(6, 94);
            this.comboPanelQuickStop.Name = "comboPanelQuickStop";
            this.comboPanelQuickStop.SelectedIndex = -1;
            this.comboPanelQuickStop.SelectedItem = null;
            this.comboPanelQuickStop.SelectedValue = null;
            this.comboPanelQuickStop.Size = new System.Drawing.Size(549, 24);
            this.comboPanelQuickStop.TabIndex = 7;
            // 
            // labelSeperator
            // 
            this.labelSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeperator.DisplayFormat.ReadOnly = false;
            this.labelSeperator.Location = new System.Drawing.Point(6, 66);
            this.labelSeperator.Name = "labelSeperator";
            this.labelSeperator.Size = new System.Drawing.Size(544, 2);
            this.labelSeperator.TabIndex = 19;
            this.labelSeperator.TextVarLink = null;
            // 
            // labelOptionCodes
            // 
            this.labelOptionCodes.DisplayFormat.ReadOnly = false;
            this.labelOptionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOptionCodes.Location = new System.Drawing.Point(6, 68);
            this.labelOptionCodes.Name = "labelOptionCodes";
            this.labelOptionCodes.Size = new System.Drawing.Size(165, 23);
            this.labelOptionCodes.TabIndex = 20;
            this.labelOptionCodes.Text = "CiA 402 option codes:";
            this.labelOptionCodes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOptionCodes.TextVarLink = null;
            // 
            // DirectModeCiA402ParameterPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxForceMode);
            this.Controls.Add(this.groupBoxVelocityMode);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.groupBoxPositioningMode);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DirectModeCiA402ParameterPage";
            this.Size = new System.Drawing.Size(1500, 640);
            this.Controls.SetChildIndex(this.groupBoxPositioningMode, 0);
            this.Controls.SetChildIndex(this.groupBoxGeneral, 0);
            this.Controls.SetChildIndex(this.groupBoxVelocityMode, 0);
            this.Controls.SetChildIndex(this.groupBoxForceMode, 0);
            this.groupBoxForceMode.ResumeLayout(false);
            this.groupBoxVelocityMode.ResumeLayout(false);
            this.groupBoxPositioningMode.ResumeLayout(false);
            this.groupBoxGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These field names must match those used in the other part of the class, which binds,
        /// translates and synchronises them.
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxForceMode;
        private EditorSDK.Forms.GroupBox groupBoxVelocityMode;
        private EditorSDK.Forms.GroupBox groupBoxPositioningMode;
        private EditorSDK.Forms.GroupBox groupBoxGeneral;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelForceLimit;
        private EditorSDK.Forms.ComboPanel comboPanelQuickStop;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSmoothingAcceleration;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelSmoothingDeceleration;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelMaxOffsetVelocityMode;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelMaxVelocity;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelDeceleration;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelAcceleration;
        private EditorSDK.Forms.ComboPanel comboPanelDisableOperation;
        private EditorSDK.Forms.ComboPanel comboPanelHaltBehaviour;
        private TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel valuePanelMaxOffsetPosMode;
        private EditorSDK.Forms.ComboPanel comboPanelShutdown;
        private EditorSDK.Forms.Label labelSeperator;
        private EditorSDK.Forms.Label labelOptionCodes;
    }
}
