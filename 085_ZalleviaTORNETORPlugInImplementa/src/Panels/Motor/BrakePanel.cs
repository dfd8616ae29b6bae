/*
 * Shows a motor brake page for one axis: a read-only motor description above a group holding
 * lock-delay and unlock-delay fields. The configured constructor builds the controls, then assigns
 * translation keys, then derives help bookmarks from those keys, so that order matters. InitSP
 * binds the controls to brake parameters after the base setup, and CommunicationAdapter names the
 * fields that axis communication synchronises. IsValid judges the brake parameter group as a
 * whole.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    /// <summary>
    /// Brake Control.
    /// </summary>
    public class BrakePanel : AxisPage
    {
        /// <summary>
        /// Owns designer components such as the group box, which is created with this container so
        /// that it is disposed along with the panel.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxBrakeGroup;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelLockDelay;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelUnlockDelay;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container stays null if InitializeComponent has not run, so the check
                // prevents a null dereference during disposal.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxBrakeGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelUnlockDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelLockDelay = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();

            this.groupBoxBrakeGroup.SuspendLayout();
            this.SuspendLayout();

            // 
            // groupBoxBrakeGroup
            // 
            this.groupBoxBrakeGroup.ComponentsEnabled = true;
            this.groupBoxBrakeGroup.Controls.Add(this.valuePanelUnlockDelay);
            this.groupBoxBrakeGroup.Controls.Add(this.valuePanelLockDelay);
            this.groupBoxBrakeGroup.Location = new System.Drawing.Point(8, 48);
            this.groupBoxBrakeGroup.Name = "groupBoxBrakeGroup";
            this.groupBoxBrakeGroup.Size = new System.Drawing.Size(400, 80);
            this.groupBoxBrakeGroup.TabIndex = 20;
            this.groupBoxBrakeGroup.TabStop = false;
            this.groupBoxBrakeGroup.Text = "groupBoxBrakeGroup";
            this.groupBoxBrakeGroup.TranslationKey = null;
            // 
            // valuePanelUnlockDelay
            // 
            this.valuePanelUnlockDelay.AutoHeight = true;
            this.valuePanelUnlockDelay.LabelText = "valuePanelUnlockDelay";
            this.valuePanelUnlockDelay.LabelWidth = 144;
            this.valuePanelUnlockDelay.LinkedVar = null;
            this.valuePanelUnlockDelay.Location = new System.Drawing.Point(8, 48);
            this.valuePanelUnlockDelay.Name = "valuePanelUnlockDelay";
            this.valuePanelUnlockDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelUnlockDelay.TabIndex = 1;
            this.valuePanelUnlockDelay.UnitWidth = 56;
            this.valuePanelUnlockDelay.ValueText = "";
            this.valuePanelUnlockDelay.ValueTranslate = true;
            // 
            // valuePanelLockDelay
            // 
            this.valuePanelLockDelay.AutoHeight = true;
            this.valuePanelLockDelay.LabelText = "valuePanelLockDelay";
            this.valuePanelLockDelay.LabelWidth = 144;
            this.valuePanelLockDelay.LinkedVar = null;
            this.valuePanelLockDelay.Location = new System.Drawing.Point(8, 24);
            this.valuePanelLockDelay.Name = "valuePanelLockDelay";
            this.valuePanelLockDelay.Size = new System.Drawing.Size(264, 20);
            this.valuePanelLockDelay.TabIndex = 0;
            this.valuePanelLockDelay.UnitWidth = 56;
            this.valuePanelLockDelay.ValueText = "";
            this.valuePanelLockDelay.ValueTranslate = true;

            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(392, 24);
            this.valuePanelMotorName.TabIndex = 10;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;

            // 
            // BrakePanel
            // 
            this.Controls.Add(this.valuePanelMotorName);
            this.Controls.Add(this.groupBoxBrakeGroup);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorBrakeControl";
            this.Size = new System.Drawing.Size(836, 594);

            this.groupBoxBrakeGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BrakePanel"/> class.
        /// </summary>
        public BrakePanel()
        {
            // This constructor only builds the controls; no translation keys or help bookmarks are
            // assigned on this path.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrakePanel"/> class.
        /// </summary>
        public BrakePanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            SetTranslationKeys();
            // SetBookmarks copies the label translation keys, so it has to run after
            // SetTranslationKeys; in the reverse order the bookmarks would be copied before any
            // keys were set.
            SetBookmarks();
        }

        /// <summary>
        /// Gets the CommunicationAdapter.
        /// </summary>
        /// <returns>CommunicationAdapter</returns>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list is built on every read of the property; only the two delay panels are
                // synchronised, while the motor description is display-only and not listed.
                var syncUnits = new System.Collections.ArrayList 
                {
                    new SynchronisationUnit(this.valuePanelUnlockDelay),
                    new SynchronisationUnit(this.valuePanelLockDelay)
                };

                // The adapter is keyed by this page's axis index and the motor tree-view entry;
                // the untyped ArrayList is converted into the typed SynchronisationUnit array the
                // constructor takes.
                return new AxisCommunicationAdapter(
                    AxisIndex, 
                    Translations.TreeViewMotor.ID,
                    null,
                    null,
                    (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Returns true if input is valid.
        /// Shows Messagebox with error messages.
        /// </summary>
        /// <returns>true if every input is valid</returns>
        public override bool IsValid()
        {
            // Validity comes from the Valid flag of the brake parameter group as a whole rather
            // than from the individual panels.
            return Params.Cmmx.Axis.Motor.Brake.GetVar().Valid;
        }

        /// <summary>
        /// Init service provider related code.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Bindings are made only after base.InitSP has run; the motor name is taken from the
            // axis configuration's motor description, not from a brake parameter.
            valuePanelUnlockDelay.ValueVarLink  = Params.Cmmx.Axis.Motor.Brake.UnlockDelay;
            valuePanelLockDelay.ValueVarLink    = Params.Cmmx.Axis.Motor.Brake.LockDelay;
            valuePanelMotorName.ValueVarLink    = Params.Cmmx.Axis.Configuration.Motor.Description;
            
            // Only the two delays get a unit type, because the motor name panel hides its unit
            // (ShowUnit is false in the designer).
            valuePanelUnlockDelay.UnitType      = "Time";
            valuePanelLockDelay.UnitType        = "Time";
        }

        /// <summary>
        /// Set the translation keys for the controls.
        /// </summary>
        protected void SetTranslationKeys()
        {
            groupBoxBrakeGroup.TranslationKey       = Translations.MotorBrakeBrakeGroup.ID;
            valuePanelUnlockDelay.LabelTranslationKey = Translations.MotorBrakeUnlockDelay.ID;
            valuePanelLockDelay.LabelTranslationKey = Translations.MotorBrakeLockDelay.ID;
            valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
        }

        /// <summary>
        /// Sets bookmarks for tooltip help
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file name is the runtime type name, so a subclass of this page gets its own
            // help file name.
            HelpInfo.HelpFile = GetType().Name;

            // Each bookmark equals the control's label translation key, so a key changed in
            // SetTranslationKeys also moves its help entry.
            valuePanelUnlockDelay.HelpInfo.Bookmark = valuePanelUnlockDelay.LabelTranslationKey;
            valuePanelLockDelay.HelpInfo.Bookmark = valuePanelLockDelay.LabelTranslationKey;
            valuePanelMotorName.HelpInfo.Bookmark = valuePanelMotorName.LabelTranslationKey;
        }
    }
}
