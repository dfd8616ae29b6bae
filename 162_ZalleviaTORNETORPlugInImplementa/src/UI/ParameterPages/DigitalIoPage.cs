/*
 * Presents a parameter page that maps two digital outputs, DOUT6 and DOUT7, to a chosen signal and
 * switches automatic saving after teach on or off. SetupDataBinding ties the two tree combo boxes
 * and the check box to controller variables. InitSP subscribes to changes of control profile, bus
 * protocol, unit system and language, and CleanupSP removes the same handlers. Those handlers call
 * UpdateControls, UpdateOptionsVisibility and UpdateOutputNumbers, which rebuild the signal trees,
 * set enabled and visible state, and relabel the output pins. CommunicationAdapter and the
 * copy/paste overrides expose the two output variables for upload, download and clipboard
 * transfer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages
{
    public class DigitalIoPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Owns the designer components: both group boxes are created with this container, and
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxDigitalOutputs;
        private Zallevia.EditorSDK.Forms.Label labelDOUT7;
        private Zallevia.EditorSDK.Forms.Label labelDOUT6;
        private Zallevia.EditorSDK.Forms.Label labelDOUTFunction;
        /// <summary>
        /// The entries of these tree combo boxes come from GenerateSignalTree, and SetupDataBinding
        /// links their values to DOUT6 and DOUT7.
        /// </summary>
        private TreeComboBox comboBoxDOUT6;
        private TreeComboBox comboBoxDOUT7;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAutoSaveAfterTeach;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxAutomaticSave;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DigitalIoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the CommunicationAdapter containing all Tokens and DataBinding related to communication.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and adapter are built on every read, so the units always use the
                // current full names of the Params variables. The check box unit is given the
                // control itself rather than a variable name.
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.Add(new SynchronisationUnit("DOUT6", this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.FullName));
                synchronisationUnits.Add(new SynchronisationUnit("DOUT7", this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.FullName));
                synchronisationUnits.Add(new SynchronisationUnit(this.checkBoxAutomaticSave));

                // The adapter is keyed by the page's translation ID and names one upload step and
                // one download step for this page.
                return new CommunicationAdapter(Translations.ParameterPageDigitalIO.ID, new[] { "UploadDigitalIo" }, new[] { "DownloadDigitalIo" }, synchronisationUnits.ToArray());
            }
        }

        /// <summary>
        /// Called on selection of the mainpage.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Pin labels are refreshed on each selection because they depend on the bus protocol,
            // which may have changed while the page was not shown.
            UpdateControls();
            UpdateOutputNumbers();
        }

        /// <summary>
        /// Gets all variable used for copy and paste
        /// </summary>
        /// <returns>all variable used for copy and paste</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            var res = new System.Collections.ArrayList();
            // Base variables come first, followed by the two output mappings as string values read
            // from the global variable table by full name.
            res.AddRange(base.GetCopyVariables());

            string fullName = this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT6.FullName;
            res.Add(new CopyPasteVariable(fullName, this.ServiceProvider.GlobalVariables[fullName].Value.StringValue));
            fullName = this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT7.FullName;
            res.Add(new CopyPasteVariable(fullName, this.ServiceProvider.GlobalVariables[fullName].Value.StringValue));

            // ToArray with a type copies the untyped ArrayList into a typed array and throws if
            // any entry cannot be cast to CopyPasteVariable.
            return (CopyPasteVariable[]) res.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Transfers variable from copy and paste buffer into GUI.
        /// </summary>
        /// <param name="pastedVariables">variable to paste</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // If the buffer does not fit this page, nothing is written and the call returns
            // silently.
            if (!this.IsPastePossible(pastedVariables))
                return;

            PasteValuesIntoVariables(pastedVariables);

            return;
        }

        /// <summary>
        /// Setup DataBinding of the UI-Controlls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboBoxDOUT6.ValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT6;
            comboBoxDOUT7.ValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.Controller.DigitalIO.DOUT7;

            // Each combo box receives its own freshly built list, so the two boxes never share
            // Affiliation instances.
            comboBoxDOUT6.Affiliations = GenerateSignalTree();
            comboBoxDOUT7.Affiliations = GenerateSignalTree();

            checkBoxAutomaticSave.CheckedVarLink = this.Params.CmmoBase.Data.Controller.DigitalIO.AutomaticSaveAfterTeach;
        }

        protected override void SetupTranslations()
        {
            groupBoxDigitalOutputs.TranslationKey = Translations.ParameterPageDigitalIODigitalOutputs.ID;
            labelDOUTFunction.TranslationKey = Translations.ParameterPageDigitalIOFunction.ID;

            groupBoxAutoSaveAfterTeach.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveAfterTeach.ID;
            checkBoxAutomaticSave.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveActivate.ID;
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "DigitalIO";

            comboBoxDOUT6.HelpInfo.Bookmark = "DOUT6";
            comboBoxDOUT7.HelpInfo.Bookmark = "DOUT7";
            checkBoxAutomaticSave.HelpInfo.Bookmark = "AutomaticSave";
        }

        protected override void InitSP()
        {
            base.InitSP();
            // These handlers are attached to long-lived Params variables. CleanupSP must detach
            // each one, or the page keeps receiving events after cleanup.
            this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += new System.EventHandler(this.ControlProfile_ValueChanged);
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += new System.EventHandler(this.BusProtocol_ValueChanged);
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged += new System.EventHandler(this.SystemOfMeasurementsIndex_ValueChanged);
            (this.Params as IPlugInVars).System.CurrentLanguageIndex.ValueChanged += new System.EventHandler(this.CurrentLanguageIndex_ValueChanged);

            // Initial state is applied once after subscribing, because the handlers fire only on
            // later changes.
            UpdateControls();
            UpdateOptionsVisibility();
        }

        protected override void CleanupSP()
        {
            base.CleanupSP();
            // Removing a newly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance.
            this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= new System.EventHandler(this.ControlProfile_ValueChanged);
            this.Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= new System.EventHandler(this.BusProtocol_ValueChanged);
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged -= new System.EventHandler(this.SystemOfMeasurementsIndex_ValueChanged);
            (this.Params as IPlugInVars).System.CurrentLanguageIndex.ValueChanged -= new System.EventHandler(this.CurrentLanguageIndex_ValueChanged);
        }

        private void ControlProfile_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        private void SystemOfMeasurementsIndex_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        private void CurrentLanguageIndex_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        private void BusProtocol_ValueChanged(object sender, System.EventArgs e)
        {
            // A bus protocol change affects both the auto-save group's visibility and the pin
            // labels, but not the signal trees.
            UpdateOptionsVisibility();
            UpdateOutputNumbers();
        }

        private void UpdateOptionsVisibility()
        {
            // The auto-save group is shown only when no bus protocol is set; any defined protocol
            // hides it.
            groupBoxAutoSaveAfterTeach.Visible = (this.Params.CmmoBase.Data.Identification.BusProtocol.Value == BusProtocolsEnum.Undefined);
        }

        private void UpdateControls()
        {
            ControlProfilesEnum cp = this.Params.CmmoBase.Data.ApplicationData.ControlProfile.Value;
            // Enabling depends on the control profile and is separate from visibility. For
            // example, with no bus protocol and any profile other than PositionRecording, the box
            // is visible but disabled.
            checkBoxAutomaticSave.Enabled = cp == ControlProfilesEnum.PositionRecording;

            // Profile, unit or language changes rebuild the trees, which replaces each combo box's
            // entry list with new Affiliation objects.
            comboBoxDOUT6.Affiliations = GenerateSignalTree();
            comboBoxDOUT7.Affiliations = GenerateSignalTree();
        }

        /// <summary>
        /// Updates output numbers. Output numbers for bus installations differ
        /// from standard installations.
        /// </summary>
        private void UpdateOutputNumbers()
        {
            // Only Profinet uses the alternate pin pair; every other value, including Undefined,
            // uses the standard pair.
            if (this.Params.CmmoBase.Data.Identification.BusProtocol.Value == BusProtocolsEnum.Profinet)
            {
                labelDOUT6.Text = "X1.Pin4";
                labelDOUT7.Text = "X1.Pin3";
            }
            else
            {
                labelDOUT6.Text = "X1.Pin17";
                labelDOUT7.Text = "X1.Pin18";
            }
        }

        private List<Affiliation> GenerateSignalTree()
        {
            // Builds seven top-level entries in display order: three single entries, then four
            // group nodes, each created with -1 and a list of further numeric values.
            var tree = new List<Affiliation>();

            // Level 1
            var inactive = new Affiliation(0, Translations.EnumDigitalOutputMappingInactive.ID);
            var outputHigh = new Affiliation(17, Translations.EnumDigitalOutputMappingOutputHigh.ID);
            var outputLow = new Affiliation(18, Translations.EnumDigitalOutputMappingOutputLow.ID);

            var motionNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingMotionNode.ID, 1, 2, 5, 6, 16, 20);
            var homingNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingHomingNode.ID, 3, 4);
            var comparatorNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingComparatorsNode.ID, 12, 13, 14, 15);
            var errorWarningsNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingErrorWarningsNode.ID, 8, 7, 11, 19, 9, 10);

            tree.Add(inactive);
            tree.Add(outputHigh);
            tree.Add(outputLow);
            tree.Add(motionNode);
            tree.Add(homingNode);
            tree.Add(comparatorNode);
            tree.Add(errorWarningsNode);

            return tree;
        }

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The DOUT6 and DOUT7 label texts set here are overwritten by
        /// UpdateOutputNumbers on selection and on bus protocol changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDigitalOutputs = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboBoxDOUT6 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.comboBoxDOUT7 = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.TreeComboBox();
            this.labelDOUTFunction = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUT7 = new Zallevia.EditorSDK.Forms.Label();
            this.labelDOUT6 = new Zallevia.EditorSDK.Forms.Label();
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
            this.groupBoxDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDigitalOutputs.Location = new System.Drawing.Point(10, 63);
            this.groupBoxDigitalOutputs.Name = "groupBoxDigitalOutputs";
            this.groupBoxDigitalOutputs.Size = new System.Drawing.Size(404, 103);
            this.groupBoxDigitalOutputs.TabIndex = 0;
            this.groupBoxDigitalOutputs.TabStop = false;
            this.groupBoxDigitalOutputs.Text = "Digitale Ausgänge";
            this.groupBoxDigitalOutputs.TranslationKey = null;
            // 
            // comboBoxDOUT6
            // 
            this.comboBoxDOUT6.AutosizeHeight = 24;
            this.comboBoxDOUT6.AutosizeWidth = 0;
            this.comboBoxDOUT6.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDOUT6.Deactivated = false;
            this.comboBoxDOUT6.Location = new System.Drawing.Point(86, 46);
            this.comboBoxDOUT6.Name = "comboBoxDOUT6";
            this.comboBoxDOUT6.Size = new System.Drawing.Size(295, 21);
            this.comboBoxDOUT6.TabIndex = 1;
            this.comboBoxDOUT6.TreeComboBoxFilter = null;
            this.comboBoxDOUT6.ValueVarLink = null;
            // 
            // comboBoxDOUT7
            // 
            this.comboBoxDOUT7.AutosizeHeight = 24;
            this.comboBoxDOUT7.AutosizeWidth = 0;
            this.comboBoxDOUT7.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDOUT7.Deactivated = false;
            this.comboBoxDOUT7.Location = new System.Drawing.Point(86, 76);
            this.comboBoxDOUT7.Name = "comboBoxDOUT7";
            this.comboBoxDOUT7.Size = new System.Drawing.Size(295, 21);
            this.comboBoxDOUT7.TabIndex = 2;
            this.comboBoxDOUT7.TreeComboBoxFilter = null;
            this.comboBoxDOUT7.ValueVarLink = null;
            // 
            // labelDOUTFunction
            // 
            this.labelDOUTFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDOUTFunction.DisplayFormat.ReadOnly = false;
            this.labelDOUTFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUTFunction.Location = new System.Drawing.Point(83, 19);
            this.labelDOUTFunction.Name = "labelDOUTFunction";
            this.labelDOUTFunction.Size = new System.Drawing.Size(246, 24);
            this.labelDOUTFunction.TabIndex = 1;
            this.labelDOUTFunction.Text = "Funktion";
            this.labelDOUTFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDOUTFunction.TextVarLink = null;
            // 
            // labelDOUT7
            // 
            this.labelDOUT7.DisplayFormat.ReadOnly = false;
            this.labelDOUT7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUT7.Location = new System.Drawing.Point(6, 76);
            this.labelDOUT7.Name = "labelDOUT7";
            this.labelDOUT7.Size = new System.Drawing.Size(68, 21);
            this.labelDOUT7.TabIndex = 21;
            this.labelDOUT7.Text = "7";
            this.labelDOUT7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDOUT7.TextVarLink = null;
            this.labelDOUT7.Translate = false;
            // 
            // labelDOUT6
            // 
            this.labelDOUT6.DisplayFormat.ReadOnly = false;
            this.labelDOUT6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDOUT6.Location = new System.Drawing.Point(6, 46);
            this.labelDOUT6.Name = "labelDOUT6";
            this.labelDOUT6.Size = new System.Drawing.Size(68, 21);
            this.labelDOUT6.TabIndex = 20;
            this.labelDOUT6.Text = "6";
            this.labelDOUT6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDOUT6.TextVarLink = null;
            this.labelDOUT6.Translate = false;
            // 
            // groupBoxAutoSaveAfterTeach
            // 
            this.groupBoxAutoSaveAfterTeach.ComponentsEnabled = true;
            this.groupBoxAutoSaveAfterTeach.Controls.Add(this.checkBoxAutomaticSave);
            this.groupBoxAutoSaveAfterTeach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAutoSaveAfterTeach.Location = new System.Drawing.Point(10, 172);
            this.groupBoxAutoSaveAfterTeach.Name = "groupBoxAutoSaveAfterTeach";
            this.groupBoxAutoSaveAfterTeach.Size = new System.Drawing.Size(404, 52);
            this.groupBoxAutoSaveAfterTeach.TabIndex = 1;
            this.groupBoxAutoSaveAfterTeach.TabStop = false;
            this.groupBoxAutoSaveAfterTeach.Text = "Automatische Sicherung nach Teachen";
            this.groupBoxAutoSaveAfterTeach.TranslationKey = null;
            // 
            // checkBoxAutomaticSave
            // 
            this.checkBoxAutomaticSave.Checked = true;
            this.checkBoxAutomaticSave.CheckedVarLink =  null;
            this.checkBoxAutomaticSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutomaticSave.Location = new System.Drawing.Point(11, 19);
            this.checkBoxAutomaticSave.Name = "checkBoxAutomaticSave";
            this.checkBoxAutomaticSave.Size = new System.Drawing.Size(370, 23);
            this.checkBoxAutomaticSave.TabIndex = 0;
            this.checkBoxAutomaticSave.Text = "aktivieren";
            this.checkBoxAutomaticSave.UseVisualStyleBackColor = true;
            // 
            // DigitalIoPage
            // 
            this.Controls.Add(this.groupBoxAutoSaveAfterTeach);
            this.Controls.Add(this.groupBoxDigitalOutputs);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalIoPage";
            this.Size = new System.Drawing.Size(1500, 707);
            this.Controls.SetChildIndex(this.groupBoxDigitalOutputs, 0);
            this.Controls.SetChildIndex(this.groupBoxAutoSaveAfterTeach, 0);
            this.groupBoxDigitalOutputs.ResumeLayout(false);
            this.groupBoxAutoSaveAfterTeach.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
