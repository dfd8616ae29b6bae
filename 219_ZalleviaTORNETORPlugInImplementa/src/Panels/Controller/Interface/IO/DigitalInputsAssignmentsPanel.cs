/*
 * Shows one assignment control per digital input, grouped into standard inputs 0 to 9, additional
 * inputs 10 to 13, and two option card groups of eight inputs each. An option card group is hidden
 * unless its IOExtension flag in Params.CmmpAs.Configuration is set. The designer layout leaves
 * every command, linked variable and label key null. The Setup overrides then bind each control to
 * its DigitalInputsEnum value, give it a translation key, and reuse that key as its help bookmark.
 * While the page is selected it listens to both IOExtension flags and recomputes option card
 * visibility on each change; it stops listening on deselection.
 */
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    /// <summary>
    /// Page of the CmmpAs main page family; it overrides the base hooks for binding, translations,
    /// help, selection and copy/paste, and keeps no state beyond its child controls.
    /// </summary>
    public class DigitalInputsAssignmentsPanel : CmmpAsMainPage
    {
        /// <summary>
        /// Group boxes are created with the components container, so disposing that container in
        /// Dispose also releases them.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxStandardInputs;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdditionalInputs;
        /// <summary>
        /// Standard input rows are stacked 24 pixels apart starting at y 24 inside their box, so
        /// input n sits at y 24 + 24n; for example, input 9 is at 240 and ends at 264, which fits
        /// the box height of 272.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput0;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput1;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput2;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput3;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput4;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput5;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput6;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput7;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput8;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput9;
        /// <summary>
        /// The additional inputs restart the row count inside their own box, so input 13 is the
        /// fourth row at y 96 (24 + 24 × 3), not at a position derived from its number.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput13;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput12;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput10;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput11;
        /// <summary>
        /// Both option card boxes are built with Visible false, so they stay hidden until
        /// UpdateIOExtensionVisibility reads the configuration flags.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionCard1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionCard2;
        /// <summary>
        /// Option card 1 controls are set to NotAssigned in the designer; their real
        /// DigitalInput01x values are assigned only in SetupDataBinding.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_7;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_6;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_5;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_4;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_3;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_2;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_0;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput01_1;
        /// <summary>
        /// Option card 2 controls already get DigitalInput02x values in the designer, and
        /// SetupDataBinding assigns the same values again.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_7;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_6;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_5;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_4;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_3;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_2;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_0;
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl digitalInput02_1;
        /// <summary>
        /// Container owning the components passed to it during InitializeComponent; it is null only
        /// if InitializeComponent has not run.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every field above is null until InitializeComponent runs, so the Setup and selection
        /// overrides depend on this constructor having completed.
        /// </summary>
        public DigitalInputsAssignmentsPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxStandardInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.digitalInput9 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput8 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput7 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput6 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput5 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput0 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.groupBoxAdditionalInputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.digitalInput13 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput12 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput10 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput11 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.groupBoxOptionCard1 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.digitalInput01_7 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_6 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_5 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_0 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput01_1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.groupBoxOptionCard2 = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.digitalInput02_7 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_6 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_5 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_0 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.digitalInput02_1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.DigitalInputAssignmentControl();
            this.groupBoxStandardInputs.SuspendLayout();
            this.groupBoxAdditionalInputs.SuspendLayout();
            this.groupBoxOptionCard1.SuspendLayout();
            this.groupBoxOptionCard2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStandardInputs
            // 
            this.groupBoxStandardInputs.ComponentsEnabled = true;
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput9);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput8);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput7);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput6);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput5);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput4);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput3);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput2);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput0);
            this.groupBoxStandardInputs.Controls.Add(this.digitalInput1);
            this.groupBoxStandardInputs.Location = new System.Drawing.Point(8, 8);
            this.groupBoxStandardInputs.Name = "groupBoxStandardInputs";
            this.groupBoxStandardInputs.Size = new System.Drawing.Size(328, 272);
            this.groupBoxStandardInputs.TabIndex = 0;
            this.groupBoxStandardInputs.TabStop = false;
            this.groupBoxStandardInputs.Text = "groupBoxStandardInputs";
            this.groupBoxStandardInputs.TranslationKey = null;
            // 
            // digitalInput9
            // 
            this.digitalInput9.Command = null;
            this.digitalInput9.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput9;
            this.digitalInput9.LabelTranslationKey = null;
            this.digitalInput9.LinkedVar = null;
            this.digitalInput9.Location = new System.Drawing.Point(8, 240);
            this.digitalInput9.Name = "digitalInput9";
            this.digitalInput9.Size = new System.Drawing.Size(312, 24);
            this.digitalInput9.TabIndex = 9;
            // 
            // digitalInput8
            // 
            this.digitalInput8.Command = null;
            this.digitalInput8.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput8;
            this.digitalInput8.LabelTranslationKey = null;
            this.digitalInput8.LinkedVar = null;
            this.digitalInput8.Location = new System.Drawing.Point(8, 216);
            this.digitalInput8.Name = "digitalInput8";
            this.digitalInput8.Size = new System.Drawing.Size(312, 24);
            this.digitalInput8.TabIndex = 8;
            // 
            // digitalInput7
            // 
            this.digitalInput7.Command = null;
            this.digitalInput7.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput7;
            this.digitalInput7.LabelTranslationKey = null;
            this.digitalInput7.LinkedVar = null;
            this.digitalInput7.Location = new System.Drawing.Point(8, 192);
            this.digitalInput7.Name = "digitalInput7";
            this.digitalInput7.Size = new System.Drawing.Size(312, 24);
            this.digitalInput7.TabIndex = 7;
            // 
            // digitalInput6
            // 
            this.digitalInput6.Command = null;
            this.digitalInput6.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput6;
            this.digitalInput6.LabelTranslationKey = null;
            this.digitalInput6.LinkedVar = null;
            this.digitalInput6.Location = new System.Drawing.Point(8, 168);
            this.digitalInput6.Name = "digitalInput6";
            this.digitalInput6.Size = new System.Drawing.Size(312, 24);
            this.digitalInput6.TabIndex = 6;
            // 
            // digitalInput5
            // 
            this.digitalInput5.Command = null;
            this.digitalInput5.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput5;
            this.digitalInput5.LabelTranslationKey = null;
            this.digitalInput5.LinkedVar = null;
            this.digitalInput5.Location = new System.Drawing.Point(8, 144);
            this.digitalInput5.Name = "digitalInput5";
            this.digitalInput5.Size = new System.Drawing.Size(312, 24);
            this.digitalInput5.TabIndex = 5;
            // 
            // digitalInput4
            // 
            this.digitalInput4.Command = null;
            this.digitalInput4.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput4;
            this.digitalInput4.LabelTranslationKey = null;
            this.digitalInput4.LinkedVar = null;
            this.digitalInput4.Location = new System.Drawing.Point(8, 120);
            this.digitalInput4.Name = "digitalInput4";
            this.digitalInput4.Size = new System.Drawing.Size(312, 24);
            this.digitalInput4.TabIndex = 4;
            // 
            // digitalInput3
            // 
            this.digitalInput3.Command = null;
            this.digitalInput3.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput3;
            this.digitalInput3.LabelTranslationKey = null;
            this.digitalInput3.LinkedVar = null;
            this.digitalInput3.Location = new System.Drawing.Point(8, 96);
            this.digitalInput3.Name = "digitalInput3";
            this.digitalInput3.Size = new System.Drawing.Size(312, 24);
            this.digitalInput3.TabIndex = 3;
            // 
            // digitalInput2
            // 
            this.digitalInput2.Command = null;
            this.digitalInput2.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput2;
            this.digitalInput2.LabelTranslationKey = null;
            this.digitalInput2.LinkedVar = null;
            this.digitalInput2.Location = new System.Drawing.Point(8, 72);
            this.digitalInput2.Name = "digitalInput2";
            this.digitalInput2.Size = new System.Drawing.Size(312, 24);
            this.digitalInput2.TabIndex = 2;
            // 
            // digitalInput0
            // 
            this.digitalInput0.Command = null;
            this.digitalInput0.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput0;
            this.digitalInput0.LabelTranslationKey = null;
            this.digitalInput0.LinkedVar = null;
            this.digitalInput0.Location = new System.Drawing.Point(8, 24);
            this.digitalInput0.Name = "digitalInput0";
            this.digitalInput0.Size = new System.Drawing.Size(312, 24);
            this.digitalInput0.TabIndex = 0;
            // 
            // digitalInput1
            // 
            this.digitalInput1.Command = null;
            this.digitalInput1.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput1;
            this.digitalInput1.LabelTranslationKey = null;
            this.digitalInput1.LinkedVar = null;
            this.digitalInput1.Location = new System.Drawing.Point(8, 48);
            this.digitalInput1.Name = "digitalInput1";
            this.digitalInput1.Size = new System.Drawing.Size(312, 24);
            this.digitalInput1.TabIndex = 1;
            // 
            // groupBoxAdditionalInputs
            // 
            this.groupBoxAdditionalInputs.ComponentsEnabled = true;
            this.groupBoxAdditionalInputs.Controls.Add(this.digitalInput13);
            this.groupBoxAdditionalInputs.Controls.Add(this.digitalInput12);
            this.groupBoxAdditionalInputs.Controls.Add(this.digitalInput10);
            this.groupBoxAdditionalInputs.Controls.Add(this.digitalInput11);
            this.groupBoxAdditionalInputs.Location = new System.Drawing.Point(8, 288);
            this.groupBoxAdditionalInputs.Name = "groupBoxAdditionalInputs";
            this.groupBoxAdditionalInputs.Size = new System.Drawing.Size(328, 176);
            this.groupBoxAdditionalInputs.TabIndex = 1;
            this.groupBoxAdditionalInputs.TabStop = false;
            this.groupBoxAdditionalInputs.Text = "groupBoxAdditionalInputs";
            this.groupBoxAdditionalInputs.TranslationKey = null;
            // 
            // digitalInput13
            // 
            this.digitalInput13.Command = null;
            this.digitalInput13.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput13;
            this.digitalInput13.LabelTranslationKey = null;
            this.digitalInput13.LinkedVar = null;
            this.digitalInput13.Location = new System.Drawing.Point(8, 96);
            this.digitalInput13.Name = "digitalInput13";
            this.digitalInput13.Size = new System.Drawing.Size(312, 24);
            this.digitalInput13.TabIndex = 3;
            // 
            // digitalInput12
            // 
            this.digitalInput12.Command = null;
            this.digitalInput12.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput12;
            this.digitalInput12.LabelTranslationKey = null;
            this.digitalInput12.LinkedVar = null;
            this.digitalInput12.Location = new System.Drawing.Point(8, 72);
            this.digitalInput12.Name = "digitalInput12";
            this.digitalInput12.Size = new System.Drawing.Size(312, 24);
            this.digitalInput12.TabIndex = 2;
            // 
            // digitalInput10
            // 
            this.digitalInput10.Command = null;
            this.digitalInput10.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput10;
            this.digitalInput10.LabelTranslationKey = null;
            this.digitalInput10.LinkedVar = null;
            this.digitalInput10.Location = new System.Drawing.Point(8, 24);
            this.digitalInput10.Name = "digitalInput10";
            this.digitalInput10.Size = new System.Drawing.Size(312, 24);
            this.digitalInput10.TabIndex = 0;
            // 
            // digitalInput11
            // 
            this.digitalInput11.Command = null;
            this.digitalInput11.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput11;
            this.digitalInput11.LabelTranslationKey = null;
            this.digitalInput11.LinkedVar = null;
            this.digitalInput11.Location = new System.Drawing.Point(8, 48);
            this.digitalInput11.Name = "digitalInput11";
            this.digitalInput11.Size = new System.Drawing.Size(312, 24);
            this.digitalInput11.TabIndex = 1;
            // 
            // groupBoxOptionCard1
            // 
            this.groupBoxOptionCard1.ComponentsEnabled = true;
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_7);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_6);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_5);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_4);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_3);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_2);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_0);
            this.groupBoxOptionCard1.Controls.Add(this.digitalInput01_1);
            this.groupBoxOptionCard1.Location = new System.Drawing.Point(344, 8);
            this.groupBoxOptionCard1.Name = "groupBoxOptionCard1";
            this.groupBoxOptionCard1.Size = new System.Drawing.Size(328, 224);
            this.groupBoxOptionCard1.TabIndex = 10;
            this.groupBoxOptionCard1.TabStop = false;
            this.groupBoxOptionCard1.Text = "groupBoxOptionCard1";
            this.groupBoxOptionCard1.TranslationKey = null;
            this.groupBoxOptionCard1.Visible = false;
            // 
            // digitalInput01_7
            // 
            this.digitalInput01_7.Command = null;
            this.digitalInput01_7.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_7.LabelTranslationKey = null;
            this.digitalInput01_7.LinkedVar = null;
            this.digitalInput01_7.Location = new System.Drawing.Point(8, 192);
            this.digitalInput01_7.Name = "digitalInput01_7";
            this.digitalInput01_7.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_7.TabIndex = 7;
            // 
            // digitalInput01_6
            // 
            this.digitalInput01_6.Command = null;
            this.digitalInput01_6.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_6.LabelTranslationKey = null;
            this.digitalInput01_6.LinkedVar = null;
            this.digitalInput01_6.Location = new System.Drawing.Point(8, 168);
            this.digitalInput01_6.Name = "digitalInput01_6";
            this.digitalInput01_6.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_6.TabIndex = 6;
            // 
            // digitalInput01_5
            // 
            this.digitalInput01_5.Command = null;
            this.digitalInput01_5.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_5.LabelTranslationKey = null;
            this.digitalInput01_5.LinkedVar = null;
            this.digitalInput01_5.Location = new System.Drawing.Point(8, 144);
            this.digitalInput01_5.Name = "digitalInput01_5";
            this.digitalInput01_5.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_5.TabIndex = 5;
            // 
            // digitalInput01_4
            // 
            this.digitalInput01_4.Command = null;
            this.digitalInput01_4.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_4.LabelTranslationKey = null;
            this.digitalInput01_4.LinkedVar = null;
            this.digitalInput01_4.Location = new System.Drawing.Point(8, 120);
            this.digitalInput01_4.Name = "digitalInput01_4";
            this.digitalInput01_4.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_4.TabIndex = 4;
            // 
            // digitalInput01_3
            // 
            this.digitalInput01_3.Command = null;
            this.digitalInput01_3.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_3.LabelTranslationKey = null;
            this.digitalInput01_3.LinkedVar = null;
            this.digitalInput01_3.Location = new System.Drawing.Point(8, 96);
            this.digitalInput01_3.Name = "digitalInput01_3";
            this.digitalInput01_3.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_3.TabIndex = 3;
            // 
            // digitalInput01_2
            // 
            this.digitalInput01_2.Command = null;
            this.digitalInput01_2.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_2.LabelTranslationKey = null;
            this.digitalInput01_2.LinkedVar = null;
            this.digitalInput01_2.Location = new System.Drawing.Point(8, 72);
            this.digitalInput01_2.Name = "digitalInput01_2";
            this.digitalInput01_2.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_2.TabIndex = 2;
            // 
            // digitalInput01_0
            // 
            this.digitalInput01_0.Command = null;
            this.digitalInput01_0.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_0.LabelTranslationKey = null;
            this.digitalInput01_0.LinkedVar = null;
            this.digitalInput01_0.Location = new System.Drawing.Point(8, 24);
            this.digitalInput01_0.Name = "digitalInput01_0";
            this.digitalInput01_0.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_0.TabIndex = 0;
            // 
            // digitalInput01_1
            // 
            this.digitalInput01_1.Command = null;
            this.digitalInput01_1.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            this.digitalInput01_1.LabelTranslationKey = null;
            this.digitalInput01_1.LinkedVar = null;
            this.digitalInput01_1.Location = new System.Drawing.Point(8, 48);
            this.digitalInput01_1.Name = "digitalInput01_1";
            this.digitalInput01_1.Size = new System.Drawing.Size(312, 24);
            this.digitalInput01_1.TabIndex = 1;
            // 
            // groupBoxOptionCard2
            // 
            this.groupBoxOptionCard2.ComponentsEnabled = true;
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_7);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_6);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_5);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_4);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_3);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_2);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_0);
            this.groupBoxOptionCard2.Controls.Add(this.digitalInput02_1);
            this.groupBoxOptionCard2.Location = new System.Drawing.Point(344, 240);
            this.groupBoxOptionCard2.Name = "groupBoxOptionCard2";
            this.groupBoxOptionCard2.Size = new System.Drawing.Size(328, 224);
            this.groupBoxOptionCard2.TabIndex = 11;
            this.groupBoxOptionCard2.TabStop = false;
            this.groupBoxOptionCard2.Text = "groupBoxOptionCard2";
            this.groupBoxOptionCard2.TranslationKey = null;
            this.groupBoxOptionCard2.Visible = false;
            // 
            // digitalInput02_7
            // 
            this.digitalInput02_7.Command = null;
            this.digitalInput02_7.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput027;
            this.digitalInput02_7.LabelTranslationKey = null;
            this.digitalInput02_7.LinkedVar = null;
            this.digitalInput02_7.Location = new System.Drawing.Point(8, 192);
            this.digitalInput02_7.Name = "digitalInput02_7";
            this.digitalInput02_7.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_7.TabIndex = 7;
            // 
            // digitalInput02_6
            // 
            this.digitalInput02_6.Command = null;
            this.digitalInput02_6.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput026;
            this.digitalInput02_6.LabelTranslationKey = null;
            this.digitalInput02_6.LinkedVar = null;
            this.digitalInput02_6.Location = new System.Drawing.Point(8, 168);
            this.digitalInput02_6.Name = "digitalInput02_6";
            this.digitalInput02_6.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_6.TabIndex = 6;
            // 
            // digitalInput02_5
            // 
            this.digitalInput02_5.Command = null;
            this.digitalInput02_5.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput025;
            this.digitalInput02_5.LabelTranslationKey = null;
            this.digitalInput02_5.LinkedVar = null;
            this.digitalInput02_5.Location = new System.Drawing.Point(8, 144);
            this.digitalInput02_5.Name = "digitalInput02_5";
            this.digitalInput02_5.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_5.TabIndex = 5;
            // 
            // digitalInput02_4
            // 
            this.digitalInput02_4.Command = null;
            this.digitalInput02_4.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput024;
            this.digitalInput02_4.LabelTranslationKey = null;
            this.digitalInput02_4.LinkedVar = null;
            this.digitalInput02_4.Location = new System.Drawing.Point(8, 120);
            this.digitalInput02_4.Name = "digitalInput02_4";
            this.digitalInput02_4.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_4.TabIndex = 4;
            // 
            // digitalInput02_3
            // 
            this.digitalInput02_3.Command = null;
            this.digitalInput02_3.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput023;
            this.digitalInput02_3.LabelTranslationKey = null;
            this.digitalInput02_3.LinkedVar = null;
            this.digitalInput02_3.Location = new System.Drawing.Point(8, 96);
            this.digitalInput02_3.Name = "digitalInput02_3";
            this.digitalInput02_3.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_3.TabIndex = 3;
            // 
            // digitalInput02_2
            // 
            this.digitalInput02_2.Command = null;
            this.digitalInput02_2.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput022;
            this.digitalInput02_2.LabelTranslationKey = null;
            this.digitalInput02_2.LinkedVar = null;
            this.digitalInput02_2.Location = new System.Drawing.Point(8, 72);
            this.digitalInput02_2.Name = "digitalInput02_2";
            this.digitalInput02_2.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_2.TabIndex = 2;
            // 
            // digitalInput02_0
            // 
            this.digitalInput02_0.Command = null;
            this.digitalInput02_0.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput020;
            this.digitalInput02_0.LabelTranslationKey = null;
            this.digitalInput02_0.LinkedVar = null;
            this.digitalInput02_0.Location = new System.Drawing.Point(8, 24);
            this.digitalInput02_0.Name = "digitalInput02_0";
            this.digitalInput02_0.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_0.TabIndex = 0;
            // 
            // digitalInput02_1
            // 
            this.digitalInput02_1.Command = null;
            this.digitalInput02_1.DigitalInput = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.DigitalInputsEnum.DigitalInput021;
            this.digitalInput02_1.LabelTranslationKey = null;
            this.digitalInput02_1.LinkedVar = null;
            this.digitalInput02_1.Location = new System.Drawing.Point(8, 48);
            this.digitalInput02_1.Name = "digitalInput02_1";
            this.digitalInput02_1.Size = new System.Drawing.Size(312, 24);
            this.digitalInput02_1.TabIndex = 1;
            // 
            // DigitalInputsAssignmentsPanel
            // 
            this.Controls.Add(this.groupBoxOptionCard2);
            this.Controls.Add(this.groupBoxAdditionalInputs);
            this.Controls.Add(this.groupBoxStandardInputs);
            this.Controls.Add(this.groupBoxOptionCard1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalInputsAssignmentsPanel";
            this.Size = new System.Drawing.Size(1248, 875);
            this.groupBoxStandardInputs.ResumeLayout(false);
            this.groupBoxAdditionalInputs.ResumeLayout(false);
            this.groupBoxOptionCard1.ResumeLayout(false);
            this.groupBoxOptionCard2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion

        /// <summary>
        /// Assigns each row the input it represents, overwriting whatever the designer stored, so
        /// after this runs the DigitalInput values come from here rather than from
        /// InitializeComponent.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Standard and additional inputs map one-to-one by number, from DigitalInput0 through
            // DigitalInput13.
            digitalInput0.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput0;
            digitalInput1.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput1;
            digitalInput2.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput2;
            digitalInput3.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput3;
            digitalInput4.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput4;
            digitalInput5.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput5;
            digitalInput6.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput6;
            digitalInput7.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput7;
            digitalInput8.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput8;
            digitalInput9.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput9;
            digitalInput10.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput10;
            digitalInput11.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput11;
            digitalInput12.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput12;
            digitalInput13.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput13;

            // Option card rows map by card and position; for example, row 01_3 becomes
            // DigitalInput013 and row 02_5 becomes DigitalInput025.
            digitalInput01_0.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput010;
            digitalInput01_1.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput011;
            digitalInput01_2.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput012;
            digitalInput01_3.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput013;
            digitalInput01_4.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput014;
            digitalInput01_5.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput015;
            digitalInput01_6.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput016;
            digitalInput01_7.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput017;

            digitalInput02_0.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput020;
            digitalInput02_1.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput021;
            digitalInput02_2.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput022;
            digitalInput02_3.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput023;
            digitalInput02_4.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput024;
            digitalInput02_5.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput025;
            digitalInput02_6.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput026;
            digitalInput02_7.DigitalInput = CMMPASVarsT.DigitalInputsEnum.DigitalInput027;
        }

        /// <summary>
        /// Translation keys are null in the designer and are supplied here, both for the four group
        /// box captions and for every row label.
        /// </summary>
        protected override void SetupTranslations()
        {
            // The group box captions are keyed separately from the rows, so an option card box
            // gets its caption even while it is hidden.
            groupBoxStandardInputs.TranslationKey = Translations.IOConfigurationDigitalInputsStandardInputs.ID;
            groupBoxAdditionalInputs.TranslationKey = Translations.IOConfigurationDigitalInputsAddtionalInputs.ID;
            groupBoxOptionCard1.TranslationKey = Translations.IOConfigurationOptionCard1.ID;
            groupBoxOptionCard2.TranslationKey = Translations.IOConfigurationOptionCard2.ID;

            digitalInput0.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput0Label.ID;
            digitalInput1.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput1Label.ID;
            digitalInput2.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput2Label.ID;
            digitalInput3.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput3Label.ID;
            digitalInput4.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput4Label.ID;
            digitalInput5.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput5Label.ID;
            digitalInput6.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput6Label.ID;
            digitalInput7.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput7Label.ID;
            digitalInput8.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput8Label.ID;
            digitalInput9.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput9Label.ID;
            digitalInput13.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput13Label.ID;
            digitalInput12.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput12Label.ID;
            digitalInput10.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput10Label.ID;
            digitalInput11.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput11Label.ID;

            // Option card rows use translation entries named without the Label suffix that the
            // standard and additional rows use; a new key must follow the naming of its own group.
            digitalInput01_0.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput010.ID;
            digitalInput01_1.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput011.ID;
            digitalInput01_2.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput012.ID;
            digitalInput01_3.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput013.ID;
            digitalInput01_4.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput014.ID;
            digitalInput01_5.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput015.ID;
            digitalInput01_6.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput016.ID;
            digitalInput01_7.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput017.ID;

            digitalInput02_0.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput020.ID;
            digitalInput02_1.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput021.ID;
            digitalInput02_2.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput022.ID;
            digitalInput02_3.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput023.ID;
            digitalInput02_4.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput024.ID;
            digitalInput02_5.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput025.ID;
            digitalInput02_6.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput026.ID;
            digitalInput02_7.LabelTranslationKey = Translations.IOConfigurationDigitalInputsDigitalInput027.ID;
        }

        /// <summary>
        /// Help bookmarks are copied from LabelTranslationKey, so this must run after
        /// SetupTranslations; otherwise every bookmark receives the null that InitializeComponent
        /// left in the key.
        /// </summary>
        protected override void SetupHelp()
        {
            // The help file name is the runtime type name, which is
            // "DigitalInputsAssignmentsPanel" for this class and would be a subclass's own name if
            // the page were derived.
            HelpInfo.HelpFile = GetType().Name;

            // Each bookmark equals its row's translation key, so renaming a key in
            // SetupTranslations also changes the help anchor the row points to.
            digitalInput0.Bookmark = digitalInput0.LabelTranslationKey;
            digitalInput1.Bookmark = digitalInput1.LabelTranslationKey;
            digitalInput2.Bookmark = digitalInput2.LabelTranslationKey;
            digitalInput3.Bookmark = digitalInput3.LabelTranslationKey;
            digitalInput4.Bookmark = digitalInput4.LabelTranslationKey;
            digitalInput5.Bookmark = digitalInput5.LabelTranslationKey;
            digitalInput6.Bookmark = digitalInput6.LabelTranslationKey;
            digitalInput7.Bookmark = digitalInput7.LabelTranslationKey;
            digitalInput8.Bookmark = digitalInput8.LabelTranslationKey;
            digitalInput9.Bookmark = digitalInput9.LabelTranslationKey;
            digitalInput13.Bookmark = digitalInput13.LabelTranslationKey;
            digitalInput12.Bookmark = digitalInput12.LabelTranslationKey;
            digitalInput10.Bookmark = digitalInput10.LabelTranslationKey;
            digitalInput11.Bookmark = digitalInput11.LabelTranslationKey;

            digitalInput01_0.Bookmark = digitalInput01_0.LabelTranslationKey;
            digitalInput01_1.Bookmark = digitalInput01_1.LabelTranslationKey;
            digitalInput01_2.Bookmark = digitalInput01_2.LabelTranslationKey;
            digitalInput01_3.Bookmark = digitalInput01_3.LabelTranslationKey;
            digitalInput01_4.Bookmark = digitalInput01_4.LabelTranslationKey;
            digitalInput01_5.Bookmark = digitalInput01_5.LabelTranslationKey;
            digitalInput01_6.Bookmark = digitalInput01_6.LabelTranslationKey;
            digitalInput01_7.Bookmark = digitalInput01_7.LabelTranslationKey;

            digitalInput02_0.Bookmark = digitalInput02_0.LabelTranslationKey;
            digitalInput02_1.Bookmark = digitalInput02_1.LabelTranslationKey;
            digitalInput02_2.Bookmark = digitalInput02_2.LabelTranslationKey;
            digitalInput02_3.Bookmark = digitalInput02_3.LabelTranslationKey;
            digitalInput02_4.Bookmark = digitalInput02_4.LabelTranslationKey;
            digitalInput02_5.Bookmark = digitalInput02_5.LabelTranslationKey;
            digitalInput02_6.Bookmark = digitalInput02_6.LabelTranslationKey;
            digitalInput02_7.Bookmark = digitalInput02_7.LabelTranslationKey;
        }

        /// <summary>
        /// Runs the base selection logic first, then subscribes to both extension flags, so later
        /// flag changes update the page while it is shown.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged += new EventHandler(IOExtension1Used_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged += new EventHandler(IOExtension2Used_ValueChanged);

            // Applies the current flag values at once, because the handlers fire only on later
            // changes and the boxes otherwise keep their previous visibility.
            UpdateIOExtensionVisibility();
        }

        /// <summary>
        /// Removes the handlers added in OnSelection before the base deselection runs; a new
        /// delegate on the same method and target compares equal, so the removal matches the
        /// earlier subscription.
        /// </summary>
        public override void OnDeselection()
        {
            // If OnSelection ran twice without a deselection in between, each removal here takes
            // off only one of the two subscriptions.
            Params.CmmpAs.Configuration.IOExtension1Used.ValueChanged -= new EventHandler(IOExtension1Used_ValueChanged);
            Params.CmmpAs.Configuration.IOExtension2Used.ValueChanged -= new EventHandler(IOExtension2Used_ValueChanged);

            base.OnDeselection();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the container's components; a finalizer call
            // skips straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new one-element array on each call, holding a fixed name/value pair that does
        /// not depend on any control or setting on this page.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables()
        {
            Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] cpv = new Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[1];
            cpv[0] = new Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable("DummyVar", "DummyValue");
            return cpv;
        }

        public override void PasteVariables(Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste.CopyPasteVariable[] pastedVariables)
        {
        }

        /// <summary>
        /// Reacts to a change of the first extension flag by recomputing both boxes, since
        /// UpdateIOExtensionVisibility always handles the two cards together.
        /// </summary>
        private void IOExtension1Used_ValueChanged(object sender, EventArgs e)
        {
            UpdateIOExtensionVisibility();
        }

        /// <summary>
        /// Same as the first handler but wired to the second extension flag; either handler leaves
        /// both boxes matching the flags.
        /// </summary>
        private void IOExtension2Used_ValueChanged(object sender, EventArgs e)
        {
            UpdateIOExtensionVisibility();
        }

        /// <summary>
        /// Sets each option card box's visibility directly from its flag, independently of the
        /// other; for example, IOExtension1Used true and IOExtension2Used false shows the box at
        /// (344, 8) and hides the one at (344, 240).
        /// </summary>
        private void UpdateIOExtensionVisibility()
        {
            if (Params.CmmpAs.Configuration.IOExtension1Used.Value)
            {
                groupBoxOptionCard1.Visible = true;
            }
            else
            {
                groupBoxOptionCard1.Visible = false;
            }

            // The second card is checked even when the first is hidden, so card 2 can be visible
            // alone in the lower right slot while the slot above it stays empty.
            if (Params.CmmpAs.Configuration.IOExtension2Used.Value)
            {
                groupBoxOptionCard2.Visible = true;
            }
            else
            {
                groupBoxOptionCard2.Visible = false;
            }
        }
    }
}
