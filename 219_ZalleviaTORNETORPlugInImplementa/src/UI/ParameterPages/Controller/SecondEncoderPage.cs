/*
 * Builds the parameter page for the second encoder and keeps its layout, bindings and device sync
 * list in step with the selected input and encoder mode. InitSP subscribes to seven parameter
 * change events and runs the update methods once; later changes run only the updates that depend
 * on the changed parameter, and CleanupSP detaches the same handlers. UpdateDataBindings retargets
 * the encoder type, gear and reverse direction controls to the X2A, X2B or Synchronization
 * parameter set chosen by the input. The CommunicationAdapter getter rebuilds the upload/download
 * list from the current values on each read, and ResetEncoderDifference writes a default
 * commutation position when the user toggles difference control.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller
{
    public partial class SecondEncoderPage : CmmpAsMainPage
    {        
        /// <summary>
        /// The designer leaves ComboBoxFilter null on every combo panel, so the input combo only
        /// gets its SecondEncoderInputFilter here, after InitializeComponent has created the
        /// control.
        /// </summary>
        public SecondEncoderPage()
        {            
            InitializeComponent();

            // setup filters
            comboPanelInput.ComboBoxFilter = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Filters.SecondEncoderInputFilter();
        }

        /// <summary>
        /// Runs base.InitSP first, then attaches the handlers, then calls the five update methods
        /// in the same order Input_ValueChanged uses, so the page opens in the state an input
        /// change would leave it in.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += Description_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged += Input_ValueChanged;
            Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged += SynchronizationConstructionType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged += X2BConstructionType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged += EncoderType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.ValueChanged += OptionBit2_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.ValueChanged += EncoderDifferenceControlActive_ValueChanged;

            // Bindings must be retargeted before the visibility updates run, because those read
            // the parameters the input selects.
            UpdateDataBindings();   
            UpdateEncoderInterface();
            UpdateControls();
            UpdateOptions();
            UpdateHallOptions();
        }

        /// <summary>
        /// Detaches exactly the seven handlers InitSP attached, then calls base last, the reverse
        /// of InitSP's order. Any handler added in InitSP needs its removal here, or the parameter
        /// objects keep a reference to the page and keep calling it after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= Description_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.Input.ValueChanged -= Input_ValueChanged;
            Params.CmmpAs.Controller.Synchronization.ConstructionType.ValueChanged -= SynchronizationConstructionType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.ValueChanged -= X2BConstructionType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.ValueChanged -= EncoderType_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.ValueChanged -= OptionBit2_ValueChanged;
            Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.ValueChanged -= EncoderDifferenceControlActive_ValueChanged;

            base.CleanupSP();
        }

        #region setup controls

        /// <summary>
        /// Binds only the controls whose target parameter never changes. The encoder type combo,
        /// gear box and reverse direction box depend on the input, so UpdateDataBindings binds them
        /// instead.
        /// </summary>
        protected override void SetupDataBinding()
        {
            comboPanelInput.ValueVar = Params.CmmpAs.Controller.SecondEncoder.Input.FullName;
            comboPanelEncoderInterface.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.FullName;
            
            checkBoxActive.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName;
            // Binds the enabled state of the difference field to the same Active flag the checkbox
            // edits, so the field is editable only while difference control is on.
            valuePanelDifference.EnabledVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName;
            valuePanelDifference.ValueVar = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.FullName;

            valuePanelOffset.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.Offset.FullName;
            comboPanelPhaseSequence.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.PhaseSequence.FullName;
            comboPanelSegmentSize.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SegmentSize.FullName;
            comboBoxSignalSwitch.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SignalSwitch.FullName;

            // These two checkboxes bind to parameter objects through the VarLink properties rather
            // than by FullName string.
            checkBoxErrorControlABTrack.CheckedVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableABTrack;
            checkBoxErrorControlIndexTrack.CheckedVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableIndexTrack;
            // Each error-control checkbox is enabled by the option bit of its track: Bit1 for the
            // AB track and Bit3 for the index track, the same bits that gate their sync units in
            // CommunicationAdapter.
            checkBoxErrorControlABTrack.EnabledVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1;
            checkBoxErrorControlIndexTrack.EnabledVarLink = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3;
        }

        /// <summary>
        /// Both angle fields use the "Degree" unit, the same unit passed to the commutation
        /// position sync unit in CommunicationAdapter.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelDifference.UnitType = "Degree";
            valuePanelOffset.UnitType = "Degree";
        }

        /// <summary>
        /// Replaces the placeholder texts set by the designer with translation keys. The properties
        /// and options group titles reuse keys from the embedded controls' own namespaces.
        /// </summary>
        protected override void SetupTranslations()
        {
            comboPanelInput.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.Input";
            comboPanelEncoderType.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderType";
            comboPanelEncoderInterface.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderInterface";

            labelGear.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.GearRatio";
            checkBoxReverseDirection.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ReverseDirection";

            groupBoxProperties.TranslationKey = "CmmpAs.UI.Controls.EncoderPropertiesControl.Text.PropertiesTitle";
            groupBoxOptions.TranslationKey = "CmmpAs.UI.Controls.EncoderOptionsControl.Text.OptionsTitle";

            groupBoxDifferenceControl.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DifferenceControlTitle";
            checkBoxActive.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DifferenceControl.Active";
            valuePanelDifference.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DifferenceControl.EncoderDifference";

            groupBoxSettingsHallEncoder.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.SettingsHallEncoder";
            valuePanelOffset.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.Offset";
            comboPanelPhaseSequence.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.PhaseSequence";
            comboPanelSegmentSize.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.SegmentSize";
            labelSignalSwitch.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.AfterSignalSwitch";

            warningControl.MessageTranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Hint.ResetRequiredWarning";

            groupBoxErrorControl.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ErrorControlTitle";
            checkBoxErrorControlABTrack.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ErrorControl.ABTrack";
            checkBoxErrorControlIndexTrack.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ErrorControl.IndexTrack";
        }

        /// <summary>
        /// Runs base.SetupHelp first, then points the page and both embedded controls at the
        /// "SecondEncoderPage" help file. This replaces the "EncoderProperties" and
        /// "EncoderOptions" files the designer assigned, so every bookmark below resolves in one
        /// file.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            HelpInfo.HelpFile = "SecondEncoderPage";
            encoderPropertiesControl.HelpInfo.HelpFile = "SecondEncoderPage";
            encoderOptionsControl.HelpInfo.HelpFile = "SecondEncoderPage";

            comboPanelInput.HelpInfo.Bookmark = "Input";
            comboPanelEncoderType.HelpInfo.Bookmark = "EncoderType";
            comboPanelEncoderInterface.HelpInfo.Bookmark = "EncoderInterface";
            checkBoxReverseDirection.HelpInfo.Bookmark = "ReverseDirection";

            gearBox.HelpInfo.Bookmark = "Gear";

            checkBoxActive.HelpInfo.Bookmark = "DifferenceControlActive";
            valuePanelDifference.HelpInfo.Bookmark = "EncoderDifference";

            valuePanelOffset.HelpInfo.Bookmark = "HallOffset";
            comboPanelPhaseSequence.HelpInfo.Bookmark = "HallPhaseSequence";
            comboPanelSegmentSize.HelpInfo.Bookmark = "HallSegmentSize";
            comboBoxSignalSwitch.HelpInfo.Bookmark = "HallSignalSwitch";

            checkBoxErrorControlABTrack.HelpInfo.Bookmark = "DisableErrorControlAB";
            checkBoxErrorControlIndexTrack.HelpInfo.Bookmark = "DisableErrorControlZeroPulse";
        }
        #endregion

        #region communication interface

        /// <summary>
        /// Builds a new adapter on every read from the current parameter values, so the units
        /// follow whatever input, mode and options are set at that moment. Input and gear ratio
        /// always come first, then the units of the selected input, then difference control.
        /// Example: Entry2B, Digital, Bit1 true, Bit3 false, Bit2 true, Active false gives 2 + 4 +
        /// 5 + 1 + 4 + 1 = 17 units.
        /// </summary>
        public override PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<PlugInBase.Drives.Communication.SynchronisationUnit> syncUnits = new List<PlugInBase.Drives.Communication.SynchronisationUnit>();

                // Common

                // SECOND_ENCODER_INPUT
                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.Input", Params.CmmpAs.Controller.SecondEncoder.Input.FullName));

                // Passes the gearBox control itself instead of a parameter name.
                // UpdateDataBindings switches that control's numerator and denominator bindings
                // for each input.
                syncUnits.Add(new SynchronisationUnitGearBox(gearBox, "CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.GearRatio"));

                // There is no default branch. An input value other than these three contributes no
                // units here, leaving only the common and difference-control units.
                switch (Params.CmmpAs.Controller.SecondEncoder.Input.Value)
                {
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:

                        // SECOND_ENCODER_X2A_MODE
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderType", Params.CmmpAs.Controller.SecondEncoder.X2A.Mode.FullName));

                        // SECOND_ENCODER_X2A_REVERSE_DIRECTION
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ReverseDirection", Params.CmmpAs.Controller.SecondEncoder.X2A.ReverseDirection.FullName));

                        break;

                    // X2B adds four base units for every mode, then mode-specific units. A mode
                    // other than Digital, Analogue or Serial adds nothing further.
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:

                        // SECOND_ENCODER_X2B_MODE
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderType", Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.FullName));
                                                
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.ConstructionType", Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.FullName));
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.PowerSupply", Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.PowerSupply.FullName));

                        // SECOND_ENCODER_X2B_REVERSE_DIRECTION
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ReverseDirection", Params.CmmpAs.Controller.SecondEncoder.X2B.ReverseDirection.FullName));

                        CMMPASVarsT.EncoderModeX2BEnum mode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;
                        // In Digital mode Bit1, Bit3, Bit2 and Bit4 carry the AB track, index
                        // track, Hall synchronization and interface options. Analogue mode sends
                        // the same Bit1, Bit3 and Bit2 under other labels.
                        if (mode == CMMPASVarsT.EncoderModeX2BEnum.Digital)
                        {
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.LineCount", Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));
                            
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithABTrack", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithIndexTrack", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName));
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithHallEncoderSynchronization", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName));
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.InterfaceYaskawa1", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit4.FullName));

                            // error control track
                            if (Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.Value)
                            {
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ErrorControl.ABTrack", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableABTrack.FullName));
                            }

                            if (Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.Value)
                            {
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ErrorControl.IndexTrack", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.ErrorControl.DisableIndexTrack.FullName));
                            }

                            // Uses the same condition as UpdateHallOptions, Digital plus Bit2, so
                            // the four Hall settings are exchanged only when their group can be
                            // shown.
                            bool hallEncoderSync = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.Value;

                            if (hallEncoderSync)
                            {
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.Offset", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.Offset.FullName));
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.PhaseSequence", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.PhaseSequence.FullName));
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.SegmentSize", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SegmentSize.FullName));
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.AfterSignalSwitch", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.HallSignal.SignalSwitch.FullName));
                            }
                        }
                        else if (mode == CMMPASVarsT.EncoderModeX2BEnum.Analogue)
                        {
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.LineCount", Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));

                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ0Track", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithReferencePulse", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit3.FullName));
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ1Track", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.FullName));
                        }
                        else if (mode == CMMPASVarsT.EncoderModeX2BEnum.Serial)
                        {
                            // The interface value decides below whether Bit1 is exchanged. Serial
                            // mode always sends the interface and line count, and adds Bit1 only
                            // for Endat21.
                            CMMPASVarsT.EncoderInterfaceEnum encoderInterface = Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.Value;
                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderInterface", Params.CmmpAs.Controller.SecondEncoder.X2B.Interface.FullName));

                            syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.LineCount", Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.LineCount.FullName));

                            if (encoderInterface == CMMPASVarsT.EncoderInterfaceEnum.Endat21)
                            {
                                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderOptionsControl.Text.Options.WithZ0Track", Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit1.FullName));
                            }
                        }

                        break;

                    // The Entry10 input uses the Synchronization parameter set, except the zero
                    // pulse distance, which is read from SecondEncoder.
                    case CMMPASVarsT.SecondEncoderInputEnum.Entry10:

                        // SECOND_ENCODER_SYNC_MODE
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.EncoderType", Params.CmmpAs.Controller.Synchronization.Mode.FullName));
                        
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.ConstructionType", Params.CmmpAs.Controller.Synchronization.ConstructionType.FullName));           

                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.SpeedFilter", Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName));
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.NumberOfIncrements", Params.CmmpAs.Controller.Synchronization.LineCount.FullName));

                        // SECOND_ENCODER_ZEROPULSE_Distance
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.Controls.EncoderPropertiesControl.Text.Properties.ZeroPulseDistance", Params.CmmpAs.Controller.SecondEncoder.ZeroPulseDistance.FullName));

                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DisableTraceAB", Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName));
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.SuppressZeroPulse", Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName));
                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DeactiveCounterSignals", Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName));

                        syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.ReverseDirection", Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName));
                        break;
                }

                // SECOND_ENCODER_DIFF_CON_ACTIVE 
                syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DifferenceControlTitle", Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.FullName));

                // SECOND_ENCODER_DIFF_CON_COMMUT              
                bool differenceControlActive = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.Value;
                // The commutation position is exchanged only while difference control is active,
                // with a "Degree" unit. The Active flag itself was added unconditionally just
                // above.
                if (differenceControlActive)
                {
                    syncUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Text.DifferenceControl.EncoderDifference", Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.FullName, "Degree"));
                }
                
                // Each of the two name arrays passed here has exactly one entry.
                return new PlugInBase.Drives.Communication.CommunicationAdapter("CmmpAs.UI.ParameterPages.Controller.SecondEncoderPage.Title",
                    new string[] { "UploadPageSecondEncoder" },
                    new string[] { "DownloadPageSecondEncoder" },
                    syncUnits.ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Page validity is the Valid flag of the var returned for the whole SecondEncoder
        /// parameter group.
        /// </summary>
        public override bool IsValid()
        {
            // SECOND_ENCODER
            return Params.CmmpAs.Controller.SecondEncoder.GetVar().Valid;
        }

        #region Events

        /// <summary>
        /// The Entry10 construction type decides whether the gear controls are shown, which
        /// UpdateControls recomputes.
        /// </summary>
        private void SynchronizationConstructionType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// The same gear visibility rule applies to the X2B construction type when the input is
        /// Entry2B.
        /// </summary>
        private void X2BConstructionType_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// The controller description is one of the conditions for showing the error-control group.
        /// </summary>
        private void Description_ValueChanged(object sender, EventArgs e)
        {
            UpdateErrorControlOptions();
        }

        /// <summary>
        /// A new input changes which parameter set the page edits. Bindings are therefore updated
        /// first, and layout and options are recomputed from them afterwards. Hall visibility
        /// also depends on the input, so it is refreshed here as well.
        /// </summary>
        private void Input_ValueChanged(object sender, EventArgs e)
        {
            UpdateDataBindings();
            UpdateEncoderInterface();
            UpdateControls();
            // UpdateOptions ends by calling UpdateErrorControlOptions, so the error-control group
            // is refreshed here as well.
            UpdateOptions();
            UpdateHallOptions();
        }

        /// <summary>
        /// Fires only for X2B.Mode, and refreshes only the three views that read it. Bindings and
        /// layout depend on the input and construction type, not on the mode, so they are not
        /// recomputed.
        /// </summary>
        private void EncoderType_ValueChanged(object sender, EventArgs e)
        {
            UpdateEncoderInterface();
            UpdateOptions();
            UpdateHallOptions();
        }

        /// <summary>
        /// Bit2 feeds only the Hall group's visibility.
        /// </summary>
        private void OptionBit2_ValueChanged(object sender, EventArgs e)
        {
            UpdateHallOptions();
        }

        /// <summary>
        /// Also fires when Active changes while the device is uploading or syncing, or while the
        /// measurement system is being changed. In those cases the default is not written, so only
        /// a change outside those states resets the commutation position.
        /// </summary>
        private void EncoderDifferenceControlActive_ValueChanged(object sender, EventArgs e)
        {
            // if not uploading or syncing 
            // and we are not in the process of changing the measurement system 
            // then reset to default
            if (!Params.Runtime.Device.State.Mode.Uploading.Value
                && !Params.Runtime.Device.State.Mode.Syncing.Value
                && !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
                ResetEncoderDifference();
            }
        }

        #endregion

        #region update

        /// <summary>
        /// Retargets the controls whose parameter depends on the input. Example: with Entry10 the
        /// type combo edits Synchronization.Mode and the gear uses Synchronization.Gear.Shaft over
        /// Synchronization.DisplayMotor. An input outside the three cases leaves the previous
        /// bindings in place.
        /// </summary>
        private void UpdateDataBindings()
        {
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;

            switch (encoderInput)
            {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                    comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.Mode.FullName;
                    gearBox.NumeratorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.Gear.Shaft.FullName;
                    gearBox.DenominatorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2A.DisplayMotor.FullName;
                    checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2A.ReverseDirection.FullName;
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                    comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.FullName;
                    gearBox.NumeratorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.Gear.Shaft.FullName;
                    gearBox.DenominatorValueVar = Params.CmmpAs.Controller.SecondEncoder.X2B.DisplayMotor.FullName;
                    checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.SecondEncoder.X2B.ReverseDirection.FullName;
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    comboPanelEncoderType.ValueVar = Params.CmmpAs.Controller.Synchronization.Mode.FullName;
                    gearBox.NumeratorValueVar = Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName;
                    gearBox.DenominatorValueVar = Params.CmmpAs.Controller.Synchronization.DisplayMotor.FullName;
                    checkBoxReverseDirection.CheckedVar = Params.CmmpAs.Controller.Synchronization.ReverseDirection.FullName;
                    break;
            }
        }
        
        /// <summary>
        /// X2B.Mode is read for any input, but the interface combo is visible only when the input
        /// is Entry2B and that mode is Serial.
        /// </summary>
        private void UpdateEncoderInterface()
        {
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            CMMPASVarsT.EncoderModeX2BEnum mode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;
            comboPanelEncoderInterface.Visible = (encoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && mode == CMMPASVarsT.EncoderModeX2BEnum.Serial);                       
        }

        /// <summary>
        /// Sets layout per input, then the visibility of the properties, options and gear controls.
        /// </summary>
        private void UpdateControls()
        {
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;

            switch (encoderInput)
            {
                // For Entry2A the properties and options groups are hidden below, so the
                // difference group moves to (10,149), the properties group's spot, and the warning
                // to (10,285), the options group's spot.
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2A:
                    groupBoxDifferenceControl.Location = new System.Drawing.Point(10, 149);
                    warningControl.Location = new System.Drawing.Point(10, 285);
                    break;
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:                   
                     // These points match the designer layout: the difference group sits beside
                     // the properties group and the warning sits below the options group.
                     groupBoxDifferenceControl.Location = new System.Drawing.Point(326, 149);
                     warningControl.Location = new System.Drawing.Point(10, 407);
                     break;
            }                        

            groupBoxProperties.Visible = (encoderInput != CMMPASVarsT.SecondEncoderInputEnum.Entry2A);
            groupBoxOptions.Visible = (encoderInput != CMMPASVarsT.SecondEncoderInputEnum.Entry2A);
            // Gear ratio is hidden only for a linear construction type on Entry10 or Entry2B.
            // Entry2A always shows it, and each input reads only its own construction type.
            if ((encoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry10 && Params.CmmpAs.Controller.Synchronization.ConstructionType.Value == CMMPASVarsT.ConstructionTypeEnum.Linear) ||
                (encoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && Params.CmmpAs.Controller.SecondEncoder.X2B.Properties.ConstructionType.Value == CMMPASVarsT.ConstructionTypeEnum.Linear))           
            { 
                labelGear.Visible = false;
                gearBox.Visible = false;
            }
            else
            {
                labelGear.Visible = true;
                gearBox.Visible = true;
            }            
        }

        /// <summary>
        /// Picks the options control display mode from the input and, for Entry2B, from the X2B
        /// mode. For Entry2A, or an X2B mode outside the three cases, DisplayMode keeps its
        /// previous value. Under Entry2A the options group is hidden by UpdateControls.
        /// </summary>
        private void UpdateOptions()
        {
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;

            switch (encoderInput)
            {
                case CMMPASVarsT.SecondEncoderInputEnum.Entry2B:
                    {
                        CMMPASVarsT.EncoderModeX2BEnum mode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;

                        switch (mode)
                        {
                            case CMMPASVarsT.EncoderModeX2BEnum.Digital:
                                encoderOptionsControl.DisplayMode = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl.DisplayModes.X2BDigital;
                                break;
                            case CMMPASVarsT.EncoderModeX2BEnum.Analogue:
                                encoderOptionsControl.DisplayMode = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl.DisplayModes.X2BAnalog;
                                break;
                            case CMMPASVarsT.EncoderModeX2BEnum.Serial:
                                encoderOptionsControl.DisplayMode = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl.DisplayModes.X2BSerial;
                                break;
                        }
                    }
                    break;

                case CMMPASVarsT.SecondEncoderInputEnum.Entry10:
                    encoderOptionsControl.DisplayMode = Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderOptionsControl.DisplayModes.X10;
                    break;
            }

            // Runs for every input so the error-control group is recomputed together with the
            // options.
            UpdateErrorControlOptions();
        }

        private void UpdateErrorControlOptions()
        {
            // The group is shown only when all three conditions hold: IsM3OrM0Controller returns
            // true for the current description, the input is Entry2B, and the X2B mode is Digital.
            bool m3OrM0Controller = CmmpAsLogic.IsM3OrM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            CMMPASVarsT.EncoderModeX2BEnum mode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;

            groupBoxErrorControl.Visible = (m3OrM0Controller && (encoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && mode == CMMPASVarsT.EncoderModeX2BEnum.Digital));
        }

        private void UpdateHallOptions()
        {
            CMMPASVarsT.SecondEncoderInputEnum encoderInput = Params.CmmpAs.Controller.SecondEncoder.Input.Value;
            CMMPASVarsT.EncoderModeX2BEnum mode = Params.CmmpAs.Controller.SecondEncoder.X2B.Mode.Value;
            bool hallEncoderSync = Params.CmmpAs.Controller.SecondEncoder.X2B.Options.Bit2.Value;

            // Three conditions must all hold: Entry2B input, Digital mode and Hall synchronization
            // bit set. With any other input the X2B values read above do not matter.
            groupBoxSettingsHallEncoder.Visible = (encoderInput == CMMPASVarsT.SecondEncoderInputEnum.Entry2B && mode == CMMPASVarsT.EncoderModeX2BEnum.Digital && hallEncoderSync);
        }
        #endregion

        #region other

        /// <summary>
        /// Writes 0.1 to the commutation position when difference control is on and 0.0 when it is
        /// off. It reads Active after the change event, so it sees the new value.
        /// </summary>
        private void ResetEncoderDifference()
        {
            bool active = Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.Active.Value;
            
            if (active)
            {
                Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.Value = 0.1d;
            }
            else
            {
                Params.CmmpAs.Controller.SecondEncoder.EncoderDifferenceControl.CommutationPosition.Value = 0.0d;                
            }            
        }        
        #endregion
    }
}
