/*
 * Edits three default motion values (velocity, acceleration and jerk) through three value panels
 * inside one group box, and exposes each panel's bound variable as a string property. When the
 * service provider is set, InitSP first runs the base setup, which calls SetAxisIndex to pick
 * axis-dependent units for velocity and acceleration. It then assigns translation keys, help
 * bookmarks and a fixed percent unit for jerk. Later AxisIndex changes only reassign the two
 * axis-dependent units.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>
    /// <para>This class implements a user control for the 'Defaults' category of the PlugIn 'CMMXBase'.</para>
    /// </summary>
    public class DefaultsControl : AxisUserControl
    {

        private System.ComponentModel.IContainer components;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDefaults;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultAcceleration;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultJerk;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDefaultVelocity;


        /// <summary><inheritdoc cref="DefaultsControl"/></summary>
        public DefaultsControl()
        {
            // Creates the panels and the group box; the properties below dereference these fields,
            // so this must run before any of them is used.
            this.InitializeComponent();
        }

        /// <summary><inheritdoc /></summary>
        public string DefaultVelocityValueVar
        {
            // Reads and writes straight through to the panel, so the control keeps no copy of the
            // variable name; the two properties below work the same way.
            get { return this.valuePanelDefaultVelocity.ValueVar; }
            set { this.valuePanelDefaultVelocity.ValueVar = value; }
        }
        /// <summary><inheritdoc /></summary>
        public string DefaultAccelerationValueVar
        {
            get { return this.valuePanelDefaultAcceleration.ValueVar; }
            set { this.valuePanelDefaultAcceleration.ValueVar = value; }
        }
        /// <summary><inheritdoc /></summary>
        public string DefaultJerkValueVar
        {
            get { return this.valuePanelDefaultJerk.ValueVar; }
            set { this.valuePanelDefaultJerk.ValueVar = value; }
        }

        /// <summary><inheritdoc /></summary>
        protected override void InitSP()
        {
            base.InitSP();

            // the group box containing all other control
            this.groupBoxDefaults.TranslationKey = Translations.DefaultsGroup.ID;

            this.valuePanelDefaultJerk.LabelTranslationKey = Translations.DefaultsJerk.ID;
            this.valuePanelDefaultAcceleration.LabelTranslationKey = Translations.DefaultsAcceleration.ID;
            this.valuePanelDefaultVelocity.LabelTranslationKey = Translations.DefaultsVelocity.ID;

            // Each bookmark copies the label key assigned just above, so these lines must stay
            // after those assignments or they would pick up the earlier key.
            this.valuePanelDefaultAcceleration.HelpInfo.Bookmark = this.valuePanelDefaultAcceleration.LabelTranslationKey;
            this.valuePanelDefaultVelocity.HelpInfo.Bookmark = this.valuePanelDefaultVelocity.LabelTranslationKey;
            this.valuePanelDefaultJerk.HelpInfo.Bookmark = this.valuePanelDefaultJerk.LabelTranslationKey;

            // Jerk gets a fixed unit here and is not touched by SetAxisIndex, unlike velocity and
            // acceleration.
            valuePanelDefaultJerk.UnitType = "Percent";
        }

        /// <summary>
        /// <para>Implements reaction to changes in axis indicies used by the CMMXBase plugin.</para>
        /// </summary>
        protected override void SetAxisIndex()
        {
            // Runs from the base InitSP and, once a service provider exists, on every AxisIndex
            // set, so these two units follow the selected axis.
            this.valuePanelDefaultAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
            this.valuePanelDefaultVelocity.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
        }

        /// <summary><inheritdoc /></summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDefaults = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelDefaultJerk = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDefaultAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelDefaultVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxDefaults.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDefaults
            // 
            this.groupBoxDefaults.ComponentsEnabled = true;
            this.groupBoxDefaults.Controls.Add(this.valuePanelDefaultJerk);
            this.groupBoxDefaults.Controls.Add(this.valuePanelDefaultAcceleration);
            this.groupBoxDefaults.Controls.Add(this.valuePanelDefaultVelocity);
            this.groupBoxDefaults.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDefaults.Name = "groupBoxDefaults";
            this.groupBoxDefaults.Size = new System.Drawing.Size(400, 104);
            this.groupBoxDefaults.TabIndex = 32;
            this.groupBoxDefaults.TabStop = false;
            this.groupBoxDefaults.Text = "groupBoxDefaults";
            this.groupBoxDefaults.TranslationKey = null;
            // 
            // valuePanelDefaultJerk
            // 
            this.valuePanelDefaultJerk.AutoHeight = true;
            this.valuePanelDefaultJerk.LabelText = "valuePanelDefaultJerk";
            this.valuePanelDefaultJerk.LabelWidth = 144;
            this.valuePanelDefaultJerk.LinkedVar = null;
            this.valuePanelDefaultJerk.Location = new System.Drawing.Point(8, 72);
            this.valuePanelDefaultJerk.Name = "valuePanelDefaultJerk";
            this.valuePanelDefaultJerk.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDefaultJerk.TabIndex = 2;
            this.valuePanelDefaultJerk.UnitWidth = 56;
            this.valuePanelDefaultJerk.ValueText = "";
            // 
            // valuePanelDefaultAcceleration
            // 
            this.valuePanelDefaultAcceleration.AutoHeight = true;
            this.valuePanelDefaultAcceleration.LabelText = "valuePanelDefaultAcceleration";
            this.valuePanelDefaultAcceleration.LabelWidth = 144;
            this.valuePanelDefaultAcceleration.LinkedVar = null;
            this.valuePanelDefaultAcceleration.Location = new System.Drawing.Point(8, 48);
            this.valuePanelDefaultAcceleration.Name = "valuePanelDefaultAcceleration";
            this.valuePanelDefaultAcceleration.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDefaultAcceleration.TabIndex = 1;
            this.valuePanelDefaultAcceleration.UnitWidth = 56;
            this.valuePanelDefaultAcceleration.ValueText = "";
            // 
            // valuePanelDefaultVelocity
            // 
            this.valuePanelDefaultVelocity.AutoHeight = true;
            this.valuePanelDefaultVelocity.LabelText = "valuePanelDefaultVelocity";
            this.valuePanelDefaultVelocity.LabelWidth = 144;
            this.valuePanelDefaultVelocity.LinkedVar = null;
            this.valuePanelDefaultVelocity.Location = new System.Drawing.Point(8, 24);
            this.valuePanelDefaultVelocity.Name = "valuePanelDefaultVelocity";
            this.valuePanelDefaultVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelDefaultVelocity.TabIndex = 0;
            this.valuePanelDefaultVelocity.UnitWidth = 56;
            this.valuePanelDefaultVelocity.ValueText = "";
            // 
            // DefaultsControl
            // 
            this.Controls.Add(this.groupBoxDefaults);
            this.Name = "DefaultsControl";
            this.Size = new System.Drawing.Size(400, 104);
            this.groupBoxDefaults.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion Windows Form Designer generated code

    }
}
