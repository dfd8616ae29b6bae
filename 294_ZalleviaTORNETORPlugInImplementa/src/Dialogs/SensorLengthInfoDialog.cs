/*
 * Shows a small read-only popup with the nominal and internal sensor lengths of the first axis,
 * plus a link that opens help. InitSP binds both value panels to their parameters and to the
 * sensor-length unit type. When the popup loses focus, it hides itself and reactivates its owner.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public class SensorLengthInfoDialog : CMAXBaseDialog
    {
        public SensorLengthInfoDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private LinkLabel llbHelp;
        private Zallevia.EditorSDK.Forms.ValuePanel vpSensorLength;
        private Zallevia.EditorSDK.Forms.ValuePanel vpSensorNominalLength;

        private void InitializeComponent()
        {
            #region Init Components

            components = new System.ComponentModel.Container();
            vpSensorNominalLength = new Zallevia.EditorSDK.Forms.ValuePanel();
            vpSensorLength = new Zallevia.EditorSDK.Forms.ValuePanel();
            llbHelp = new System.Windows.Forms.LinkLabel();
            SuspendLayout();
            // 
            // vpSensorNominalLength
            // 
            this.vpSensorNominalLength.Command = null;
            this.vpSensorNominalLength.DisplayFormat.FormatString = "CD0";
            this.vpSensorNominalLength.DisplayFormat.ReadOnly = false;
            this.vpSensorNominalLength.Editable = false;
            this.vpSensorNominalLength.EditFormat.FormatString = "CD0";
            this.vpSensorNominalLength.EditFormat.ReadOnly = false;
            this.vpSensorNominalLength.LabelText = "Sensor Nominal Length:";
            this.vpSensorNominalLength.LabelWidth = 140;
            this.vpSensorNominalLength.LinkedVar = null;
            this.vpSensorNominalLength.Location = new System.Drawing.Point(12, 12);
            this.vpSensorNominalLength.MaxValue = 0D;
            this.vpSensorNominalLength.MinValue = 0D;
            this.vpSensorNominalLength.Name = "vpSensorNominalLength";
            this.vpSensorNominalLength.Size = new System.Drawing.Size(280, 24);
            this.vpSensorNominalLength.TabIndex = 4;
            this.vpSensorNominalLength.TabStop = false;
            this.vpSensorNominalLength.UnitText = "mm";
            this.vpSensorNominalLength.UnitWidth = 60;
            this.vpSensorNominalLength.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpSensorNominalLength.ValueText = "";
            this.vpSensorNominalLength.ValueTranslate = false;
            // 
            // vpSensorLength
            // 
            this.vpSensorLength.Command = null;
            this.vpSensorLength.DisplayFormat.FormatString = "CD0";
            this.vpSensorLength.DisplayFormat.ReadOnly = false;
            this.vpSensorLength.Editable = false;
            this.vpSensorLength.EditFormat.FormatString = "CD0";
            this.vpSensorLength.EditFormat.ReadOnly = false;
            this.vpSensorLength.LabelText = "Sensor Length:";
            this.vpSensorLength.LabelWidth = 140;
            this.vpSensorLength.LinkedVar = null;
            this.vpSensorLength.Location = new System.Drawing.Point(11, 42);
            this.vpSensorLength.MaxValue = 0D;
            this.vpSensorLength.MinValue = 0D;
            this.vpSensorLength.Name = "vpSensorLength";
            this.vpSensorLength.Size = new System.Drawing.Size(280, 24);
            this.vpSensorLength.TabIndex = 5;
            this.vpSensorLength.TabStop = false;
            this.vpSensorLength.UnitText = "mm";
            this.vpSensorLength.UnitWidth = 60;
            this.vpSensorLength.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpSensorLength.ValueText = "";
            this.vpSensorLength.ValueTranslate = false;
            // 
            // llbHelp
            // 
            this.llbHelp.AutoSize = true;
            this.llbHelp.Location = new System.Drawing.Point(12, 69);
            this.llbHelp.Name = "llbHelp";
            this.llbHelp.Size = new System.Drawing.Size(98, 13);
            this.llbHelp.TabIndex = 6;
            this.llbHelp.TabStop = true;
            this.llbHelp.Text = "Link zum Help-Text";
            this.llbHelp.Click += new System.EventHandler(this.LlbHelpClick);
            // 
            // SensorLengthInfoDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(294, 94);
            this.ControlBox = false;
            this.Controls.Add(this.llbHelp);
            this.Controls.Add(this.vpSensorLength);
            this.Controls.Add(this.vpSensorNominalLength);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorLengthInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.Deactivate += new System.EventHandler(this.SensorLengthInfoDialogDeactivate);
            ResumeLayout(false);
            PerformLayout();

            #endregion
        }

        #endregion

        #region Additional non designer code

        #region Overwrites

        protected override void InitSP()
        {
            base.InitSP();

            vpSensorNominalLength.LabelTranslationKey = Translations.ConfigurationInfoNominalLength.ID;
            // Both panels use the same sensor-length unit type, so the two values are shown in one
            // unit and can be compared directly. Axis[0] means only the first axis is shown.
            vpSensorNominalLength.UnitType = Manager.UnitTypeManager.GetLengthUnitType( UnitLengthType.UnitLengthType_SensorLength );
            vpSensorNominalLength.ValueVarLink = Params.CMAX.Axis[0].Configuration.Sensor.Length;

            vpSensorLength.LabelTranslationKey = Translations.ConfigurationInfoSensorLength.ID;
            vpSensorLength.UnitType = Manager.UnitTypeManager.GetLengthUnitType( UnitLengthType.UnitLengthType_SensorLength );
            vpSensorLength.ValueVarLink = Params.CMAX.Axis[0].Configuration.Sensor.LengthInternal;

            llbHelp.Text = Translations.ConfigurationInfoHelpLink.TranslatedMsg;

            HelpInfo.HelpFile = "ConfigurationPage";
            HelpInfo.Bookmark = "ConfigurationPageSensorLengthSpecial";
        }

        #endregion

        #region Events

        /// <summary>
        /// ServiceProvider must be a CMAXDataManager here, or the cast throws InvalidCastException.
        /// </summary>
        void LlbHelpClick(object sender, EventArgs e)
        {
            ((Manager.CMAXDataManager)ServiceProvider).Help.ShowHelp( this );
        }

        void SensorLengthInfoDialogDeactivate(object sender, EventArgs e)
        {
            // Hide leaves the form undisposed, so it can be shown again. Owner must be set
            // whenever the popup is shown, because the next line uses it without a null check.
            Hide();
            //Activate the parent form on deactivating the tooltip to push the tooltip in the background
            Owner.Activate();
        }

        #endregion

        #endregion
    }
}
