/*
 * Presents a form for the controller's synchronization settings: the mode, increment count, gear
 * ratio, speed filter and four flags, grouped into an encoder data box and an options box. Each
 * setup override binds a control to a Params.CmmpAs.Controller.Synchronization variable by its
 * FullName, or sets its translation key, help bookmark or unit. InitSP subscribes to the mode
 * variable's change event and CleanupSP removes that subscription. When the mode changes,
 * UpdateCheckBoxes switches which option checkboxes can be edited, and it may force the zero-pulse
 * flag on. GetSynchronisationUnits gives callers one unit per bound control.
 */
#region Usings
 
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Protocol.Constants;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Tracing;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CMMPPARProtocol.Constants;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.ControlInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
#endregion
 
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    internal class EncoderX10 : CmmpAsUserControl
    {
        private GearboxPanel gearBox;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxEncoderData;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
        private ValuePanel valuePanelNumberOfIncrements;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxDisableTraceAB;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxSupressZeroPulse;
        private ComboPanel comboPanelMode;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxDeactiveCounterSignals;
        private ValuePanel valuePanelSpeedFilter;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxReverseDirection;
        /// <summary>
        /// Container that owns both group boxes, since they are built with it in
        /// InitializeComponent, and that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
 
        #region TORNETOR Methods
 
        public EncoderX10()
        {
            InitializeComponent();
        }
 
        /// <summary>
        /// Wraps each bound control in a synchronisation unit: mode, increments, gearbox, speed
        /// filter, then the four checkboxes. The gearbox gets the CmmpAs-specific unit type, which
        /// takes the whole panel and so covers both of its bound variables, numerator and
        /// denominator.
        /// </summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[] GetSynchronisationUnits()
        {
            List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit> units = new List<Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit>()
            {
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.comboPanelMode), 
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelNumberOfIncrements), 
              new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits.SynchronisationUnitGearBox(this.gearBox), 
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelSpeedFilter), 
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.checkBoxDisableTraceAB),
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.checkBoxSupressZeroPulse),
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.checkBoxDeactiveCounterSignals),
              new Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit(this.checkBoxReverseDirection),
            };

            return units.ToArray();
        }

        /// <summary>
        /// Reads the Valid flag of the synchronization variable group as a whole, not of any single
        /// control on this form.
        /// </summary>
        public bool IsValid()
        {
            return Params.CmmpAs.Controller.Synchronization.GetVar().Valid;
        }
        
        /// <summary>
        /// Calls the base first, then subscribes to mode changes. UpdateCheckBoxes then runs at
        /// once, because the event fires only on later changes; without this call the checkbox
        /// states would not match the mode already loaded.
        /// </summary>
        protected override void InitSP() 
        {
            base.InitSP();
            Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged += new EventHandler(Mode_ValueChanged);
            UpdateCheckBoxes();
        }

        protected override void CleanupSP()
        {
            // Removing a new delegate works because C# delegates match on target and method.
            // Without the removal the handler would keep running after cleanup.
            Params.CmmpAs.Controller.Synchronization.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
            base.CleanupSP();
        }

        protected override void SetupHelp()
        {
            base.SetupHelp();
            // Each bookmark names the help topic shown for that control. The mode combo uses the
            // "SignalForm" topic.
            gearBox.HelpInfo.Bookmark = "GearBox";
            checkBoxReverseDirection.HelpInfo.Bookmark = "ReverseDirection";
            valuePanelNumberOfIncrements.HelpInfo.Bookmark = "NumberOfIncrements";
            checkBoxDisableTraceAB.HelpInfo.Bookmark = "DisableTraceAB";
            checkBoxSupressZeroPulse.HelpInfo.Bookmark = "SupressZeroPulse";
            comboPanelMode.HelpInfo.Bookmark = "SignalForm";
            checkBoxDeactiveCounterSignals.HelpInfo.Bookmark = "DeactivateCounterSignal";
            valuePanelSpeedFilter.HelpInfo.Bookmark = "SpeedFilter";
        }
 
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            // These keys replace the placeholder Text values the designer assigns in
            // InitializeComponent.
            this.groupBoxEncoderData.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.Title";
            this.gearBox.LabelTranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.Ratio";
            this.checkBoxReverseDirection.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.ReverseDirection";
            this.valuePanelSpeedFilter.LabelTranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.SpeedFilter";
            this.valuePanelNumberOfIncrements.LabelTranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.NumberOfIncrements";
            this.comboPanelMode.LabelTranslationKey = "CmmpAs.UI.Controls.EncoderX10.EncoderData.SignalForm";

            groupBoxOptions.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.Options.Title";
            checkBoxDisableTraceAB.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.Options.DisableTraceAB";
            checkBoxSupressZeroPulse.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.Options.SuppressZeroPulse";
            checkBoxDeactiveCounterSignals.TranslationKey = "CmmpAs.UI.Controls.EncoderX10.Options.DeactiveCounterSignals";
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // The gear ratio's numerator binds to Gear.Shaft and its denominator to DisplayMotor,
            // two variables that do not share a parent.
            this.gearBox.NumeratorValueVar = Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName;
            this.gearBox.DenominatorValueVar = Params.CmmpAs.Controller.Synchronization.DisplayMotor.FullName;
            
            this.checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName;
            this.valuePanelNumberOfIncrements.ValueVar = Params.CmmpAs.Controller.Synchronization.LineCount.FullName;
            this.checkBoxDisableTraceAB.CheckedVar = Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName;
            this.checkBoxSupressZeroPulse.CheckedVar = Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName;
            this.comboPanelMode.ValueVar = Params.CmmpAs.Controller.Synchronization.Mode.FullName;
            this.checkBoxDeactiveCounterSignals.CheckedVar = Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName;
            this.valuePanelSpeedFilter.ValueVar = Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName;
        }

        protected override void SetupUnitTypes()
        {
            base.SetupUnitTypes();
            
            // Only the speed filter gets a unit type, milliseconds. The increment count is set up
            // without one.
            this.valuePanelSpeedFilter.UnitType = "TimeMilliSeconds";
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Called when [mode value changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Mode_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateCheckBoxes();
        }
        #endregion

        /// <summary>
        /// Example: if the mode is anything other than ABN, the SupressZeroPulse parameter itself
        /// is set to true, not just its checkbox. The trace and zero-pulse boxes are then locked
        /// and only the counter-signal box is editable. Switching back to ABN reverses which boxes
        /// are enabled but leaves SupressZeroPulse true until the user clears it.
        /// </summary>
        private void UpdateCheckBoxes()
        {
            if (Params.CmmpAs.Controller.Synchronization.Mode.Value != CMMPASVarsT.SynchronizationModeEnum.ABN)
            {
                Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.Value = true;
                this.checkBoxDisableTraceAB.Enabled = false;
                this.checkBoxSupressZeroPulse.Enabled = false;
                this.checkBoxDeactiveCounterSignals.Enabled = true;
            }
            else
            {
                this.checkBoxDisableTraceAB.Enabled = true;
                this.checkBoxSupressZeroPulse.Enabled = true;
                this.checkBoxDeactiveCounterSignals.Enabled = false;
            }
        }

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base class
        /// dispose the child controls.
        /// </summary>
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

        #region Vom Designer generierter Code

        /// <summary>
        /// Designer layout: encoder data controls sit in the upper box and the three option
        /// checkboxes in the lower, anchored box. Layout is suspended while children are added and
        /// resumed at the end. The combo starts with no selection (-1) until data binding supplies
        /// the mode value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gearBox = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
            this.groupBoxEncoderData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxReverseDirection = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelSpeedFilter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelNumberOfIncrements = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelMode = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxDeactiveCounterSignals = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxSupressZeroPulse = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxDisableTraceAB = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxEncoderData.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gearBox
            // 
            this.gearBox.Command = null;
            this.gearBox.Deactivated = false;
            this.gearBox.LabelText = "gearBox";
            this.gearBox.LinkedVar = null;
            this.gearBox.Location = new System.Drawing.Point(8, 90);
            this.gearBox.Name = "gearBox";
            this.gearBox.ReadOnly = false;
            this.gearBox.Size = new System.Drawing.Size(269, 20);
            this.gearBox.TabIndex = 3;
            // 
            // groupBoxEncoderData
            // 
            this.groupBoxEncoderData.ComponentsEnabled = true;
            this.groupBoxEncoderData.Controls.Add(this.checkBoxReverseDirection);
            this.groupBoxEncoderData.Controls.Add(this.valuePanelSpeedFilter);
            this.groupBoxEncoderData.Controls.Add(this.valuePanelNumberOfIncrements);
            this.groupBoxEncoderData.Controls.Add(this.comboPanelMode);
            this.groupBoxEncoderData.Controls.Add(this.gearBox);
            this.groupBoxEncoderData.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEncoderData.Name = "groupBoxEncoderData";
            this.groupBoxEncoderData.Size = new System.Drawing.Size(400, 143);
            this.groupBoxEncoderData.TabIndex = 0;
            this.groupBoxEncoderData.TabStop = false;
            this.groupBoxEncoderData.Text = "groupBoxEncoderData";
            this.groupBoxEncoderData.TranslationKey = null;
            // 
            // checkBoxReverseDirection
            // 
            this.checkBoxReverseDirection.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxReverseDirection.CheckedVarLink = null;
            this.checkBoxReverseDirection.Location = new System.Drawing.Point(8, 66);
            this.checkBoxReverseDirection.Name = "checkBoxReverseDirection";
            this.checkBoxReverseDirection.Size = new System.Drawing.Size(158, 24);
            this.checkBoxReverseDirection.TabIndex = 2;
            this.checkBoxReverseDirection.Text = "checkBoxReverseDir";
            // 
            // valuePanelSpeedFilter
            // 
            this.valuePanelSpeedFilter.Command = null;
            this.valuePanelSpeedFilter.DisplayFormat.ReadOnly = false;
            this.valuePanelSpeedFilter.EditFormat.ReadOnly = false;
            this.valuePanelSpeedFilter.LabelText = "valuePanelSpeedFilter";
            this.valuePanelSpeedFilter.LabelWidth = 144;
            this.valuePanelSpeedFilter.LinkedVar = null;
            this.valuePanelSpeedFilter.Location = new System.Drawing.Point(8, 116);
            this.valuePanelSpeedFilter.MaxValue = 0D;
            this.valuePanelSpeedFilter.MinValue = 0D;
            this.valuePanelSpeedFilter.Name = "valuePanelSpeedFilter";
            this.valuePanelSpeedFilter.Size = new System.Drawing.Size(264, 24);
            this.valuePanelSpeedFilter.TabIndex = 4;
            this.valuePanelSpeedFilter.UnitWidth = 56;
            this.valuePanelSpeedFilter.ValueText = "";
            // 
            // valuePanelNumberOfIncrements
            // 
            this.valuePanelNumberOfIncrements.Command = null;
            this.valuePanelNumberOfIncrements.DisplayFormat.ReadOnly = false;
            this.valuePanelNumberOfIncrements.EditFormat.ReadOnly = false;
            this.valuePanelNumberOfIncrements.LabelText = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.LabelWidth = 144;
            this.valuePanelNumberOfIncrements.LinkedVar = null;
            this.valuePanelNumberOfIncrements.Location = new System.Drawing.Point(8, 45);
            this.valuePanelNumberOfIncrements.MaxValue = 0D;
            this.valuePanelNumberOfIncrements.MinValue = 0D;
            this.valuePanelNumberOfIncrements.Name = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.Size = new System.Drawing.Size(264, 24);
            this.valuePanelNumberOfIncrements.TabIndex = 1;
            this.valuePanelNumberOfIncrements.UnitWidth = 56;
            this.valuePanelNumberOfIncrements.ValueMaxLength = 9;
            this.valuePanelNumberOfIncrements.ValueText = "";
            // 
            // comboPanelMode
            // 
            this.comboPanelMode.ComboBoxFilter = null;
            this.comboPanelMode.Command = null;
            this.comboPanelMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelMode.LabelText = "comboPanelMode";
            this.comboPanelMode.LabelWidth = 144;
            this.comboPanelMode.LinkedVar = null;
            this.comboPanelMode.Location = new System.Drawing.Point(8, 21);
            this.comboPanelMode.Name = "comboPanelMode";
            this.comboPanelMode.SelectedIndex = -1;
            this.comboPanelMode.SelectedItem = null;
            this.comboPanelMode.SelectedValue = null;
            this.comboPanelMode.Size = new System.Drawing.Size(384, 24);
            this.comboPanelMode.TabIndex = 0;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.checkBoxDeactiveCounterSignals);
            this.groupBoxOptions.Controls.Add(this.checkBoxSupressZeroPulse);
            this.groupBoxOptions.Controls.Add(this.checkBoxDisableTraceAB);
            this.groupBoxOptions.Location = new System.Drawing.Point(0, 146);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(400, 91);
            this.groupBoxOptions.TabIndex = 1;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "groupBoxOptions";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // checkBoxDeactiveCounterSignals
            // 
            this.checkBoxDeactiveCounterSignals.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDeactiveCounterSignals.CheckedVarLink = null;
            this.checkBoxDeactiveCounterSignals.Location = new System.Drawing.Point(8, 59);
            this.checkBoxDeactiveCounterSignals.Name = "checkBoxDeactiveCounterSignals";
            this.checkBoxDeactiveCounterSignals.Size = new System.Drawing.Size(160, 24);
            this.checkBoxDeactiveCounterSignals.TabIndex = 2;
            this.checkBoxDeactiveCounterSignals.Text = "checkBoxDeactiveCounterSignals";
            // 
            // checkBoxSupressZeroPulse
            // 
            this.checkBoxSupressZeroPulse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxSupressZeroPulse.CheckedVarLink = null;
            this.checkBoxSupressZeroPulse.Location = new System.Drawing.Point(8, 38);
            this.checkBoxSupressZeroPulse.Name = "checkBoxSupressZeroPulse";
            this.checkBoxSupressZeroPulse.Size = new System.Drawing.Size(160, 24);
            this.checkBoxSupressZeroPulse.TabIndex = 1;
            this.checkBoxSupressZeroPulse.Text = "checkBoxSupressZeroPulse";
            // 
            // checkBoxDisableTraceAB
            // 
            this.checkBoxDisableTraceAB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisableTraceAB.CheckedVarLink = null;
            this.checkBoxDisableTraceAB.Location = new System.Drawing.Point(8, 17);
            this.checkBoxDisableTraceAB.Name = "checkBoxDisableTraceAB";
            this.checkBoxDisableTraceAB.Size = new System.Drawing.Size(160, 24);
            this.checkBoxDisableTraceAB.TabIndex = 0;
            this.checkBoxDisableTraceAB.Text = "checkBoxDisableTraceAB";
            // 
            // EncoderX10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxEncoderData);
            this.Name = "EncoderX10";
            this.Size = new System.Drawing.Size(400, 237);
            this.groupBoxEncoderData.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
