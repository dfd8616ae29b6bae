/*
 * Configures two analog outputs, each with a tree combo box choosing the monitored signal, a value
 * panel for its scaling and a check box for a numeric overflow flag. CommunicationAdapter bundles
 * both outputs into one adapter with named upload and download pages. InitSP subscribes to each
 * output's monitor selection and at once calls UpdateAnalogOutputScalingVariable, which rebinds
 * that output's scale panel to the scaling variable matching the selected signal's type, or
 * deactivates it; CleanupSP removes the subscriptions. IsValid checks the variables the two scale
 * panels are bound to at that moment.
 */
using Zallevia.Common.Translation;
using TORNETOR.Common.TranslationKeys;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK.Service.Drive;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    public partial class AnalogOutputsPanel : CmmpAsMainPage
    {
        /// <summary>
        /// InitializeComponent creates the controls with every variable link null; SetupDataBinding
        /// and UpdateAnalogOutputScalingVariable attach the parameters afterwards.
        /// </summary>
        public AnalogOutputsPanel()
        {
            InitializeComponent();
        }

        #region CmmpAsMainPage implementation

        /// <summary>
        /// Builds a new adapter on every read, with one synchronisation unit per output, output 0
        /// first, each keyed by that output's translation ID. ToArray(typeof(SynchronisationUnit))
        /// returns an Array, so the cast is needed to pass a typed array.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                System.Collections.ArrayList adapterUnits = new System.Collections.ArrayList();
                adapterUnits.Add(new SynchronisationUnitAnalogOutput(Translations.IOConfigurationAnalogOutputsAnalogOutput0.ID, Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0));
                adapterUnits.Add(new SynchronisationUnitAnalogOutput(Translations.IOConfigurationAnalogOutputsAnalogOutput1.ID, Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1));
                return new CommunicationAdapter(Translations.TreeViewAnalogOutputs.ID,
                          new string[] { "UploadPageAnalogOutputs" }, new string[] { "DownloadPageAnalogOutputs" },
                          (SynchronisationUnit[])adapterUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        #endregion
        #region PlugIn related Methods

        protected override void InitSP()
        {
            base.InitSP();

            //Refresh the scailing value, if analog monitor value changed
            Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0.AnalogMonitor.ValueChanged += new EventHandler(AnalogOutput0Monitor_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1.AnalogMonitor.ValueChanged += new EventHandler(AnalogOutput1Monitor_ValueChanged);
            // Applied once here so both scale panels match the monitor selection already stored,
            // since the change events only fire on later edits and the panels would otherwise keep
            // their designer state.
            UpdateAnalogOutputScalingVariable(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0, valuePanelScale0);
            UpdateAnalogOutputScalingVariable(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1, valuePanelScale1);
        }
        protected override void CleanupSP()
        {
            // Removal with a newly built delegate works because delegates on the same instance and
            // method compare equal; if left subscribed, the parameters would keep this panel
            // referenced and go on updating its controls after cleanup.
            Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0.AnalogMonitor.ValueChanged -= new EventHandler(AnalogOutput0Monitor_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1.AnalogMonitor.ValueChanged -= new EventHandler(AnalogOutput1Monitor_ValueChanged);
            base.CleanupSP();
        }
        protected override void SetupDataBinding()
        {
            //Databinding
            this.treeComboBoxAnalogMonitor0.Affiliations = GenerateSignalTree();
            // Each combo box gets its own list from GenerateSignalTree, so the two never share one
            // list instance. The combo box is bound to the parameter object itself, while the
            // check boxes below are bound by the variable's FullName string.
            this.treeComboBoxAnalogMonitor0.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0.AnalogMonitor;

            this.treeComboBoxAnalogMonitor1.Affiliations = GenerateSignalTree();
            this.treeComboBoxAnalogMonitor1.ValueVarLink = Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1.AnalogMonitor;

            this.checkBoxNumericOverflowBound0.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0.NumericOverflowBound.FullName;
            this.checkBoxNumericOverflowBound1.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1.NumericOverflowBound.FullName;
        }
        /// <summary>
        /// The scale label key set here is also assigned by UpdateAnalogOutputScalingVariable,
        /// which switches it to the fixed-voltage text when that signal is selected.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxAnalogOutput0.TranslationKey                       = Translations.IOConfigurationAnalogOutputsAnalogOutput0.ID;
            labelAnalogMonitor0.TranslationKey                         = Translations.IOConfigurationAnalogOutputsAnalogMonitor.ID;
            valuePanelScale0.LabelTranslationKey                       = Translations.IOConfigurationAnalogOutputsScale.ID;
            checkBoxNumericOverflowBound0.TranslationKey               = Translations.IOConfigurationAnalogOutputsNumericOverflowBound.ID;

            groupBoxAnalogOutput1.TranslationKey                       = Translations.IOConfigurationAnalogOutputsAnalogOutput1.ID;
            labelAnalogMonitor1.TranslationKey                         = Translations.IOConfigurationAnalogOutputsAnalogMonitor.ID;
            checkBoxNumericOverflowBound1.TranslationKey               = Translations.IOConfigurationAnalogOutputsNumericOverflowBound.ID;
            valuePanelScale1.LabelTranslationKey                       = Translations.IOConfigurationAnalogOutputsScale.ID;
        }

        /// <summary>
        /// Bookmarks copy the translation keys, so SetupTranslations must have run first or they
        /// would copy null. Each combo box uses its label's key, and the help file is the runtime
        /// type name, "AnalogOutputsPanel" unless subclassed.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = this.GetType().Name;

            this.treeComboBoxAnalogMonitor0.HelpInfo.Bookmark      = this.labelAnalogMonitor0.TranslationKey;
            this.valuePanelScale0.HelpInfo.Bookmark                = this.valuePanelScale0.LabelTranslationKey;
            this.checkBoxNumericOverflowBound0.HelpInfo.Bookmark   = this.checkBoxNumericOverflowBound0.TranslationKey;

            this.treeComboBoxAnalogMonitor1.HelpInfo.Bookmark      = this.labelAnalogMonitor1.TranslationKey;
            this.valuePanelScale1.HelpInfo.Bookmark                = this.valuePanelScale1.LabelTranslationKey;
            this.checkBoxNumericOverflowBound1.HelpInfo.Bookmark   = this.checkBoxNumericOverflowBound1.TranslationKey;
        }

        /// <summary>
        /// Uses whatever variable UpdateAnalogOutputScalingVariable last bound. Its default branch
        /// does not change ValueVar, so a deactivated panel and this check keep the previously
        /// bound variable.
        /// </summary>
        public override bool IsValid()
        {
            // check scaling vars for invalid values
            return this.ServiceProvider.GlobalVariables[this.valuePanelScale0.ValueVar].Valid
                && this.ServiceProvider.GlobalVariables[this.valuePanelScale1.ValueVar].Valid;
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal (disposing true), never
        /// from a finalizer, and base disposal always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region EventHandler
        /// <summary>
        /// Each handler refreshes only its own output's panel, so a change on output 0 leaves
        /// output 1 untouched.
        /// </summary>
        private void AnalogOutput0Monitor_ValueChanged(object sender, EventArgs e)
        {
            UpdateAnalogOutputScalingVariable(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0, valuePanelScale0);
        }
        private void AnalogOutput1Monitor_ValueChanged(object sender, EventArgs e)
        {
            UpdateAnalogOutputScalingVariable(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1, valuePanelScale1);
        }
        #endregion
        #region Private
        /// <summary>
        /// Maps the stored monitor selection to a signal type through
        /// AnalogOutput.GetAnalogOutputType. Each listed type activates the panel, binds it to the
        /// matching member of the output's Scaling and sets the unit type; VoltageFixed has its own
        /// variable but shares the "Voltage" unit. Any other type clears the unit and deactivates
        /// the panel.
        /// </summary>
        private void UpdateAnalogOutputScalingVariable(CMMPASVarsT.ITypeAnalogOutputT analogOutput, Zallevia.EditorSDK.Forms.ValuePanel valuePanelScale)
        {
            CMMPASVarsT.AnalogMonitorEnum analogMonitorSelection = analogOutput.AnalogMonitor.Value;

            switch (AnalogOutput.GetAnalogOutputType(analogMonitorSelection))
            {
                case AnalogOutput.Type.Velocity:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.Velocity.FullName;
                    valuePanelScale.UnitType = "Velocity";
                    break;
                case AnalogOutput.Type.Position:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.Position.FullName;
                    valuePanelScale.UnitType = "Position";
                    break;
                case AnalogOutput.Type.Current:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.Current.FullName;
                    valuePanelScale.UnitType = "Current";
                    break;
                case AnalogOutput.Type.Degree:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.Degree.FullName;
                    valuePanelScale.UnitType = "Degree";
                    break;
                case AnalogOutput.Type.Voltage:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.Voltage.FullName;
                    valuePanelScale.UnitType = "Voltage";
                    break;
                case AnalogOutput.Type.VoltageFixed:
                    valuePanelScale.Deactivated = false;
                    valuePanelScale.ValueVar = analogOutput.Scaling.VoltageFixed.FullName;
                    valuePanelScale.UnitType = "Voltage";
                    break;
                default:
                    valuePanelScale.UnitType = "";
                    valuePanelScale.Deactivated = true;
                    break;
            }
            // Checked against the raw selection, apart from the switch result, so only the
            // FixedVoltageValue selection gets the fixed-voltage label and every other one resets
            // it to the scale label.
            if (analogMonitorSelection == CMMPASVarsT.AnalogMonitorEnum.FixedVoltageValue)
            {
                valuePanelScale.LabelTranslationKey = Translations.IOConfigurationAnalogOutputsFixedVoltageValue.ID;
            }
            else
            {
                valuePanelScale.LabelTranslationKey = Translations.IOConfigurationAnalogOutputsScale.ID;
            }
        }
        /// <summary>
        /// Returns a new list of three groups in display order, with five, five and three selection
        /// values. Each group pairs -1 with a heading translation and an array of ints; every value
        /// a combo box offers must appear in one of these arrays.
        /// </summary>
        private List<Affiliation> GenerateSignalTree()
        {
            List<Affiliation> affiliationMotionGenerator = new List<Affiliation>();

            Affiliation minimalProfile = new Affiliation(-1, Translations.IOConfigurationAnalogOutputsAnalogMonitorAxisParameters.ID, new int[] { 1, 2, 14, 11, 12 });
            Affiliation current = new Affiliation(-1, Translations.IOConfigurationAnalogOutputsAnalogMonitorCurrentParameters.ID, new int[] { 3, 4, 5, 6, 7 });
            Affiliation additionalSignals = new Affiliation(-1, Translations.IOConfigurationAnalogOutputsAnalogMonitorAdditionalSignals.ID, new int[] { 8, 13, 9 });

            affiliationMotionGenerator.Add(minimalProfile);
            affiliationMotionGenerator.Add(current);
            affiliationMotionGenerator.Add(additionalSignals);

            return affiliationMotionGenerator;
        }
        #endregion
    }
}
