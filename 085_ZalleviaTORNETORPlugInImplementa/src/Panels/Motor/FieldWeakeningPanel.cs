/*
 * Shows the motor field-weakening settings for one axis: an enable check box, current,
 * start-velocity and end-velocity fields, and a button that requests default values, below a
 * read-only motor description. InitSP binds the controls to the field-reduction parameters and
 * subscribes to changes of the enable flag, and CleanupSP removes that subscription, so the two
 * must stay paired. Each change of the flag runs UpdateControls, which deactivates the three value
 * fields and disables the button while field weakening is off. The field-reduction group is
 * validated only while it is enabled.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    /// <summary>
    /// FieldWeakeningPanel for Motor
    /// </summary>
    public class FieldWeakeningPanel : AxisPage
    {
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMotorName;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFieldWeakening;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelStartVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCurrent;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableFieldWeakening;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelEndVelocity;
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
        /// <summary>
        /// Stays null until InitializeComponent creates it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldWeakeningPanel"/> class.
        /// </summary>
        public FieldWeakeningPanel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="FieldWeakeningPanel"/> class.
        /// </summary>
        public FieldWeakeningPanel(AxisPageConfiguration configuration) : base(configuration)
        {
            InitializeComponent();
            SetTranslationKeys();
            // SetBookmarks reads the keys set just before it, so it must follow
            // SetTranslationKeys.
            SetBookmarks();
        }

        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        /// <returns></returns>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Synchronisation goes through a single SyncUnitFieldReduction built from the
                // current ServiceProvider rather than one unit per panel, and a new adapter is
                // created on each read.
                var syncUnits = new System.Collections.ArrayList
                {
                    new SyncUnitFieldReduction(ServiceProvider)
                };

                return new AxisCommunicationAdapter(
                    AxisIndex, 
                    Translations.TreeViewMotor.ID,
                    null, null, 
                    (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Returns true if input is valid.
        /// Shows MessageBox with error messages.
        /// </summary>
        /// <returns>true if parameters are valid</returns>
        public override bool IsValid()
        {
            // With field weakening disabled the group check is skipped entirely; for example,
            // Enable false with an invalid field-reduction group still reaches base.IsValid and is
            // judged only by it.
            if (Params.Cmmx.Axis.Motor.FieldReduction.Enable.Value)
            {
                if (!Params.Cmmx.Axis.Motor.FieldReduction.GetVar().Valid)
                {
                    return false;
                }
            }

            return base.IsValid();
        }

        /// <summary>
        /// Initializes service provider related code.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            
            checkBoxEnableFieldWeakening.CheckedVarLink     = Params.Cmmx.Axis.Motor.FieldReduction.Enable;
            valuePanelStartVelocity.ValueVarLink            = Params.Cmmx.Axis.Motor.FieldReduction.StartVelocity;
            valuePanelEndVelocity.ValueVarLink              = Params.Cmmx.Axis.Motor.FieldReduction.EndVelocity;
            valuePanelCurrent.ValueVarLink                  = Params.Cmmx.Axis.Motor.FieldReduction.Current;
            valuePanelMotorName.ValueVarLink                = Params.Cmmx.Axis.Configuration.Motor.Description;

            // The velocity unit type is looked up per axis index, while the current field uses a
            // fixed unit type.
            valuePanelStartVelocity.UnitType                = UnitTypeManager.GetVelocityUnitType(AxisIndex);
            valuePanelEndVelocity.UnitType                  = UnitTypeManager.GetVelocityUnitType(AxisIndex);
            valuePanelCurrent.UnitType                      = "Current";

            // Subscribing to the parameter itself, not to the check box, keeps the field states in
            // step with every change of the flag's value.
            Params.Cmmx.Axis.Motor.FieldReduction.Enable.ValueChanged += FieldReductionEnableValueChanged;

            // Called once directly so the controls match the current flag at once, since the
            // handler only fires on later changes.
            UpdateControls();
        }

        protected override void CleanupSP()
        {
            // Unsubscribing before base.CleanupSP mirrors InitSP, which subscribes after
            // base.InitSP; without it the parameter would keep calling UpdateControls on this page
            // after cleanup.
            Params.Cmmx.Axis.Motor.FieldReduction.Enable.ValueChanged -= FieldReductionEnableValueChanged;
            
            base.CleanupSP();
        }

        /// <summary>
        /// Sets the translation keys.
        /// </summary>
        protected void SetTranslationKeys()
        {
            groupBoxFieldWeakening.TranslationKey = Translations.MotorCurrentControlGroupFieldReduction.ID;
            checkBoxEnableFieldWeakening.TranslationKey = Translations.MotorCurrentControlFieldReductionEnable.ID;
            valuePanelStartVelocity.LabelTranslationKey = Translations.MotorCurrentControlFieldReductionStartVelocity.ID;
            valuePanelEndVelocity.LabelTranslationKey = Translations.MotorCurrentControlFieldReductionEndVelocity.ID;
            valuePanelCurrent.LabelTranslationKey = Translations.MotorCurrentControlFieldReductionCurrent.ID;            
            valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;
            buttonDefault.TranslationKey            = Translations.MotorCurrentControlFieldReductionDefaultValues.ID;
        }

        /// <summary>
        /// Sets the bookmarks.
        /// </summary>
        protected void SetBookmarks()
        {
            HelpInfo.HelpFile = GetType().Name;

            // The check box and the button use TranslationKey and the value panels use
            // LabelTranslationKey, matching which key each control was given in
            // SetTranslationKeys.
            checkBoxEnableFieldWeakening.HelpInfo.Bookmark = checkBoxEnableFieldWeakening.TranslationKey;
            valuePanelStartVelocity.HelpInfo.Bookmark = valuePanelStartVelocity.LabelTranslationKey;
            valuePanelEndVelocity.HelpInfo.Bookmark = valuePanelEndVelocity.LabelTranslationKey;
            valuePanelCurrent.HelpInfo.Bookmark = valuePanelCurrent.LabelTranslationKey;
            valuePanelMotorName.HelpInfo.Bookmark = valuePanelMotorName.LabelTranslationKey;
            buttonDefault.HelpInfo.Bookmark = buttonDefault.TranslationKey;
        }

        /// <summary>
        /// Handles the change of the value of field weakening enable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FieldReductionEnableValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Updates the enable state of the controls depending on the selection
        /// </summary>
        void UpdateControls()
        {
            var isEnabled = Params.Cmmx.Axis.Motor.FieldReduction.Enable.Value;
            // Deactivated is the inverse of the flag: with Enable true all three fields are active
            // and the button is enabled, and with Enable false they are deactivated and the button
            // is disabled; the check box and the motor name are never changed here.
            valuePanelCurrent.Deactivated = !isEnabled;
            valuePanelStartVelocity.Deactivated = !isEnabled;
            valuePanelEndVelocity.Deactivated = !isEnabled;

            buttonDefault.Enabled = isEnabled;
        }

        /// <summary>
        /// Handles the Click event of the ButtonDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonDefault_Click(object sender, EventArgs e)
        {
            // Sends the "ResetFieldReduction" command with null arguments through the service
            // provider; this page does not change any parameter values itself.
            ServiceProvider.SendCommand("ResetFieldReduction", (CommandEventArgs)null);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Same guard as on the other pages: the container is null if InitializeComponent
                // never ran.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxFieldWeakening = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.checkBoxEnableFieldWeakening = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelEndVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelStartVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCurrent = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxFieldWeakening.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.DisplayFormat.ReadOnly = false;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.EditFormat.ReadOnly = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0D;
            this.valuePanelMotorName.MinValue = 0D;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(392, 24);
            this.valuePanelMotorName.TabIndex = 21;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // groupBoxFieldWeakening
            // 
            this.groupBoxFieldWeakening.ComponentsEnabled = true;
            this.groupBoxFieldWeakening.Controls.Add(this.buttonDefault);
            this.groupBoxFieldWeakening.Controls.Add(this.checkBoxEnableFieldWeakening);
            this.groupBoxFieldWeakening.Controls.Add(this.valuePanelEndVelocity);
            this.groupBoxFieldWeakening.Controls.Add(this.valuePanelStartVelocity);
            this.groupBoxFieldWeakening.Controls.Add(this.valuePanelCurrent);
            this.groupBoxFieldWeakening.Location = new System.Drawing.Point(16, 46);
            this.groupBoxFieldWeakening.Name = "groupBoxFieldWeakening";
            this.groupBoxFieldWeakening.Size = new System.Drawing.Size(400, 124);
            this.groupBoxFieldWeakening.TabIndex = 22;
            this.groupBoxFieldWeakening.TabStop = false;
            this.groupBoxFieldWeakening.Text = "groupBoxBrakeGroup";
            this.groupBoxFieldWeakening.TranslationKey = null;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(277, 92);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(117, 23);
            this.buttonDefault.TabIndex = 4;
            this.buttonDefault.Text = "Standardwerte";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // checkBoxEnableFieldWeakening
            // 
            this.checkBoxEnableFieldWeakening.CheckedVarLink = null;
            this.checkBoxEnableFieldWeakening.Location = new System.Drawing.Point(7, 20);
            this.checkBoxEnableFieldWeakening.Name = "checkBoxEnableFieldWeakening";
            this.checkBoxEnableFieldWeakening.Size = new System.Drawing.Size(184, 17);
            this.checkBoxEnableFieldWeakening.TabIndex = 3;
            this.checkBoxEnableFieldWeakening.Text = "checkBoxEnableFieldWeakening";
            this.checkBoxEnableFieldWeakening.UseVisualStyleBackColor = true;
            // 
            // valuePanelEndVelocity
            // 
            this.valuePanelEndVelocity.AutoHeight = true;
            this.valuePanelEndVelocity.Command = null;
            this.valuePanelEndVelocity.DisplayFormat.ReadOnly = false;
            this.valuePanelEndVelocity.EditFormat.ReadOnly = false;
            this.valuePanelEndVelocity.LabelText = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.LabelWidth = 144;
            this.valuePanelEndVelocity.LinkedVar = null;
            this.valuePanelEndVelocity.Location = new System.Drawing.Point(7, 95);
            this.valuePanelEndVelocity.MaxValue = 0D;
            this.valuePanelEndVelocity.MinValue = 0D;
            this.valuePanelEndVelocity.Name = "valuePanelEndVelocity";
            this.valuePanelEndVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelEndVelocity.TabIndex = 2;
            this.valuePanelEndVelocity.UnitWidth = 56;
            this.valuePanelEndVelocity.ValueText = "";
            // 
            // valuePanelStartVelocity
            // 
            this.valuePanelStartVelocity.AutoHeight = true;
            this.valuePanelStartVelocity.Command = null;
            this.valuePanelStartVelocity.DisplayFormat.ReadOnly = false;
            this.valuePanelStartVelocity.EditFormat.ReadOnly = false;
            this.valuePanelStartVelocity.LabelText = "valuePanelStartVelocity";
            this.valuePanelStartVelocity.LabelWidth = 144;
            this.valuePanelStartVelocity.LinkedVar = null;
            this.valuePanelStartVelocity.Location = new System.Drawing.Point(7, 69);
            this.valuePanelStartVelocity.MaxValue = 0D;
            this.valuePanelStartVelocity.MinValue = 0D;
            this.valuePanelStartVelocity.Name = "valuePanelStartVelocity";
            this.valuePanelStartVelocity.Size = new System.Drawing.Size(264, 20);
            this.valuePanelStartVelocity.TabIndex = 1;
            this.valuePanelStartVelocity.UnitWidth = 56;
            this.valuePanelStartVelocity.ValueText = "";
            // 
            // valuePanelCurrent
            // 
            this.valuePanelCurrent.AutoHeight = true;
            this.valuePanelCurrent.Command = null;
            this.valuePanelCurrent.DisplayFormat.ReadOnly = false;
            this.valuePanelCurrent.EditFormat.ReadOnly = false;
            this.valuePanelCurrent.LabelText = "valuePanelCurrent";
            this.valuePanelCurrent.LabelWidth = 144;
            this.valuePanelCurrent.LinkedVar = null;
            this.valuePanelCurrent.Location = new System.Drawing.Point(7, 43);
            this.valuePanelCurrent.MaxValue = 0D;
            this.valuePanelCurrent.MinValue = 0D;
            this.valuePanelCurrent.Name = "valuePanelCurrent";
            this.valuePanelCurrent.Size = new System.Drawing.Size(264, 20);
            this.valuePanelCurrent.TabIndex = 0;
            this.valuePanelCurrent.UnitWidth = 56;
            this.valuePanelCurrent.ValueText = "";
            // 
            // FieldWeakeningPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valuePanelMotorName);
            this.Controls.Add(this.groupBoxFieldWeakening);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "FieldWeakeningPanel";
            this.Size = new System.Drawing.Size(1132, 663);
            this.groupBoxFieldWeakening.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
