/*
 * Encoder setup page for one drive axis that binds its controls to drive parameters and gates the
 * auto-detect button on live drive status. The parameter constructor builds the controls, sets
 * translation keys and then help bookmarks. InitSP links the motor description, encoder offset and
 * phase sequence variables, assigns the "CalibrateEncoder" command, and subscribes to three status
 * variables of the device at AxisIndex. Each of those events re-runs UpdateControls, and CleanupSP
 * removes the same three handlers. IsValid reports page validity from the motor type and the
 * encoder variable.
 */
#region Using Directives

using System;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    /// <summary>
    /// Encoder setup panel.
    /// </summary>
    public class EncoderPanel : AxisPage
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EncoderPanel"/> class.
        /// </summary>
        public EncoderPanel()
        {
            // Only builds the controls; translation keys and help bookmarks are set only by the
            // configuration constructor below.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EncoderPanel"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public EncoderPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();

            // Must run before SetBookmarks, because the bookmarks copy the translation keys
            // assigned here; swapping the two calls would copy the designer's null keys instead.
            SetTranslationKeys();
            SetBookmarks();
        }

        #endregion

        public override CommunicationAdapter CommunicationAdapter
        {
            // The page supplies no communication adapter of its own.
            get { return null; }
        }


        #region Methods : Public

        /// <summary>
        /// Validity depends on the motor: for a motor that CmmxBaseLogic.IsMotorEmmsAs recognises
        /// from the description text, the page is always valid; for any other motor the encoder
        /// variable's Valid flag decides.
        /// </summary>
        public override bool IsValid()
        {
            // emms as motor specific logic: emmsAs motor always valid
            if (!CmmxBaseLogic.IsMotorEmmsAs(Params.Cmmx.Axis.Configuration.Motor.Description.Value))
            {
                return Params.Cmmx.Axis.Motor.Encoder.GetVar().Valid;
            }

            return true;
        }

        #endregion

        #region Methods : Protected

        /// <summary>
        /// Initialize the service provider
        /// </summary>
        protected override void InitSP()
        {
            // Base initialization runs first, before the bindings and subscriptions that read
            // Params.
            base.InitSP();

            // Bind variables
            valuePanelMotorName.ValueVarLink = Params.Cmmx.Axis.Configuration.Motor.Description;
            valuePanelOffsetAngle.ValueVarLink = Params.Cmmx.Axis.Motor.Encoder.Offset;

            // Both radio buttons link to the same PhaseSequence variable as one group, and the
            // GroupIndex values 0 and 1 tell the two buttons apart within it.
            radioButtonLeft.GroupIndex = 0;
            radioButtonRight.GroupIndex = 1; 
            radioButtonLeft.GroupVarLink = Params.Cmmx.Axis.Motor.Encoder.PhaseSequence; 
            radioButtonRight.GroupVarLink = Params.Cmmx.Axis.Motor.Encoder.PhaseSequence;

            // Set the unit type
            valuePanelOffsetAngle.UnitType = "Degree";

            // Bind buttons
            buttonAutoDetect.Command = "CalibrateEncoder";

            // Update control enabling
            Params.Drives.MultiDevice[AxisIndex].Status.TORNETORControl.ValueChanged += TORNETORControlValueChanged;
            // Each of these three handlers only calls UpdateControls, so any change in control
            // ownership, operation enable or digital inputs re-evaluates the auto-detect button.
            Params.Drives.MultiDevice[AxisIndex].Status.EnableOperation.ValueChanged += EnableOperationValueChanged;
            Params.Drives.MultiDevice[AxisIndex].Data.DigitalInputs.ValueChanged += DigitalInputsValueChanged;
            
            // Sets the initial button state from the current values, since no event may fire until
            // one of them changes.
            UpdateControls();
        }

        /// <summary>
        /// Cleanup the service provider
        /// </summary>
        protected override void CleanupSP()
        {
            // Unsubscribes the handlers added in InitSP from the same device; AxisIndex must still
            // hold the value used at subscription, or the handlers stay attached to the old
            // device.
            Params.Drives.MultiDevice[AxisIndex].Status.TORNETORControl.ValueChanged -= TORNETORControlValueChanged;
            Params.Drives.MultiDevice[AxisIndex].Status.EnableOperation.ValueChanged -= EnableOperationValueChanged;
            Params.Drives.MultiDevice[AxisIndex].Data.DigitalInputs.ValueChanged -= DigitalInputsValueChanged;

            // Base cleanup runs last, after the handlers are removed.
            base.CleanupSP();
        }

        /// <summary>
        /// Sets the translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            this.valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            this.groupBoxAdjustment.TranslationKey = Translations.MotorEncoderAdjustment.ID;
            this.valuePanelOffsetAngle.LabelTranslationKey = Translations.MotorEncoderOffsetAngle.ID;
            this.buttonAutoDetect.TranslationKey = Translations.MotorEncoderAutoDetect.ID;
            this.labelPhaseSequence.TranslationKey = Translations.MotorEncoderPhaseSequence.ID;
            this.radioButtonLeft.TranslationKey = Translations.PhaseSequenceLeft.ID;
            this.radioButtonRight.TranslationKey = Translations.PhaseSequenceRight.ID;

        }

        /// <summary>
        /// Sets the bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            // The help file is named after the runtime type, so a derived page gets its own file
            // name.
            this.HelpInfo.HelpFile = this.GetType().Name;

            this.valuePanelMotorName.HelpInfo.Bookmark = this.valuePanelMotorName.LabelTranslationKey;
            this.valuePanelOffsetAngle.HelpInfo.Bookmark = this.valuePanelOffsetAngle.LabelTranslationKey;
            this.buttonAutoDetect.HelpInfo.Bookmark = this.buttonAutoDetect.TranslationKey;
            // Both radio buttons point to the phase-sequence label's bookmark rather than keys of
            // their own.
            this.radioButtonLeft.HelpInfo.Bookmark = this.labelPhaseSequence.TranslationKey;
            this.radioButtonRight.HelpInfo.Bookmark = this.labelPhaseSequence.TranslationKey;
        }

        /// <summary>
        /// Handles the ValueChanged event of the TORNETORControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TORNETORControlValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Handles the ValueChanged event of the EnableOperation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EnableOperationValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Handles the ValueChanged event of the DigitalInputs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DigitalInputsValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Updates the controls.
        /// </summary>
        private void UpdateControls()
        {
            // Without a service provider Params can't be read, so the button keeps whatever
            // enabled state it already has.
            if (ServiceProvider == null)
            {
                return;
            }

            bool hasTORNETORControl = Params.Drives.MultiDevice[AxisIndex].Status.TORNETORControl.Value;
            bool bIsEnableOperation = Params.Drives.MultiDevice[AxisIndex].Status.EnableOperation.Value;
            // Tests one bit of the digital inputs word with the single-bit mask 1048576 (1 << 20);
            // for example, inputs 0x100001 give 1048576 > 0, true, while 0x000001 gives 0, false.
            bool isFixedStop = (Params.Drives.MultiDevice[AxisIndex].Data.DigitalInputs.Value & 1048576) > 0;
            // Enabled only when all three hold: the bit is set, control is held, and operation is
            // not enabled; with control held but operation enabled, the button stays disabled.
            buttonAutoDetect.Enabled = isFixedStop && hasTORNETORControl && !bIsEnableOperation;
        }

        #endregion

        #region Designer Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container only on explicit disposal and only if it was
                // created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAdjustment = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonRight = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonLeft = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.labelPhaseSequence = new Zallevia.EditorSDK.Forms.Label();
            this.buttonAutoDetect = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelOffsetAngle = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxAdjustment.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0;
            this.valuePanelMotorName.MinValue = 0;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(392, 24);
            this.valuePanelMotorName.TabIndex = 0;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // groupBoxAdjustment
            // 
            this.groupBoxAdjustment.ComponentsEnabled = true;
            this.groupBoxAdjustment.Controls.Add(this.radioButtonRight);
            this.groupBoxAdjustment.Controls.Add(this.radioButtonLeft);
            this.groupBoxAdjustment.Controls.Add(this.labelPhaseSequence);
            this.groupBoxAdjustment.Controls.Add(this.buttonAutoDetect);
            this.groupBoxAdjustment.Controls.Add(valuePanelOffsetAngle);
            this.groupBoxAdjustment.Location = new System.Drawing.Point(8, 40);
            this.groupBoxAdjustment.Name = "groupBoxAdjustment";
            this.groupBoxAdjustment.Size = new System.Drawing.Size(400, 120);
            this.groupBoxAdjustment.TabIndex = 1;
            this.groupBoxAdjustment.TabStop = false;
            this.groupBoxAdjustment.Text = "groupBoxAdjustment";
            this.groupBoxAdjustment.TranslationKey = null;
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.Enabled = false;
            this.radioButtonRight.Location = new System.Drawing.Point(256, 48);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(104, 24);
            this.radioButtonRight.TabIndex = 2;
            this.radioButtonRight.Text = "radioButtonRight";
            this.radioButtonRight.TranslationKey = null;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.Enabled = false;
            this.radioButtonLeft.Location = new System.Drawing.Point(152, 48);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(104, 24);
            this.radioButtonLeft.TabIndex = 1;
            this.radioButtonLeft.Text = "radioButtonLeft";
            this.radioButtonLeft.TranslationKey = null;
            // 
            // labelPhaseSequence
            // 
            this.labelPhaseSequence.Location = new System.Drawing.Point(8, 48);
            this.labelPhaseSequence.Name = "labelPhaseSequence";
            this.labelPhaseSequence.Size = new System.Drawing.Size(144, 23);
            this.labelPhaseSequence.TabIndex = 3;
            this.labelPhaseSequence.Text = "labelPhaseSequence";
            this.labelPhaseSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhaseSequence.TextVarLink = null;
            // 
            // buttonAutoDetect
            // 
            this.buttonAutoDetect.Command = null;
            this.buttonAutoDetect.Location = new System.Drawing.Point(8, 80);
            this.buttonAutoDetect.MouseDownCommand = null;
            this.buttonAutoDetect.MouseUpCommand = null;
            this.buttonAutoDetect.Name = "buttonAutoDetect";
            this.buttonAutoDetect.Size = new System.Drawing.Size(170, 27);
            this.buttonAutoDetect.TabIndex = 3;
            this.buttonAutoDetect.Text = "buttonAutoDetect";
            // 
            // valuePanelOffsetAngle
            // 
            this.valuePanelOffsetAngle.AutoHeight = true;
            this.valuePanelOffsetAngle.Command = null;
            this.valuePanelOffsetAngle.Editable = false;
            this.valuePanelOffsetAngle.LabelText = "valuePanelOffsetAngle";
            this.valuePanelOffsetAngle.LabelWidth = 144;
            this.valuePanelOffsetAngle.LinkedVar = null;
            this.valuePanelOffsetAngle.Location = new System.Drawing.Point(8, 24);
            this.valuePanelOffsetAngle.MaxValue = 0;
            this.valuePanelOffsetAngle.MinValue = 0;
            this.valuePanelOffsetAngle.Name = "valuePanelOffsetAngle";
            this.valuePanelOffsetAngle.Size = new System.Drawing.Size(264, 20);
            this.valuePanelOffsetAngle.TabIndex = 0;
            this.valuePanelOffsetAngle.TabStop = false;
            this.valuePanelOffsetAngle.UnitWidth = 56;
            this.valuePanelOffsetAngle.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOffsetAngle.ValueMaxLength = 30;
            this.valuePanelOffsetAngle.ValueText = "";
            // 
            // EncoderPanel
            // 
            this.Controls.Add(this.groupBoxAdjustment);
            this.Controls.Add(this.valuePanelMotorName);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EncoderPanel";
            this.Size = new System.Drawing.Size(1130, 571);
            this.groupBoxAdjustment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Member

        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdjustment;

        /// <summary>
        /// Created non-editable in the designer; InitSP links it to the encoder offset and shows it
        /// in degrees.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOffsetAngle;

        private Zallevia.EditorSDK.Forms.Button buttonAutoDetect;

        private Zallevia.EditorSDK.Forms.Label labelPhaseSequence;

        /// <summary>
        /// Both radio buttons are created disabled in the designer, and nothing in this class
        /// enables them.
        /// </summary>
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonLeft;

        private Zallevia.EditorSDK.Forms.RadioButton radioButtonRight;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
