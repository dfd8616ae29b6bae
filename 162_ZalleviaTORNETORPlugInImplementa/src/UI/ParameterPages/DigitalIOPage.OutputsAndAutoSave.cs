/*
 * Parameter page for choosing what digital outputs 6 and 7 signal, picked from a grouped tree of
 * choices, and for switching automatic saving after teaching on or off. The overridden setup hooks
 * bind two tree combo boxes and a checkbox to controller digital IO variables, then set their
 * translation keys and help bookmarks. The communication adapter packs those three values with the
 * page's upload and download operation names. From InitSP until CleanupSP, the page listens to the
 * control interface variable and enables the checkbox only while that interface is IO.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages
{
    public class DigitalIOPage : CmmoBaseMainPage
    {
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalOutputs;
        private Zallevia.EditorSDK.Forms.Label labelDOUT7;
        private Zallevia.EditorSDK.Forms.Label labelDOUT6;
        private Zallevia.EditorSDK.Forms.Label labelDOUTFunction;
        private Zallevia.EditorSDK.Forms.Label labelDOUTNumber;
        private TreeComboBox comboBoxDOUT6;
        private TreeComboBox comboBoxDOUT7;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAutoSaveAfterTeach;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxAutomaticSave;

        public DigitalIOPage()
        {
            InitializeComponent();
        }

        protected override void SetupDataBinding()
        {
            comboBoxDOUT6.ValueVarLink = Params.CmmoBase.Data.Controller.DigitalIO.DOUT6;
            comboBoxDOUT7.ValueVarLink = Params.CmmoBase.Data.Controller.DigitalIO.DOUT7;
            // Each combo box gets its own list from a separate call, so the two never share
            // Affiliation instances.
            comboBoxDOUT6.Affiliations = GenerateSignalTree();
            comboBoxDOUT7.Affiliations = GenerateSignalTree();
            checkBoxAutomaticSave.CheckedVarLink = Params.CmmoBase.Data.Controller.DigitalIO.AutomaticSaveAfterTeach;
        }

        protected override void SetupTranslations()
        {
            groupBoxDigitalOutputs.TranslationKey = Translations.ParameterPageDigitalIODigitalOutputs.ID;
            labelDOUTNumber.TranslationKey = Translations.ParameterPageDigitalIONumber.ID;
            labelDOUTFunction.TranslationKey = Translations.ParameterPageDigitalIOFunction.ID;
            groupBoxAutoSaveAfterTeach.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveAfterTeach.ID;
            checkBoxAutomaticSave.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveActivate.ID;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DigitalIO";
            comboBoxDOUT6.HelpInfo.Bookmark = "DOUT6";
            comboBoxDOUT7.HelpInfo.Bookmark = "DOUT7";
            checkBoxAutomaticSave.HelpInfo.Bookmark = "AutomaticSave";
        }

        #region Communication
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The two combo box entries are built from an identifier and the variable's full
                // name, while the checkbox entry is built from the control itself.
                var synchroUnits = new List<SynchronisationUnit>
                                       {
                                           new SynchronisationUnit("DOUT6", Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.FullName, null),
                                           new SynchronisationUnit("DOUT7", Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.FullName, null),
                                           new SynchronisationUnit(checkBoxAutomaticSave)
                                       };

                // The adapter is rebuilt on every read, so each access returns a new object with
                // new synchronisation units.
                return new CommunicationAdapter(Translations.ParameterPageDigitalIO.ID,
                                                new[] { "UploadDigitalIo" }, new[] { "DownloadDigitalIo" },
                                                synchroUnits.ToArray());
            }
        }

        #endregion

        #region IPlugIn Members

        protected override void InitSP()
        {
            base.InitSP();
            // This subscription must be matched by the removal in CleanupSP. UpdateControls runs
            // right away so the checkbox reflects the current interface before any change event
            // arrives.
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged += ControlInterface_ValueChanged;
            UpdateControls();
        }

        protected override void CleanupSP()
        {
            base.CleanupSP();
            // Removing the handler keeps the control interface variable from calling into this
            // page after cleanup.
            Params.CmmoBase.Data.ApplicationData.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
        }

        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        #endregion

        private void UpdateControls()
        {
            CMMOBaseVarsT.ControlInterfacesEnum controlInterface = Params.CmmoBase.Data.ApplicationData.ControlInterface.Value;
            // Any interface other than IO disables the checkbox. Only Enabled changes, so the
            // bound value stays as it is.
            checkBoxAutomaticSave.Enabled = (controlInterface == CMMOBaseVarsT.ControlInterfacesEnum.IO);
        }

        /// <summary>
        /// The top-level leaves are 0, 17 and 18. The four group nodes carry -1 in place of a value
        /// and list the selectable values beneath them, for example the homing node holds 3 and 4.
        /// Across the leaves and nodes, every value from 0 to 20 appears exactly once.
        /// </summary>
        private List<Affiliation> GenerateSignalTree()
        {
            var signalTree = new List<Affiliation>();
            var inactive = new Affiliation(0, Translations.EnumDigitalOutputMappingInactive.ID);
            var outputHigh = new Affiliation(17, Translations.EnumDigitalOutputMappingOutputHigh.ID);
            var outputLow = new Affiliation(18, Translations.EnumDigitalOutputMappingOutputLow.ID);

            var motionNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingMotionNode.ID, 1, 2, 5, 6, 16, 20);
            var homingNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingHomingNode.ID, 3, 4);
            var comparatorsNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingComparatorsNode.ID, 12, 13, 14, 15);
            var errorWarningsNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingErrorWarningsNode.ID, 8, 7, 11, 19, 9, 10);
            
            signalTree.Add(inactive);
            signalTree.Add(outputHigh);
            signalTree.Add(outputLow);
            signalTree.Add(motionNode);
            signalTree.Add(homingNode);
            signalTree.Add(comparatorsNode);
            signalTree.Add(errorWarningsNode);
            return signalTree;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created group boxes and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The German Text values set here are overridden through the TranslationKey values
        /// assigned in SetupTranslations. The digit labels 6 and 7 opt out of this with Translate
        /// set to false, and they get no key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDigitalOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboBoxDOUT6 = new TreeComboBox();
            this.comboBoxDOUT7 = new TreeComboBox();
            this.labelDOUTFunction = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUT7 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUT6 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUTNumber = new Zallevia.EditorSDK.Forms.Label();
            this.groupBoxAutoSaveAfterTeach = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxAutomaticSave = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxDigitalOutputs.SuspendLayout();
            this.groupBoxAutoSaveAfterTeach.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDigitalOutputs
            // 
            this.groupBoxDigitalOutputs.ComponentsEnabled = true;
            this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxDOUT6);
            this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxDOUT7);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUTFunction);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUT7);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUT6);
            this.groupBoxDigitalOutputs.Controls.Add(this.labelDOUTNumber);
            this.groupBoxDigitalOutputs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDigitalOutputs.Location = new Point(10, 63);
            this.groupBoxDigitalOutputs.Name = "groupBoxDigitalOutputs";
            this.groupBoxDigitalOutputs.Size = new Size(404, 103);
            this.groupBoxDigitalOutputs.TabIndex = 0;
            this.groupBoxDigitalOutputs.TabStop = false;
            this.groupBoxDigitalOutputs.Text = "Digitale Ausgänge";
            this.groupBoxDigitalOutputs.TranslationKey = null;
            // 
            // comboBoxDOUT6
            // 
            this.comboBoxDOUT6.AutosizeHeight = 24;
            this.comboBoxDOUT6.AutosizeWidth = 0;
            this.comboBoxDOUT6.BackColor = SystemColors.Window;
            this.comboBoxDOUT6.Deactivated = false;
            this.comboBoxDOUT6.Location = new Point(86, 46);
            this.comboBoxDOUT6.Name = "comboBoxDOUT6";
            this.comboBoxDOUT6.Size = new Size(295, 21);
            this.comboBoxDOUT6.TabIndex = 1;
            this.comboBoxDOUT6.TreeComboBoxFilter = null;
            this.comboBoxDOUT6.ValueVarLink = null;
            // 
            // comboBoxDOUT7
            // 
            this.comboBoxDOUT7.AutosizeHeight = 24;
            this.comboBoxDOUT7.AutosizeWidth = 0;
            this.comboBoxDOUT7.BackColor = SystemColors.Window;
            this.comboBoxDOUT7.Deactivated = false;
            this.comboBoxDOUT7.Location = new Point(86, 71);
            this.comboBoxDOUT7.Name = "comboBoxDOUT7";
            this.comboBoxDOUT7.Size = new Size(295, 21);
            this.comboBoxDOUT7.TabIndex = 2;
            this.comboBoxDOUT7.TreeComboBoxFilter = null;
            this.comboBoxDOUT7.ValueVarLink = null;
            // 
            // labelDOUTFunction
            // 
            this.labelDOUTFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.labelDOUTFunction.DisplayFormat.ReadOnly = false;
            this.labelDOUTFunction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUTFunction.Location = new Point(83, 19);
            this.labelDOUTFunction.Name = "labelDOUTFunction";
            this.labelDOUTFunction.Size = new Size(246, 24);
            this.labelDOUTFunction.TabIndex = 1;
            this.labelDOUTFunction.Text = "Funktion";
            this.labelDOUTFunction.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDOUTFunction.TextVarLink = null;
            // 
            // labelDOUT7
            // 
            this.labelDOUT7.DisplayFormat.ReadOnly = false;
            this.labelDOUT7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUT7.Location = new Point(8, 74);
            this.labelDOUT7.Name = "labelDOUT7";
            this.labelDOUT7.Size = new Size(24, 13);
            this.labelDOUT7.TabIndex = 21;
            this.labelDOUT7.Text = "7";
            this.labelDOUT7.TextAlign = ContentAlignment.MiddleCenter;
            this.labelDOUT7.TextVarLink = null;
            this.labelDOUT7.Translate = false;
            // 
            // labelDOUT6
            // 
            this.labelDOUT6.DisplayFormat.ReadOnly = false;
            this.labelDOUT6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUT6.Location = new Point(8, 49);
            this.labelDOUT6.Name = "labelDOUT6";
            this.labelDOUT6.Size = new Size(24, 13);
            this.labelDOUT6.TabIndex = 20;
            this.labelDOUT6.Text = "6";
            this.labelDOUT6.TextAlign = ContentAlignment.MiddleCenter;
            this.labelDOUT6.TextVarLink = null;
            this.labelDOUT6.Translate = false;
            // 
            // labelDOUTNumber
            // 
            this.labelDOUTNumber.DisplayFormat.ReadOnly = false;
            this.labelDOUTNumber.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUTNumber.Location = new Point(8, 19);
            this.labelDOUTNumber.Name = "labelDOUTNumber";
            this.labelDOUTNumber.Size = new Size(24, 24);
            this.labelDOUTNumber.TabIndex = 0;
            this.labelDOUTNumber.Text = "Nr.";
            this.labelDOUTNumber.TextAlign = ContentAlignment.MiddleCenter;
            this.labelDOUTNumber.TextVarLink = null;
            // 
            // groupBoxAutoSaveAfterTeach
            // 
            this.groupBoxAutoSaveAfterTeach.ComponentsEnabled = true;
            this.groupBoxAutoSaveAfterTeach.Controls.Add(this.checkBoxAutomaticSave);
            this.groupBoxAutoSaveAfterTeach.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAutoSaveAfterTeach.Location = new Point(10, 172);
            this.groupBoxAutoSaveAfterTeach.Name = "groupBoxAutoSaveAfterTeach";
            this.groupBoxAutoSaveAfterTeach.Size = new Size(404, 46);
            this.groupBoxAutoSaveAfterTeach.TabIndex = 1;
            this.groupBoxAutoSaveAfterTeach.TabStop = false;
            this.groupBoxAutoSaveAfterTeach.Text = "Automatische Sicherung nach Teachen";
            this.groupBoxAutoSaveAfterTeach.TranslationKey = null;
            // 
            // checkBoxAutomaticSave
            // 
            this.checkBoxAutomaticSave.Checked = true;
            this.checkBoxAutomaticSave.CheckedVarLink = null;
            this.checkBoxAutomaticSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutomaticSave.Location = new Point(11, 19);
            this.checkBoxAutomaticSave.Name = "checkBoxAutomaticSave";
            this.checkBoxAutomaticSave.Size = new Size(370, 17);
            this.checkBoxAutomaticSave.TabIndex = 0;
            this.checkBoxAutomaticSave.Text = "aktivieren";
            this.checkBoxAutomaticSave.UseVisualStyleBackColor = true;
            // 
            // DigitalIOPage
            // 
            this.Controls.Add(this.groupBoxAutoSaveAfterTeach);
            this.Controls.Add(this.groupBoxDigitalOutputs);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalIOPage";
            this.Size = new Size(1057, 834);
            this.Controls.SetChildIndex(this.groupBoxDigitalOutputs, 0);
            this.Controls.SetChildIndex(this.groupBoxAutoSaveAfterTeach, 0);
            this.groupBoxDigitalOutputs.ResumeLayout(false);
            this.groupBoxAutoSaveAfterTeach.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
