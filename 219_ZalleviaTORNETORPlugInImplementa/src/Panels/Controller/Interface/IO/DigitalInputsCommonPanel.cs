/*
 * Binds a set of combo panels and a position-selector grid to the digital input assignments under
 * Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common, and keeps their availability in
 * step with other drive settings. InitSP installs a filter on every combo and grid row, subscribes
 * to six parameter ValueChanged events and runs the four Update methods once, while CleanupSP
 * removes the same six handlers. Each Update method enables, disables or hides controls from
 * current parameter values, and some of them also write NotAssigned into an assignment that has
 * become unavailable. The CommunicationAdapter property builds the list of values to upload or
 * download, adding the polarity, teach and save-position entries only on an M3 controller.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SourceGrid2;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
    public partial class DigitalInputsCommonPanel : CmmpAsMainPage
    {
        #region Constructor

        /// <summary>
        /// Only builds the controls. Filters, bindings, translations and event subscriptions are
        /// applied later, in the overrides below.
        /// </summary>
        public DigitalInputsCommonPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region Initializations

        /// <summary>
        /// The order matters here. Filters and grid row models are set up first, then the handlers
        /// are subscribed, and then the Update methods run once. The handlers react only to later
        /// changes, so without that last step the panel would open with enable and visibility
        /// states that do not match the current parameters.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Start, sample input and homing switch use the static filter, with true only for
            // Start. All other combos get a DigitalInputsFilter built from the full name of the
            // parameter that combo edits, so each filter is given its own assignment.
            comboPanelStart.ComboBoxFilter = new StaticDigitalInputsFilter(true);
            comboPanelSampleInput.ComboBoxFilter = new StaticDigitalInputsFilter(false);
            comboPanelDigitalHalt.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.DigitalHalt.FullName);
            comboPanelInitialMode.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.InitialMode.FullName);
            comboPanelBrake.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Brake.FullName);
            comboPanelSync.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Sync.FullName);
            comboPanelHomingSwitch.ComboBoxFilter = new StaticDigitalInputsFilter(false);
            comboPanelHomingStart.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.HomingStart.FullName);
            comboPanelNegative.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogNegative.FullName);
            comboPanelPositive.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogPositive.FullName);
            comboPanelTeach.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.TeachPosition.FullName);
            comboPanelSavePos.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.SavePosition.FullName);

            // Row 0 is skipped, so grid row i maps to position selector entry i - 1. For example,
            // row 1 shows bit 0 and its combo filters against PositionSelector[0].Mapping.
            // PositionSelector must therefore have at least RowsCount - 1 entries.
            for (int i = 1; i < grdBitPositions.RowsCount; i++)
            {
                DigitalInputsDModelComboBox model;
                model = new DigitalInputsDModelComboBox(typeof(int));
                model.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[i - 1].Mapping.FullName);
                // Column 0 shows the zero-based bit number. Column 1 gets a fresh combo model per
                // row, so every row carries its own filter.
                grdBitPositions[i, 0].Value = i - 1;
                grdBitPositions[i, 1].DataModel = model;
            }
            // Each of these six subscriptions has a matching removal in CleanupSP. Any handler
            // added here must also be removed there, or it will keep firing after the page is
            // cleaned up.
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged += BrakeInstalled_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterface_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged += SyncUsed_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged += CamActive_ValueChanged;
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanged += MasterType_ValueChanged;
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += IsM3Controller_ValueChanged;

            // These calls can already change parameters during initialization, because the brake,
            // sync and digital halt updates write NotAssigned when their input is unavailable.
            UpdateBrakeInputEnabled();
            UpdateSyncInputEnabled();
            UpdateDigitalHaltEnabled();
            UpdateTeachSavePosition();
        }


        /// <summary>
        /// Detaches the handlers in the same set InitSP attached, before the base cleanup runs.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged -= BrakeInstalled_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.ValueChanged -= SyncUsed_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.ValueChanged -= CamActive_ValueChanged;
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanged -= MasterType_ValueChanged;
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= IsM3Controller_ValueChanged;
            base.CleanupSP();
        }


        /// <summary>
        /// Each combo is bound through its parameter's full name. The polarity radio panel instead
        /// receives the parameter link itself, and CommunicationAdapter later reads that link's
        /// FullName. The grid is bound to the full name of the whole PositionSelector variable.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.comboPanelStart        .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Start              .FullName;
            this.comboPanelSampleInput  .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.SampleInput        .FullName;
            this.comboPanelDigitalHalt   .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.DigitalHalt          .FullName;
            this.radioPanelPolarity     .ValueVarLink   = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.DigitalHaltPolarity        ;
            this.comboPanelInitialMode  .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.InitialMode        .FullName;
            this.comboPanelBrake        .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Brake              .FullName;
            this.comboPanelSync         .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Sync               .FullName;
            this.comboPanelHomingSwitch .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.HomingSwitch       .FullName;
            this.comboPanelHomingStart      .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.HomingStart            .FullName;
            this.comboPanelPositive     .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogPositive        .FullName;
            this.comboPanelNegative     .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.JogNegative        .FullName;
            this.comboPanelTeach        .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.TeachPosition      .FullName;
            this.comboPanelSavePos      .ValueVar       = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.SavePosition       .FullName;
            this.grdBitPositions.DataSource      = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector.GetVar().FullName;
        }

        /// <summary>
        /// Homing start reuses the same label key as Start (IOConfigurationDigitalInputsStart).
        /// SetupHelp therefore gives homing start an explicit bookmark instead of copying its label
        /// key.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.groupBoxPositionSelector   .TranslationKey = Translations.IOConfigurationDigitalInputsPositionSelector  .ID;
            this.groupBoxControl               .TranslationKey = Translations.IOConfigurationDigitalInputsControl             .ID;
            this.groupBoxHoming              .TranslationKey = Translations.IOConfigurationDigitalInputsHoming            .ID;
            this.comboPanelStart            .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsStart                      .ID;
            this.comboPanelSampleInput      .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsSampleInput                .ID;
            this.groupBoxDigitalHalt        .TranslationKey = Translations.IOConfigurationDigitalInputsDigitalHalt        .ID;
            this.comboPanelDigitalHalt       .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsDigitalHaltInput           .ID;
            this.radioPanelPolarity        .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsDigitalHaltPolarity        .ID;
            this.comboPanelInitialMode      .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsInitialMode                .ID;
            this.comboPanelBrake            .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsBrake                      .ID;
            this.comboPanelSync             .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsSync                       .ID;
            this.comboPanelHomingSwitch     .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsHomingSwitch               .ID;
            this.comboPanelHomingStart          .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsStart                      .ID;
            this.groupBoxJogMode            .TranslationKey = Translations.TreeViewJogMode                   .ID;
            this.comboPanelPositive         .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsPositive                   .ID;
            this.comboPanelNegative         .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsNegative                   .ID;
            this.groupBoxTeachMode          .TranslationKey = Translations.IOConfigurationDigitalInputsTeachSave    .ID;
            this.comboPanelTeach            .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsTeachPosition              .ID;
            this.comboPanelSavePos          .LabelTranslationKey       = Translations.IOConfigurationDigitalInputsSavePosition               .ID;
        }

        /// <summary>
        /// Most bookmarks are copied from each combo's LabelTranslationKey, so they take whatever
        /// key the label holds when this runs. The help file name is the runtime type name of the
        /// panel.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.comboPanelStart       .HelpInfo.Bookmark = comboPanelStart.LabelTranslationKey;
            this.grdBitPositions       .HelpInfo.Bookmark = "grdBitPositions";
            this.comboPanelSampleInput .HelpInfo.Bookmark = comboPanelSampleInput.LabelTranslationKey;
            this.comboPanelDigitalHalt  .HelpInfo.Bookmark = comboPanelDigitalHalt.LabelTranslationKey;
            this.comboPanelInitialMode .HelpInfo.Bookmark = comboPanelInitialMode.LabelTranslationKey;
            this.comboPanelBrake       .HelpInfo.Bookmark = comboPanelBrake.LabelTranslationKey;
            this.comboPanelSync        .HelpInfo.Bookmark = comboPanelSync.LabelTranslationKey;
            this.comboPanelHomingSwitch      .HelpInfo.Bookmark = comboPanelHomingSwitch.LabelTranslationKey;
            // Set as a literal because copying the label key would give the same bookmark as
            // Start.
            this.comboPanelHomingStart         .HelpInfo.Bookmark = "IOConfigurationDigitalInputsHomingStart";
            this.comboPanelPositive      .HelpInfo.Bookmark = comboPanelPositive.LabelTranslationKey;
            this.comboPanelNegative      .HelpInfo.Bookmark = comboPanelNegative.LabelTranslationKey;
            this.comboPanelTeach      .HelpInfo.Bookmark = comboPanelTeach.LabelTranslationKey;
            this.comboPanelSavePos      .HelpInfo.Bookmark = comboPanelSavePos.LabelTranslationKey;
            // Column captions are assigned translation IDs here, not in SetupTranslations. Both
            // radio buttons share one bookmark.
            this.grdBitPositions.RowHeaderColumn.Caption = Translations.IOConfigurationDigitalInputsBitPositionColumn.ID;
            this.cbsDigitalInput.Caption = Translations.IOConfigurationDigitalInputsDigitalInputColumn.ID;
            this.radioPanelPolarity.RadioButton1Bookmark         = "DigitalHaltPolarity";
            this.radioPanelPolarity.RadioButton2Bookmark         = "DigitalHaltPolarity";
        }

        /// <summary>
        /// The jog group is enabled unless the control interface is AnalogInput. It is re-evaluated
        /// only when the page is selected; ControlInterface_ValueChanged does not touch it.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            this.groupBoxJogMode.Enabled = CMMPASVarsT.ApplicationDataControlInterfaceEnum.AnalogInput != Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
        }

        /// <summary>
        /// A new adapter and unit list are built on every read, so the M3 check and the position
        /// selector count reflect the parameter values at that moment.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList unitList = new ArrayList();

                CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.DigitalInputsT.CommonT.PositionSelectorT posSel = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector.GetVar();
                bool m3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);

                // Adds one unit per position selector entry, labelled "Bit 0", "Bit 1" and so on,
                // each pointing at that entry's Mapping parameter. The count comes from the
                // variable itself, not from the grid rows.
                for (int i = 0; i < posSel.Count; ++i)
                {
                    unitList.Add(new SynchronisationUnit("Bit " + i, Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.PositionSelector[i].Mapping.FullName, ""));
                }

                unitList.Add(new SynchronisationUnit(this.comboPanelStart));
                unitList.Add(new SynchronisationUnit(this.comboPanelSampleInput));
                unitList.Add(new SynchronisationUnit(this.comboPanelDigitalHalt));
                
                unitList.Add(new SynchronisationUnit(this.comboPanelInitialMode));
                unitList.Add(new SynchronisationUnit(this.comboPanelBrake));
                unitList.Add(new SynchronisationUnit(this.comboPanelSync));
                unitList.Add(new SynchronisationUnit(this.comboPanelHomingSwitch));
                unitList.Add(new SynchronisationUnit(this.comboPanelHomingStart));
                unitList.Add(new SynchronisationUnit(this.comboPanelNegative));
                unitList.Add(new SynchronisationUnit(this.comboPanelPositive));

                // Polarity, teach and save position are synchronised only on an M3 controller.
                // These are the same controls that UpdateDigitalHaltEnabled and
                // UpdateTeachSavePosition show only in that case.
                if (m3Controller)
                {
                    unitList.Add(new SynchronisationUnit(radioPanelPolarity.LabelTranslationKey, this.radioPanelPolarity.ValueVarLink.FullName, ""));
                    unitList.Add(new SynchronisationUnit(this.comboPanelTeach));
                    unitList.Add(new SynchronisationUnit(this.comboPanelSavePos));
                }

                // The untyped list is converted to a SynchronisationUnit array. The upload and
                // download page names are passed as one-element arrays.
                return new CommunicationAdapter(Translations.TreeViewDigitalInputs.ID, 
                                                new string[] { "UploadPageDigitalInputsCommon" }, 
                                                new string[] { "DownloadPageDigitalInputsCommon" }, 
                                                (SynchronisationUnit[])unitList.ToArray(typeof(SynchronisationUnit)));
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validity is taken entirely from the Valid flag of the whole Common variable, cast to
        /// bool. No control on the panel is checked separately.
        /// </summary>
        public override bool IsValid()
        {
            bool success = (bool)Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.GetVar().Valid;
            return success;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than from a
            // finalizer, then always defers to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Variable EventHandler

        void BrakeInstalled_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeInputEnabled();
        }

        /// <summary>
        /// The control interface, sync-used and cam-used values all feed both the sync and the
        /// digital halt rules. The master type feeds only the halt rule, and the controller
        /// description feeds the halt and teach rules.
        /// </summary>
        void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateSyncInputEnabled();
            UpdateDigitalHaltEnabled();
        }

        void SyncUsed_ValueChanged(object sender, EventArgs e)
        {
            UpdateSyncInputEnabled();
            UpdateDigitalHaltEnabled();
        }

        void CamActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateSyncInputEnabled();
            UpdateDigitalHaltEnabled();
        }

        void MasterType_ValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalHaltEnabled();
        }

        void IsM3Controller_ValueChanged(object sender, EventArgs e)
        {
            UpdateDigitalHaltEnabled();
            UpdateTeachSavePosition();
        }

        #endregion

        /// <summary>
        /// Without a brake the combo is disabled and the assignment is reset to NotAssigned.
        /// Installing a brake again re-enables the combo but does not restore the earlier input.
        /// </summary>
        private void UpdateBrakeInputEnabled()
        {
            bool enabled = Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value;
            this.comboPanelBrake.Enabled = enabled;
            if (!enabled)
            {
	            Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Brake.Value = CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            }
        }

        /// <summary>
        /// The sync combo is enabled when the interface is Synchronisation or synchronisation is
        /// used, and the cam function is not used.
        /// </summary>
        private void UpdateSyncInputEnabled()
        {
            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlIF = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
            bool syncUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronisation.Used.Value;
            bool camUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
            comboPanelSync.Enabled = ((controlIF == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Synchronisation) || syncUsed) && !camUsed;
            // Because && binds tighter than ||, this reads (not Synchronisation and not syncUsed)
            // or camUsed, which is exactly the negation of the enable expression above. The
            // assignment is therefore cleared exactly when the combo is disabled. For example,
            // interface Synchronisation with cam used gives enabled false, and Sync is reset.
            if ((controlIF != CMMPASVarsT.ApplicationDataControlInterfaceEnum.Synchronisation) && !syncUsed || camUsed)
            {
                Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.Sync.Value = CMMPASVarsT.DigitalInputsEnum.NotAssigned;
            }
        }

        /// <summary>
        /// Digital halt is disabled and cleared when the interface is Synchronisation, when a
        /// fieldbus interface is selected, or when cam is used with a physical master. For example,
        /// cam used with a non-physical master on a non-fieldbus, non-sync interface leaves halt
        /// enabled. Polarity visibility depends only on the M3 check, while its enabled state
        /// follows the halt combo and its value is never reset here.
        /// </summary>
        private void UpdateDigitalHaltEnabled()
        {
            bool m3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlIF = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
            bool camUsed = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
            // Holds true only when the master type is Physical.
            bool masterType = Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical;
            this.radioPanelPolarity.Visible = m3Controller;
            if ((controlIF == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Synchronisation || (camUsed && masterType) || CmmpAsLogic.IsFieldbus(controlIF)))
            {
                Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.Common.DigitalHalt.Value = CMMPASVarsT.DigitalInputsEnum.NotAssigned;
                this.comboPanelDigitalHalt.Enabled = false;
                this.radioPanelPolarity.Enabled = false;
            }
            else
            {
                this.comboPanelDigitalHalt.Enabled = true;
                this.radioPanelPolarity.Enabled = true;
            }
        }

        /// <summary>
        /// Shows or hides the teach group and both of its combos from the M3 check alone. Unlike
        /// the other Update methods, it leaves their assignments unchanged.
        /// </summary>
        private void UpdateTeachSavePosition()
        {
            bool m3Controller = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            this.groupBoxTeachMode.Visible = m3Controller;
            this.comboPanelTeach.Visible = m3Controller;
            this.comboPanelSavePos.Visible = m3Controller;
        }
    }
}
