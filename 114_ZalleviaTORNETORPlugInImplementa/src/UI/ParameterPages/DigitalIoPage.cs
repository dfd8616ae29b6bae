/*
 * A parameter page that ties one configurable digital output (DOUT2), the auto-save-after-teach
 * flag and the sample input mode to device variables. SetupDataBinding links the controls to their
 * variables and fills the output's selection tree from GenerateSignalTree. InitSP subscribes to
 * bus protocol, measurement system and language changes, and CleanupSP removes the same three
 * handlers. A bus protocol change switches which option group is visible and which pin label the
 * output shows; the other two changes rebuild the selection tree. CommunicationAdapter groups the
 * three values for device transfer, and copy/paste adds the DOUT2 value to the base set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{
    /// <summary>
    ///   Page for displaying/editing the digital inputs/outputs of a device.
    /// </summary>
    public partial class DigitalIoPage : CmmoBaseMainPage
    {
        #region Constructor

        /// <summary>
        ///   Default constructor.
        /// </summary>
        public DigitalIoPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new adapter with a fresh list of units on every access; nothing is cached
        /// between calls.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var synchronizationUnits = new List<SynchronisationUnit>();

                // DOUT2 is registered by name and full variable name, while the other two units
                // are built from their bound controls.
                synchronizationUnits.Add(new SynchronisationUnit("DOUT2", Params.CmmoBase.Data.Controller.DigitalIO.DOUT2
                    .FullName, null));
                synchronizationUnits.Add(new SynchronisationUnit(checkBoxAutomaticSave));
                synchronizationUnits.Add(new SynchronisationUnit(comboPanelSampleInput));

                // Passes the page's translation ID, one upload and one download procedure name,
                // and the three units as an array.
                return new CommunicationAdapter(Translations.ParameterPageDigitalIO.ID, new[] { "UploadDigitalIo" }, new[] { "DownloadDigitalIo" }, synchronizationUnits.ToArray());
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        ///   This method is used to check if the data that should be transferred to the device is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if all data is valid; <c>false</c> otherwise.
        /// </returns>
        public override bool IsValid()
        {
            // Validity is read from the whole DigitalIO variable group rather than checked control
            // by control.
            return Params.CmmoBase.Data.Controller.DigitalIO.GetVar().Valid;
        }

        /// <inheritdoc />
        public override void OnSelection()
        {
            base.OnSelection();

            // Rebuilds the tree and resets the pin label on every selection. Option group
            // visibility is not refreshed here; that happens only in InitSP and on bus protocol
            // changes.
            UpdateControls();
            UpdateOutputNumbers();
        }

        /// <inheritdoc />
        public override CopyPasteVariable[] GetCopyVariables()
        {
            var variables = new ArrayList();
            // Starts from the base page's variables so DOUT2 is appended to them, not used in
            // their place.
            variables.AddRange(base.GetCopyVariables());

            var var = Params.CmmoBase.Data.Controller.DigitalIO.DOUT2.FullName;
            // Stores the variable's current value as a string under its full name, read from the
            // global variable table at the moment of copying.
            variables.Add(new CopyPasteVariable(var, ServiceProvider.GlobalVariables[var].Value.StringValue));

            // The untyped ArrayList is converted to the typed array the override must return.
            return (CopyPasteVariable[])variables.ToArray(typeof(CopyPasteVariable));
        }

        /// <inheritdoc />
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // If the check fails, the method returns before anything is written, so a rejected
            // paste changes no values.
            if (!IsPastePossible(pastedVariables))
            {
                return;
            }

            // Paste the variables
            base.PasteValuesIntoVariables(pastedVariables);
        }

        #endregion

        #region Protected methods

        /// <summary>
        ///   Setting up the different data bindings.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboBoxDOUT2.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Controller.DigitalIO.DOUT2;
            // The tree is set here at binding time and again by UpdateControls whenever it is
            // rebuilt.
            comboBoxDOUT2.Affiliations = GenerateSignalTree();

            checkBoxAutomaticSave.CheckedVarLink = Params.CmmoBase.Data.Controller.DigitalIO.AutomaticSaveAfterTeach;
            comboPanelSampleInput.ValueVarLink = (SimpleVar)Params.CmmoBase.Data.Controller.DigitalIO.FlyingMeasureMode;
        }

        /// <summary>
        ///   Setting up the different ui texts
        /// </summary>
        protected override void SetupTranslations()
        {
            // These translation keys supply the texts in place of the fixed German texts set in
            // the designer.
            groupBoxDigitalOutputs.TranslationKey = Translations.ParameterPageDigitalIODigitalOutputs.ID;
            labelDOUTFunction.TranslationKey = Translations.ParameterPageDigitalIOFunction.ID;
            groupBoxAutoSaveAfterTeach.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveAfterTeach.ID;
            checkBoxAutomaticSave.TranslationKey = Translations.ParameterPageDigitalIOAutomaticSaveActivate.ID;
            groupBoxSampleInput.TranslationKey = Translations.ParameterPageDigitalIOFlyingMeasure.ID;
            comboPanelSampleInput.LabelTranslationKey = Translations.ParameterPageDigitalIOFlyingMeasureMode.ID;
        }

        /// <summary>
        ///   Setting up the online help.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DigitalIO";

            comboBoxDOUT2.HelpInfo.Bookmark = "DOUT2";
            checkBoxAutomaticSave.HelpInfo.Bookmark = "AutomaticSave";
            comboPanelSampleInput.HelpInfo.Bookmark = "CaptureMode";
        }

        /// <summary>
        ///   Setting up the different service procedures for the UI.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The handlers subscribed here must match the three removed in CleanupSP, or the page
            // keeps receiving events after cleanup.
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged += BusProtocol_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged += SystemOfMeasurementsIndex_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;
            // Runs both refreshes once so the tree and option groups are correct before any change
            // event fires.
            UpdateControls();
            UpdateOptionsVisibility();
        }

        /// <summary>
        ///   Cleaning up the different service procedures for the UI.
        /// </summary>
        protected override void CleanupSP()
        {
            // Unsubscribes before calling the base cleanup, the reverse of InitSP, which calls the
            // base first.
            Params.CmmoBase.Data.Identification.BusProtocol.ValueChanged -= BusProtocol_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Index.ValueChanged -= SystemOfMeasurementsIndex_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;
            base.CleanupSP();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handles measurement system changes by handing the output control a newly built
        /// affiliation list.
        /// </summary>
        private void SystemOfMeasurementsIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// The bus protocol affects both the visible option groups and the output's pin label, so
        /// both are refreshed.
        /// </summary>
        private void BusProtocol_ValueChanged(object sender, EventArgs e)
        {
            UpdateOptionsVisibility();
            UpdateOutputNumbers();
        }

        // Controller-bus replaces SI-unit
        private void UpdateOptionsVisibility()
        {
            // The sample input group is shown for any nonzero protocol value, while the auto-save
            // group is shown only when the protocol equals None.
            groupBoxSampleInput.Visible = (uint)Params.CmmoBase.Data.Identification.BusProtocol.Value != 0;
            groupBoxAutoSaveAfterTeach.Visible = Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.None;
        }

        /// <summary>
        /// Updates the pin numbers of the outputs
        /// </summary>
        private void UpdateOutputNumbers()
        {
            // Only the None case is told apart: None gives "X9.Pin8", and every other protocol
            // value gives "X9.Pin2".
            if (Params.CmmoBase.Data.Identification.BusProtocol.Value == CMMOBaseVarsT.BusProtocolsEnum.None)
            {
                // Controller-Bus replaces SI-Unit and uses other pins
                labelDOUT2.Text = "X9.Pin8";
            }
            else
            {
                // X4, X5 not supported by EMCA
                labelDOUT2.Text = "X9.Pin2";
            }
        }

        private void UpdateControls()
        {
            // Replaces only the output's affiliation list; the bound variable and its value are
            // left as they are.
            comboBoxDOUT2.Affiliations = GenerateSignalTree();
        }

        /// <summary>
        ///   Generate the configurable digital outputs.
        /// </summary>
        /// <returns>The list of affiliations.</returns>
        private List<Affiliation> GenerateSignalTree()
        {
            // Builds the tree from scratch on each call, with three selectable entries (0
            // inactive, 17 high, 18 low) followed by four group nodes.
            var list = new List<Affiliation>();
            var inactiveOutput = new Affiliation(0, Translations.EnumDigitalOutputMappingInactive.ID, new int[] { });
            var high = new Affiliation(17, Translations.EnumDigitalOutputMappingOutputHigh.ID, new int[] { });
            var low = new Affiliation(18, Translations.EnumDigitalOutputMappingOutputLow.ID, new int[] { });
            // Group nodes carry -1 instead of a value and list their child values. Together with
            // 0, 17 and 18, the four groups cover each value from 0 to 20 exactly once.
            var motNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingMotionNode.ID, new[] { 1, 2, 5, 6, 16, 20 });
            var homNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingHomingNode.ID, new[] { 3, 4 });
            var cmpNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingComparatorsNode.ID, new[] { 12, 13, 14, 15 });
            var errNode = new Affiliation(-1, Translations.EnumDigitalOutputMappingErrorWarningsNode.ID, new[] { 8, 7, 11, 19, 9, 10 });
            // List order sets the order of the entries: inactive, high, low, then motion, homing,
            // comparators and error/warning groups.
            list.Add(inactiveOutput);
            list.Add(high);
            list.Add(low);
            list.Add(motNode);
            list.Add(homNode);
            list.Add(cmpNode);
            list.Add(errNode);
            return list;
        }
        #endregion
    }
}
