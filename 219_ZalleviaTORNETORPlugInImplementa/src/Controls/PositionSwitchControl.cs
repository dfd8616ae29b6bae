/*
 * A row of editor controls for one position switch: an Active check box, a low value text box, a
 * high value panel and an invert-signal check box. Setting Index calls SetDataSource, which binds
 * each control to the variables of the switch at that index and picks the Active label's
 * translation key. Unchecking Active goes through EnableControls, which zeroes the bound low and
 * high variables, clears the invert flag and deactivates the other three controls. Checking it
 * again re-enables them but does not bring back the zeroed values.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using Zallevia.Common.Translation;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Forms;

    /// <summary>
    /// Position switch control.
    /// </summary>
    public class PositionSwitchControl : CmmpAsUserControl
    {
        /// <summary>
        /// Designer variable.
        /// </summary>
        private CheckBox checkBoxActive;

        /// <summary>
        /// Designer variable.
        /// </summary>
        private TextBox textBoxLow;

        /// <summary>
        /// Designer variable.
        /// </summary>
        private CheckBox checkBoxInvertSignal;

        /// <summary>
        /// Designer variable.
        /// </summary>
        private ValuePanel valuePanelHigh;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionSwitchControl"/> class.
        /// </summary>
        public PositionSwitchControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Applies the enabled state of the Active check box as InitializeComponent left it,
            // before Index has bound any variables; later changes arrive through
            // cbxActive_CheckedChanged.
            this.EnableControls(this.checkBoxActive.Checked);
        }
        
        /// <summary>
        /// Sets Index.
        /// </summary>
        public int Index
        {
            set
            {
                // The index is not stored and there is no getter, so each assignment simply
                // rebinds all four controls to another switch.
                this.SetDataSource(value);
            }
        }

        /// <summary>
        /// Sets CheckBoxActiveCheckedVar.
        /// </summary>
        protected string CheckBoxActiveCheckedVar
        {
            set
            {
                // The name passed here is the FullName of the switch's Active variable, as
                // SetDataSource supplies it.
                this.checkBoxActive.CheckedVar = value;
            }
        }

        /// <summary>
        /// Gets or sets CheckBoxActiveTranslationKey.
        /// </summary>
        protected string CheckBoxActiveTranslationKey
        {
            get
            {
                return this.checkBoxActive.TranslationKey;
            }

            set
            {
                this.checkBoxActive.TranslationKey = value;
            }
        }

        /// <summary>
        /// Sets TextBoxLowValueVar.
        /// </summary>
        protected string TextBoxLowValueVar
        {
            set
            {
                this.textBoxLow.ValueVar = value;
            }
        }

        /// <summary>
        /// Sets TextBoxHighValueVar.
        /// </summary>
        protected string TextBoxHighValueVar
        {
            set
            { 
                this.valuePanelHigh.ValueVar = value;
            }
        }

        /// <summary>
        /// Sets CheckBoxInvertSignalCheckedVar.
        /// </summary>
        protected string CheckBoxInvertSignalCheckedVar
        {
            set
            {
                this.checkBoxInvertSignal.CheckedVar = value;
            }
        }

        /// <summary>
        /// Sets the unit type.
        /// </summary>
        public string UnitType
        {
            set
            {
                // Low and high share one unit type, so both limits of the switch are shown in the
                // same unit.
                this.textBoxLow.UnitType = value;
                this.valuePanelHigh.UnitType = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Identifies disposing.</param> 
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose; the base call runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitSP.
        /// </summary>
        protected override void InitSP()
        {
            // Bookmarks are set before base.InitSP(), so they are already in place when the base
            // initialization runs.
            this.checkBoxActive.HelpInfo.Bookmark = "Active";
            this.textBoxLow.HelpInfo.Bookmark = "Low";
            this.checkBoxInvertSignal.HelpInfo.Bookmark = "InvertSignal";
            this.valuePanelHigh.HelpInfo.Bookmark = "High";
            
            base.InitSP();
            // Assigned after the base call, so this key replaces any key the base initialization
            // may have given this check box.
            this.checkBoxInvertSignal.TranslationKey = Translations.IOConfigurationPositionTriggerInvertSignal.ID;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxActive = new CheckBox();
            this.textBoxLow = new TextBox();
            this.checkBoxInvertSignal = new CheckBox();
            this.valuePanelHigh = new ValuePanel();
            this.SuspendLayout();

            // checkBoxActive
            this.checkBoxActive.CheckedVarLink = null;
            this.checkBoxActive.Location = new System.Drawing.Point(0, 0);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(160, 24);
            this.checkBoxActive.TabIndex = 0;
            this.checkBoxActive.Text = "checkBoxActive";
            this.checkBoxActive.CheckedChanged += new System.EventHandler(this.cbxActive_CheckedChanged);

            // textBoxLow
            this.textBoxLow.DisplayFormat.FormatString = "CD2";
            this.textBoxLow.EditFormat.FormatString = "CD2";
            this.textBoxLow.Location = new System.Drawing.Point(160, 0);
            this.textBoxLow.Name = "textBoxLow";
            this.textBoxLow.Size = new System.Drawing.Size(72, 20);
            this.textBoxLow.TabIndex = 1;
            this.textBoxLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // checkBoxInvertSignal
            this.checkBoxInvertSignal.CheckedVarLink = null;
            this.checkBoxInvertSignal.Location = new System.Drawing.Point(368, 0);
            this.checkBoxInvertSignal.Name = "checkBoxInvertSignal";
            this.checkBoxInvertSignal.Size = new System.Drawing.Size(136, 24);
            this.checkBoxInvertSignal.TabIndex = 3;
            this.checkBoxInvertSignal.Text = "checkBoxInvertSignal";

            // valuePanelHigh
            this.valuePanelHigh.LabelText = "valuePanelHigh";
            this.valuePanelHigh.LabelWidth = 0;
            this.valuePanelHigh.LinkedVar = null;
            this.valuePanelHigh.Location = new System.Drawing.Point(240, 0);
            this.valuePanelHigh.MaxValue = 0D;
            this.valuePanelHigh.MinValue = 0D;
            this.valuePanelHigh.Name = "valuePanelHigh";
            this.valuePanelHigh.Size = new System.Drawing.Size(120, 24);
            this.valuePanelHigh.TabIndex = 2;
            this.valuePanelHigh.UnitWidth = 44;
            this.valuePanelHigh.ValueText = string.Empty;
            
            // Add controls to user controls
            this.Controls.Add(this.valuePanelHigh);
            this.Controls.Add(this.checkBoxInvertSignal);
            this.Controls.Add(this.textBoxLow);
            this.Controls.Add(this.checkBoxActive);

            // PositionSwitchControl
            this.Name = "PositionSwitchControl";
            this.Size = new System.Drawing.Size(512, 24);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Binds the controls to the variables of the given switch.
        /// </summary>
        /// <param name="index">Index of the switch.</param>
        protected virtual void SetDataSource(int index)
        {
            // Index must lie within the PositionSwitches range, or this lookup fails before any
            // control is bound.
            this.CheckBoxActiveCheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].Active.FullName;
            // Only indices 0 to 3 map to a label; any other valid index keeps whatever key the
            // Active check box already had. For example, index 2 selects the PositionSwitch3 text.
            switch (index)
            {
                case 0:
                    this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerPositionSwitch1.ID;
                    break;
                case 1:
                    this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerPositionSwitch2.ID;
                    break;
                case 2:
                    this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerPositionSwitch3.ID;
                    break;
                case 3:
                    this.CheckBoxActiveTranslationKey = Translations.IOConfigurationPositionTriggerPositionSwitch4.ID;
                    break;
            }

            // Low is bound to a text box and High to a value panel, yet both receive the FullName
            // of the matching switch variable.
            this.TextBoxLowValueVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].Low.FullName;
            this.TextBoxHighValueVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].High.FullName;                        
            this.CheckBoxInvertSignalCheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[index].InvertSignal.FullName;
        }

        /// <summary>
        /// Check if active.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        private void cbxActive_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on every change of the Active check box, so a single uncheck immediately
            // discards the low and high values.
            this.EnableControls(this.checkBoxActive.Checked);
        }

        /// <summary>
        /// Set the components to disabled if needed.
        /// </summary>
        /// <param name="enabled">If set to <c>true</c> the components are enabled.</param>
        private void EnableControls(bool enabled)
        {
            // Disabling writes 0 into the global variables named by the bindings; the null checks
            // skip fields that Index has not bound yet, such as during the constructor call.
            if (!enabled)
            {
                if (this.textBoxLow.ValueVar != null)
                {
                    ServiceProvider.GlobalVariables[this.textBoxLow.ValueVar].Value = 0;
                }

                if (this.valuePanelHigh.ValueVar != null)
                {
                    ServiceProvider.GlobalVariables[this.valuePanelHigh.ValueVar].Value = 0;
                }

                // The invert flag is cleared before the check box is disabled below, so a disabled
                // switch never keeps an inverted signal.
                this.checkBoxInvertSignal.Checked = false;
            }

            // The value fields use their own Deactivated flag, while the invert check box uses the
            // standard Enabled property.
            this.textBoxLow.Deactivated = !enabled;
            this.valuePanelHigh.Deactivated = !enabled;
            this.checkBoxInvertSignal.Enabled = enabled;
        }
    }
}
