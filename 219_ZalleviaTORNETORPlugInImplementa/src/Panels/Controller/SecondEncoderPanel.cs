/*
 * Shows and edits the drive's second-encoder settings, reshaping its controls to the selected
 * input and encoder mode. InitSP subscribes handlers to a set of parameters' ValueChanged events
 * and runs the update methods once; CleanupSP removes the same handlers. The input value decides
 * which parameter group (X2A, X2B or Synchronization) the shared encoder-type combo, gearbox and
 * reverse-direction box are bound to, and together with the X2B mode, option bits, construction
 * type and controller description it sets which groups are visible and where they sit. The
 * CommunicationAdapter getter follows the same branching to list the parameters to synchronise.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Navigation;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller {
    public partial class SecondEncoderPanel : CmmpAsMainPage {
        /// <summary>
        /// InitializeComponent must run first: it creates the controls and sets the help file names
        /// and the null combo filter that the following lines replace.
        /// </summary>
        public SecondEncoderPanel() {
            InitializeComponent();

            // The designer gives the two embedded encoder controls the help files
            // "EncoderProperties" and "EncoderOptions"; these lines point them at this panel's
            // help file instead, so each bookmark below resolves inside one file.
            this.HelpInfo.HelpFile = "SecondEncoderPanel";
            this.encoderPropertiesControl.HelpInfo.HelpFile = "SecondEncoderPanel";
            this.encoderOptionsControl.HelpInfo.HelpFile = "SecondEncoderPanel";

            // Each control gets a bookmark within the shared help file, so help for a control
            // opens at its own section.
            this.comboPanelInput.HelpInfo.Bookmark = "Input";
            this.comboPanelEncoderType.HelpInfo.Bookmark = "EncoderType";
            this.comboPanelEncoderInterface.HelpInfo.Bookmark = "EncoderInterface";
            this.checkBoxReverseDirection.HelpInfo.Bookmark = "ReverseDirection";
            this.gearBox.HelpInfo.Bookmark = "Gear";
            this.checkBoxActive.HelpInfo.Bookmark = "DifferenceControlActive";
            this.valuePanelDifference.HelpInfo.Bookmark = "EncoderDifference";
            this.valuePanelOffset.HelpInfo.Bookmark = "HallOffset";
            this.comboPanelPhaseSequence.HelpInfo.Bookmark = "HallPhaseSequence";
            this.comboPanelSegmentSize.HelpInfo.Bookmark = "HallSegmentSize";
            this.comboBoxSignalSwitch.HelpInfo.Bookmark = "HallSignalSwitch";
            this.checkBoxErrorControlABTrack.HelpInfo.Bookmark = "DisableErrorControlAB";
            this.checkBoxErrorControlIndexTrack.HelpInfo.Bookmark = "DisableErrorControlZeroPulse";

            // Replaces the null filter from the designer, so the input combo lists only the
            // entries SecondEncoderInputFilter lets through.
            this.comboPanelInput.ComboBoxFilter = new SecondEncoderInputFilter();
        }

        /// <summary>
        /// Builds a new adapter on every read from the parameter values current at that moment, so
        /// the set of synchronised parameters follows the input, mode and option bits as they are
        /// when the getter is called.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter {
            get {
                ArrayList synchronisationUnits = new ArrayList();

                // Input and gear are added for every input; the gear unit is built from the
                // gearBox control, which UpdateDataBindings points at the numerator and
                // denominator of the active input.
                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderInput.ID, Params.CmmpAs.Controller.SecondEncoder.Input.FullName));
                synchronisationUnits.Add(new SynchronisationUnitGearBox(this.gearBox, Translations.SecondEncoderGear.ID));

                // An input value outside the three cases adds nothing here, leaving only input,
                // gear and the difference-control entries.
                switch (Params.CmmpAs.Controller.SecondEncoder.Input.Value) {
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderType.ID, Params.CmmpAs.Controller.SecondEncoder.X2A.Mode.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderReverseDirection.ID, Params.CmmpAs.Controller.SecondEncoder.X2A.ReverseDirection.FullName));
                        break;
                    // For Entry2B the mode, construction type, power supply and reverse direction
                    // are always listed; what follows depends on the X2B mode.
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderType.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderConstructionType.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderPowerSupply.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PowerSupply.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderReverseDirection.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.ReverseDirection.FullName));
                        switch (Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value) {
                            // Digital mode lists the line count and four option bits; the
                            // translation keys map Bit1 to AB, Bit3 to index, Bit2 to Hall and
                            // Bit4 to Yaskawa, so the add order is not the bit order.
                            case CMMPASVarsT.EncoderModeX2BEnum.Digital:
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderLineCount.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionAB.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionIndex.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionHall.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionYaskawa.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit4.FullName));
                                // Each error-control disable flag is listed only while its option
                                // bit is set, the same bits that SetupDataBinding uses to enable
                                // the matching checkbox (Bit1 for the AB track, Bit3 for the index
                                // track).
                                if (Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.Value) {
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderErrorControlABTrack.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableABTrack.FullName));
                                }
                                if (Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.Value) {
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderErrorControlIndexTrack.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableIndexTrack.FullName));
                                }
                                // The four Hall parameters are listed only when Bit2 is set, the
                                // same condition UpdateHallOptions uses, together with Entry2B and
                                // Digital, to show the Hall settings group.
                                if (Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.Value) {
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOffset.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.Offset.FullName));
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BPhaseSequence.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.PhaseSequence.FullName));
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BSegmentSize.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SegmentSize.FullName));
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BSignalSwitch.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SignalSwitch.FullName));
                                }
                                break;
                            // Analogue mode uses the same Bit1, Bit3 and Bit2 parameters as
                            // Digital but under other translation keys (Z0, suppress zero pulse,
                            // Z1), and lists no error-control or Hall entries.
                            case CMMPASVarsT.EncoderModeX2BEnum.Analogue:
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderLineCount.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionZ0.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationSuppressZeroPulse.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionZ1.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName));
                                break;
                            // Serial mode reads the interface once, lists it with the line count,
                            // and adds Bit1 only when the interface is Endat21; any other
                            // interface lists no option bit.
                            case CMMPASVarsT.EncoderModeX2BEnum.Serial:
                                CMMPASVarsT.EncoderInterfaceEnum encoderInterface = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.Value;
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderInterface.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.FullName));
                                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderLineCount.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));
                                if (encoderInterface == CMMPASVarsT.EncoderInterfaceEnum.Endat21) {
                                    synchronisationUnits.Add(new SynchronisationUnit(Translations.EncoderX2BOptionZ0.ID, Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                                }
                                break;
                        }
                        break;
                    // Entry10 draws all its parameters from the Synchronization group except the
                    // zero-pulse distance, which sits under SecondEncoder.
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderType.ID, Params.CmmpAs.Controller.Synchronization.Mode.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderConstructionType.ID, Params.CmmpAs.Controller.Synchronization.ConstructionType.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationSpeedFilter.ID, Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationNumberOfIncrements.ID, Params.CmmpAs.Controller.Synchronization.LineCount.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderZeroPulseDistance.ID, Params.CmmpAs.Controller.SecondEncoder.ZeroPulseDistance.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationDisableTraceAB.ID, Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationSuppressZeroPulse.ID, Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationDeactiveCounterSignals.ID, Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName));
                        synchronisationUnits.Add(new SynchronisationUnit(Translations.SynchronizationReverseDirection.ID, Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName));
                        break;
                }
                // The difference-control switch is listed for every input; the commutation
                // position is added only while the switch is active, with the unit "Degree" that
                // SetupUnitTypes also gives its value panel.
                synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderDifferenceControl.ID, Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName));
                if (Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.Value) {
                    synchronisationUnits.Add(new SynchronisationUnit(Translations.SecondEncoderEncoderDifference.ID, Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.FullName, "Degree"));
                }
                // ArrayList.ToArray with the element type yields a typed SynchronisationUnit[],
                // which the cast turns into the array the adapter takes, together with the
                // tree-view key and the upload and download page names.
                return new CommunicationAdapter(Translations.TreeViewSecondEncoder.ID, new string[] { "UploadPageSecondEncoder" }, new string[] { "DownloadPageSecondEncoder" }, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Base setup runs first; then handlers are attached and the update methods run once in the
        /// same order Input_ValueChanged uses, so the panel matches the current values before any
        /// change event arrives.
        /// </summary>
        protected override void InitSP() {
            base.InitSP();
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(this.Description_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged += new EventHandler(this.Input_ValueChanged);
            Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged += new EventHandler(this.SynchronizationConstructionType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged += new EventHandler(this.X2BConstructionType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged += new EventHandler(this.EncoderType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.ValueChanged += new EventHandler(this.OptionBit2_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.ValueChanged += new EventHandler(this.EncoderDifferenceControlActive_ValueChanged);
            // UpdateDataBindings runs first so the shared controls point at the right parameter
            // group before visibility and layout are computed.
            this.UpdateDataBindings();
            this.UpdateEncoderInterface();
            this.UpdateControls();
            this.UpdateOptions();
            this.UpdateHallOptions();
        }

        /// <summary>
        /// Each handler is removed with a new delegate instance; this works because C# delegate
        /// equality compares target and method. The base cleanup runs last, mirroring InitSP.
        /// </summary>
        protected override void CleanupSP() {
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(this.Description_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged -= new EventHandler(this.Input_ValueChanged);
            Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged -= new EventHandler(this.SynchronizationConstructionType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged -= new EventHandler(this.X2BConstructionType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged -= new EventHandler(this.EncoderType_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.ValueChanged -= new EventHandler(this.OptionBit2_ValueChanged);
            Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.ValueChanged -= new EventHandler(this.EncoderDifferenceControlActive_ValueChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// Binds the controls whose parameter never depends on the input; the input-dependent
        /// bindings are set in UpdateDataBindings. The difference value panel is enabled by the
        /// same Active parameter its checkbox edits, and the two error-control checkboxes are bound
        /// to link objects rather than names, each enabled by its option bit.
        /// </summary>
        protected override void SetupDataBinding() {
            this.comboPanelInput.ValueVar = Params.CmmpAs.Controller.SecondEncoder.Input.FullName;
            this.comboPanelEncoderInterface.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.FullName;
            this.checkBoxActive.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName;
            this.valuePanelDifference.EnabledVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName;
            this.valuePanelDifference.ValueVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.FullName;
            this.valuePanelOffset.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.Offset.FullName;
            this.comboPanelPhaseSequence.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.PhaseSequence.FullName;
            this.comboPanelSegmentSize.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SegmentSize.FullName;
            this.comboBoxSignalSwitch.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SignalSwitch.FullName;
            this.checkBoxErrorControlABTrack.CheckedVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableABTrack;
            this.checkBoxErrorControlIndexTrack.CheckedVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableIndexTrack;
            this.checkBoxErrorControlABTrack.EnabledVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1;
            this.checkBoxErrorControlIndexTrack.EnabledVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3;
        }

        /// <summary>
        /// Both angle fields use the "Degree" unit type, matching the unit given to the commutation
        /// position in the CommunicationAdapter getter.
        /// </summary>
        protected override void SetupUnitTypes() {
            this.valuePanelDifference.UnitType = "Degree";
            this.valuePanelOffset.UnitType = "Degree";
        }
        
        /// <summary>
        /// Maps each label, group box and checkbox to a translation key; several keys are the same
        /// IDs the CommunicationAdapter getter uses, so a setting carries one name on the page and
        /// in synchronisation.
        /// </summary>
        protected override void SetupTranslations() {
            this.comboPanelInput.LabelTranslationKey = Translations.SecondEncoderInput.ID;
            this.comboPanelEncoderType.LabelTranslationKey = Translations.SecondEncoderEncoderType.ID;
            this.comboPanelEncoderInterface.LabelTranslationKey = Translations.SecondEncoderEncoderInterface.ID;
            this.labelGear.TranslationKey = Translations.SecondEncoderGear.ID;
            this.checkBoxReverseDirection.TranslationKey = Translations.SecondEncoderReverseDirection.ID;
            this.groupBoxProperties.TranslationKey = Translations.SecondEncoderProperties.ID;
            this.groupBoxOptions.TranslationKey = Translations.SecondEncoderOptions.ID;
            this.groupBoxDifferenceControl.TranslationKey = Translations.SecondEncoderEncoderDifferenceControl.ID;
            this.checkBoxActive.TranslationKey = Translations.SecondEncoderEncoderDifferenceControlActive.ID;
            this.valuePanelDifference.LabelTranslationKey = Translations.SecondEncoderEncoderDifference.ID;
            this.groupBoxSettingsHallEncoder.TranslationKey = Translations.EncoderX2BSettingsHallEncoder.ID;
            this.valuePanelOffset.LabelTranslationKey = Translations.EncoderX2BOffset.ID;
            this.comboPanelPhaseSequence.LabelTranslationKey = Translations.EncoderX2BPhaseSequence.ID;
            this.comboPanelSegmentSize.LabelTranslationKey = Translations.EncoderX2BSegmentSize.ID;
            this.labelSignalSwitch.TranslationKey = Translations.EncoderX2BSignalSwitch.ID;
            this.warningControl.DangerousNameTranslationKey = Translations.WarningTextResetRequired.ID;
            this.groupBoxErrorControl.TranslationKey = Translations.SecondEncoderErrorControl.ID;
            this.checkBoxErrorControlABTrack.TranslationKey = Translations.SecondEncoderErrorControlABTrack.ID;
            this.checkBoxErrorControlIndexTrack.TranslationKey = Translations.SecondEncoderErrorControlIndexTrack.ID;
        }


        /// <summary>
        /// The page is valid exactly when the whole SecondEncoder parameter group reports Valid,
        /// regardless of which input is shown.
        /// </summary>
        public override bool IsValid() {
            return Params.CmmpAs.Controller.SecondEncoder.GetVar().Valid;
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the group boxes that were
        /// created with it, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Synchronization construction type decides whether the gear row is shown for Entry10,
        /// so a change reruns the layout update.
        /// </summary>
        private void SynchronizationConstructionType_ValueChanged(object sender, EventArgs e) {
            this.UpdateControls();
        }

        /// <summary>
        /// The X2B construction type decides whether the gear row is shown for Entry2B.
        /// </summary>
        private void X2BConstructionType_ValueChanged(object sender, EventArgs e) {
            this.UpdateControls();
        }

        /// <summary>
        /// The controller description decides whether the controller counts as M3, which gates the
        /// error-control group.
        /// </summary>
        private void Description_ValueChanged(object sender, EventArgs e) {
            UpdateErrorControlOptions();
        }

        /// <summary>
        /// An input change can alter every binding, visibility and position, so the full sequence
        /// from InitSP runs again; UpdateOptions also refreshes the error-control group.
        /// </summary>
        private void Input_ValueChanged(object sender, EventArgs e) {
            this.UpdateDataBindings();
            this.UpdateEncoderInterface();
            this.UpdateControls();
            this.UpdateOptions();
            this.UpdateHallOptions();
        }

        /// <summary>
        /// A mode change affects the interface combo, options display and Hall group but not the
        /// bindings or layout, which depend only on the input and construction types.
        /// </summary>
        private void EncoderType_ValueChanged(object sender, EventArgs e) {
            this.UpdateEncoderInterface();
            this.UpdateOptions();
            this.UpdateHallOptions();
        }

        /// <summary>
        /// Bit2 is the option bit that shows or hides the Hall settings group.
        /// </summary>
        private void OptionBit2_ValueChanged(object sender, EventArgs e) {
            this.UpdateHallOptions();
        }

        /// <summary>
        /// While the device is uploading or syncing, or the measurement system is being changed,
        /// the commutation position is left as it is; only a change of the switch made outside
        /// those three states resets it.
        /// </summary>
        private void EncoderDifferenceControlActive_ValueChanged(object sender, EventArgs e) {
            if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value && !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value) {
                this.ResetEncoderDifference();
            }
        }

        /// <summary>
        /// Repoints the encoder-type combo, gearbox numerator and denominator, and
        /// reverse-direction checkbox at the parameter group of the selected input. An input
        /// outside the three cases leaves the previous bindings in place.
        /// </summary>
        private void UpdateDataBindings() {
            switch (Params.CmmpAs.Controller.SecondEncoder.Input.Value) {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                    this.comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.Mode.FullName;
                    this.gearBox.NumeratorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.Gear.Shaft.FullName;
                    this.gearBox.DenominatorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.DisplayMotor.FullName;
                    this.checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2A.ReverseDirection.FullName;
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                    this.comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.FullName;
                    this.gearBox.NumeratorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Gear.Shaft.FullName;
                    this.gearBox.DenominatorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.DisplayMotor.FullName;
                    this.checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.ReverseDirection.FullName;
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    this.comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.Synchronization.Mode.FullName;
                    this.gearBox.NumeratorValueVar = Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName;
                    this.gearBox.DenominatorValueVar = Params.CmmpAs.Controller.Synchronization.DisplayMotor.FullName;
                    this.checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName;
                    break;
            }
        }

        /// <summary>
        /// The interface combo is shown only for Entry2B in Serial mode, the same case in which the
        /// CommunicationAdapter getter lists the interface parameter.
        /// </summary>
        private void UpdateEncoderInterface() {
            CMMPASVarsT.SecondEncoderInputEnum input = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            CMMPASVarsT.EncoderModeX2BEnum x2bMode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;
            this.comboPanelEncoderInterface.Visible = input == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && x2bMode == CMMPASVarsT.EncoderModeX2BEnum.Serial;
        }

        /// <summary>
        /// For Entry2A the properties and options groups are hidden, so the difference-control
        /// group moves left into their place at (8,120) and the warning moves up to y=254; the
        /// other inputs restore the designer positions (324,120) and y=376.
        /// </summary>
        private void UpdateControls() {
            CMMPASVarsT.SecondEncoderInputEnum input = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            switch (input) {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                    this.groupBoxDifferenceControl.Location = new System.Drawing.Point(8, 120);
                    this.warningControl.Location = new System.Drawing.Point(8, 254);
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    this.groupBoxDifferenceControl.Location = new System.Drawing.Point(324, 120);
                    this.warningControl.Location = new System.Drawing.Point(8, 376);
                    break;
            }
            this.groupBoxProperties.Visible = (input != CMMPASVarsT.SecondEncoderInputEnum.Entry2A);
            this.groupBoxOptions.Visible = (input != CMMPASVarsT.SecondEncoderInputEnum.Entry2A);
            // The gear row is hidden for Entry2B with a Linear construction type, or for Entry10
            // when the Synchronization construction type has numeric value 0; in every other case,
            // including Entry2A, it is shown.
            if ((input == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value == CMMPASVarsT.ConstructionTypeEnum.Linear)
                || (input == CMMPASVarsT.SecondEncoderInputEnum.Entry10 && (int)Params.CmmpAs.Controller.Synchronization.ConstructionType.Value == 0)) {
                this.labelGear.Visible = false;
                this.gearBox.Visible = false;
            } else {
                this.labelGear.Visible = true;
                this.gearBox.Visible = true;
            }
        }

        /// <summary>
        /// Sets the options control's display mode from the input and X2B mode. Entry2A leaves the
        /// mode unchanged, which is harmless because UpdateControls hides the options group for
        /// that input.
        /// </summary>
        private void UpdateOptions() {
            switch (Params.CmmpAs.Controller.SecondEncoder.Input.Value) {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                    switch (Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value) {
                        case CMMPASVarsT.EncoderModeX2BEnum.Digital:
                            this.encoderOptionsControl.DisplayMode = EncoderOptionsControl.DisplayModes.X2BDigital;
                            break;
                        case CMMPASVarsT.EncoderModeX2BEnum.Analogue:
                            this.encoderOptionsControl.DisplayMode = EncoderOptionsControl.DisplayModes.X2BAnalog;
                            break;
                        case CMMPASVarsT.EncoderModeX2BEnum.Serial:
                            this.encoderOptionsControl.DisplayMode = EncoderOptionsControl.DisplayModes.X2BSerial;
                            break;
                    }
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    this.encoderOptionsControl.DisplayMode = EncoderOptionsControl.DisplayModes.X10;
                    break;
            }
            // The error-control group depends on the X2B mode as well, so it is refreshed whenever
            // the options are.
            UpdateErrorControlOptions();
        }

        /// <summary>
        /// The error-control group is shown only when CmmpAsLogic.IsM3Controller accepts the
        /// controller description and the input is Entry2B in Digital mode; any other mode or input
        /// hides it.
        /// </summary>
        private void UpdateErrorControlOptions() {
            bool isM3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            CMMPASVarsT.SecondEncoderInputEnum input = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            CMMPASVarsT.EncoderModeX2BEnum x2bMode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;

            this.groupBoxErrorControl.Visible = isM3Controller && (input == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && x2bMode == CMMPASVarsT.EncoderModeX2BEnum.Digital);
        }

        /// <summary>
        /// The Hall settings group is shown only for Entry2B in Digital mode with option Bit2 set;
        /// for example, switching the mode to Analogue hides it even though Bit2 keeps its value.
        /// </summary>
        private void UpdateHallOptions() {
            CMMPASVarsT.EncoderModeX2BEnum x2bMode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;
            bool hallEncoder = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.Value;
            this.groupBoxSettingsHallEncoder.Visible = ((Params.CmmpAs.Controller.SecondEncoder.Input.Value == CMMPASVarsT.SecondEncoderInputEnum.Entry2B) && (x2bMode == CMMPASVarsT.EncoderModeX2BEnum.Digital) && hallEncoder);
        }

        /// <summary>
        /// Reads the switch's new state and writes the commutation position from it: turning
        /// difference control on sets 0.1, turning it off sets 0.
        /// </summary>
        private void ResetEncoderDifference() {
            bool active = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.Value;
            if (active) {
                Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.Value = 0.1;
            } else {
                Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.Value = 0;
            }
        }
    }
}
