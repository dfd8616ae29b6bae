using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.Excm.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.UI.ParameterPages
{
    public partial class ConfigurationPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Flag keeping track wether the configuration is valid or not,
        /// needed as first step to decide whether the portal drive can be used
        /// </summary>
        private bool _lastConfigurationValid;

        /// <summary>
        /// Basic constructor of configuration page.
        /// </summary>
        public ConfigurationPage()
            : base()
        {
            InitializeComponent();

            // Activate default configurion check for configuration page
            DependsOnConfiguration = false;
        }

        /// <summary>
        /// Handles special initializations for this unit.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Setup combo box filters
            comboPanelSize.ComboBoxFilter = new ExcmSizeComboBoxFilter();
            // The filters restrict the offered strokes; the validity check in
            // UpdateConfigurationPage applies the size rule again.
            comboPanelXStroke.ComboBoxFilter = new WorkspaceXComboBoxFilter();
            comboPanelYStroke.ComboBoxFilter = new WorkspaceYComboBoxFilter();

            // Register variable events
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.ValueChanged += comboPanelWorkspaceX_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.ValueChanged += comboPanelWorkspaceY_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += Linear_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.Size.ValueChanged += comboPanelSize_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.MotorPosition.ValueChanged += MotorPosition_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.ValueChanged += BrakeInstalled_ValueChanged;

            // Register update command
            ServiceProvider.RegCommandHandler("UpdateConfigurationPage", new CommandEventHandler(UpdateConfigurationPage));

            // Run once here because the value change handlers only fire on later changes.
            // UpdateControls comes last so the online lock overrides the enabling done in
            // UpdatePortalSize.
            UpdateLinearMeasurementSystem();
            UpdatePortalSize();
            UpdateWorkspaceX();
            UpdateWorkspaceY();
            UpdateControls();
        }

        /// <summary>
        /// Cleanup routine for special operations of this unit.
        /// </summary>
        protected override void CleanupSP()
        {
            // Unregister update command
            ServiceProvider.UnregCommandHandler("UpdateConfigurationPage", new CommandEventHandler(UpdateConfigurationPage));

            // Unregister variable events
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.ValueChanged -= comboPanelWorkspaceX_ValueChanged;
            // Every handler registered in InitSP is removed here, so a cleaned-up page no longer
            // reacts to variable changes.
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.ValueChanged -= comboPanelWorkspaceY_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.ValueChanged -= BrakeInstalled_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.MotorPosition.ValueChanged -= MotorPosition_ValueChanged;
            Params.CmmoBase.Data.Configuration.Excm.Size.ValueChanged -= comboPanelSize_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= Linear_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // Base cleanup runs after this page's own handlers are gone.
            base.CleanupSP();
        }

        #region ParameterPage Interface

        /// <summary>
        /// Gets executed when this page gets active.
        /// </summary>
        public override void OnSelection()
        {
            // With no size, none of the strokes or variants can be chosen. Only the size combo
            // stays usable, and the hint asks for a size.
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.NotDefined)
            {
                _lastConfigurationValid = false;
                labelSetSizeHint.Visible = true;

                comboPanelXStroke.Enabled = false;
                comboPanelYStroke.Enabled = false;

                radioButtonBrakeAvalaible.Enabled = false;
                radioButtonBrakeNotAvalaible.Enabled = false;

                radioButtonMotorPositionBottom.Enabled = false;
                radioButtonMotorPositionTop.Enabled = false;
            }
            else
            {
                _lastConfigurationValid = true;
                labelSetSizeHint.Visible = false;
            }

            // Set first config flag
            Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value = !_lastConfigurationValid;
        }

        /// <summary>
        /// Gets executed when this page gets inactive.
        /// </summary>
        public override void OnDeselection()
        {
            // Cleared on leaving, so the first configuration state only applies while this page is
            // shown.
            Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value = false;
        }

        #endregion

        #region AbstractEditorUnit Interface

        /// <summary>
        /// Handles help bookmarks of all GUI elements.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "Configuration";
            comboPanelSize.HelpInfo.Bookmark = "Size";
            comboPanelXStroke.HelpInfo.Bookmark = "XStroke";
            valuePanelUserlengthX.Bookmark = "XUserLength";
            comboPanelYStroke.HelpInfo.Bookmark = "YStroke";
            radioButtonBrakeNotAvalaible.HelpInfo.Bookmark = "BrakeNotAvailable";
            radioButtonBrakeAvalaible.HelpInfo.Bookmark = "BrakeAvailable";
            radioButtonMotorPositionBottom.HelpInfo.Bookmark = "MotorPositionBottom";
            radioButtonMotorPositionTop.HelpInfo.Bookmark = "MotorPositionTop";
        }

        /// <summary>
        /// Handles translation string of all GUI elements.
        /// </summary>
        protected override void SetupTranslations()
        {
            labelSetSizeHint.TranslationKey = Translations.ParameterPageConfigurationSetSizeHint.ID;
            groupBoxMechanics.TranslationKey = Translations.ParameterPageConfigurationGroupboxMechanics.ID;
            labelFamily.TranslationKey = Translations.ParameterPageConfigurationLabelFamily.ID;
            labelFamilyName.TranslationKey = Translations.ParameterPageConfigurationLabelFamilyName.ID;
            comboPanelSize.LabelTranslationKey = Translations.ParameterPageConfigurationSize.ID;
            comboPanelXStroke.LabelTranslationKey = Translations.ParameterPageConfigurationLabelWorkspaceX.ID;
            comboPanelYStroke.LabelTranslationKey = Translations.ParameterPageConfigurationLabelWorkspaceY.ID;
            groupBoxMotorPosition.TranslationKey = Translations.ParameterPageConfigurationLabelVariantMotorPosition.ID;
            radioButtonMotorPositionBottom.TranslationKey = Translations.ParameterPageConfigurationMotorPositionBottom.ID;
            radioButtonMotorPositionTop.TranslationKey = Translations.ParameterPageConfigurationMotorPositionTop.ID;
            groupBoxBrake.TranslationKey = Translations.ParameterPageConfigurationLabelVariantBrakeAvailable.ID;
            radioButtonBrakeAvalaible.TranslationKey = Translations.ParameterPageConfigurationMotorWithBrake.ID;
            radioButtonBrakeNotAvalaible.TranslationKey = Translations.ParameterPageConfigurationMotorWithoutBrake.ID;
        }

        /// <summary>
        /// Handles connections of GUI elements with TORNETOR variables.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Connect combo boxes
            comboPanelSize.ValueVarLink = Params.CmmoBase.Data.Configuration.Excm.Size;
            // The combos bind to the item variables, and the value panels below bind to the
            // numeric strokes. UpdateWorkspaceX and UpdateWorkspaceY keep the two in step.
            comboPanelXStroke.ValueVarLink = Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem;
            comboPanelYStroke.ValueVarLink = Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem;

            // Connect user X variable
            valuePanelUserlengthX.LimitedValueVarLink = Params.CmmoBase.Data.Configuration.Excm.WorkspaceX;
            valuePanelUserlengthY.LimitedValueVarLink = Params.CmmoBase.Data.Configuration.Excm.WorkspaceY;

            // Connect radio buttons
            radioButtonBrakeAvalaible.GroupIndex = 1;
            radioButtonBrakeNotAvalaible.GroupIndex = 0;
            radioButtonBrakeAvalaible.GroupVarLink = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable;
            radioButtonBrakeNotAvalaible.GroupVarLink = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable;
            radioButtonMotorPositionBottom.GroupIndex = 0;
            radioButtonMotorPositionTop.GroupIndex = 1;
            radioButtonMotorPositionBottom.GroupVarLink = Params.CmmoBase.Data.Configuration.Excm.MotorPosition;
            radioButtonMotorPositionTop.GroupVarLink = Params.CmmoBase.Data.Configuration.Excm.MotorPosition;
        }

        /// <summary>
        /// Handles setup of custom and native unit types.
        /// </summary>
        protected override void SetupUnitTypes()
        {
        }

        /// <summary>
        /// Communication adapter for up/downloading variables and saving/loading files.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The device name is normally uploaded from the device. If the stored name is not
                // valid, it is downloaded instead, and the action waits until the device is
                // connected.
                SyncAction syncAction = SyncAction.Upload;
                if (!Params.CmmoBase.Runtime.Configuration.DeviceNameValid.Value)
                    syncAction = SyncAction.DownloadAndWaitUntilConnected;

                SynchronizedVariable deviceName = new SynchronizedVariable(Params.System.DeviceInstanceName.FullName, "", syncAction);

                // The size unit comes before the strokes and variants. The stroke units carry the
                // "Position" unit type, and the variant units carry none.
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>
                {
                    new SynchronisationUnit(Translations.PluginName.ID, new[] {deviceName}),
                    new SynchronisationUnit(comboPanelSize),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelWorkspaceX.ID, Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.FullName, "Position"),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelWorkspaceY.ID, Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.FullName, "Position"),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelVariantBrakeAvailable.ID, Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.FullName, ""),
                    new SynchronisationUnit(Translations.ParameterPageConfigurationLabelVariantMotorPosition.ID, Params.CmmoBase.Data.Configuration.Excm.MotorPosition.FullName, ""),
                };

                // Upload and download run through the UploadConfiguration and
                // DownloadConfiguration commands.
                return new CommunicationAdapter(Translations.ParameterPageConfiguration.ID, new[] { "UploadConfiguration" }, new[] { "DownloadConfiguration" }, syncUnits.ToArray());
            }
        }

        #endregion

        #region CmmoBaseMainPage Members

        /// <summary>
        /// Indicates whether the ine needed parameter of this page have a valid value
        /// </summary>
        /// <returns>True if settings are OK, false if reset needed</returns>
        public override bool IsValid()
        {
            // The whole configuration block decides validity, not only the controls on this page.
            return Params.CmmoBase.Data.Configuration.GetVar().Valid;
        }

        /// <summary>
        /// Copy possibility state.
        /// </summary>
        /// <returns>True if copy is possible, false if not.</returns>
        public override bool IsCopyPossible()
        {
            // Configuration cannot be copied or pasted; both checks always return false.
            return false;
        }

        /// <summary>
        /// Paste possibility state depending on package type of copied object.
        /// </summary>
        /// <param name="pastedVariables">Variables array of pasted object.</param>
        /// <returns>True if paste is possible, false if not.</returns>
        public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            return false;
        }

        #endregion

        #region GUI Events

        /// <summary>
        /// Gets executed when GUI value of online state changes.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">Event arguments.</param>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Gets executed when GUI value of linear measurement system state changes.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">Event arguments.</param>
        private void Linear_ValueChanged(object sender, EventArgs e)
        {
            UpdateLinearMeasurementSystem();
        }

        /// <summary>
        /// Gets executed when GUI value of portal size changes.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">Event arguments.</param>
        private void comboPanelSize_ValueChanged(object sender, EventArgs e)
        {
            // Raised for the whole size update and cleared again at the end, so code that reads
            // ChangingSize while the strokes and controls below are rewritten can tell the changes
            // come from a size switch.
            Params.CmmoBase.Plugin.Configuration.ChangingSize.Value = true;

            // UpdatePortalSize must precede UpdateControls so that the online lock and the EXCM_10
            // restrictions win.
            UpdatePortalSize();
            UpdateControls();

            // Strokes go back to defaults only when the user changed the size. During an upload
            // the uploaded X and Y values must be kept, and ResetWorkspace would overwrite them.
            if (!Params.CmmoBase.Plugin.Configuration.Uploading.Value)
            {
                // Data is set by user
                ResetWorkspace();

                // FirstConfiguration is true only if the size was still undefined when the page
                // was selected. So the first valid size choice marks the page valid and broadcasts
                // ResetPages once, and later size changes do not.
                if (Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value)
                {
                    _lastConfigurationValid = true;
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                    Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value = false;
                }
            }
            else
            {
                // Data is set by upload
            }

            // Update hint label
            labelSetSizeHint.Visible = Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.NotDefined;

            Params.CmmoBase.Plugin.Configuration.ChangingSize.Value = false;
            // The reset request is cleared after every size change, whether it came from the user
            // or from an upload.
            Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = false;
        }

        /// <summary>
        /// Gets executed when GUI value of upper X workspace changes.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">Event arguments.</param>
        private void comboPanelWorkspaceX_ValueChanged(object sender, EventArgs e)
        {
            UpdateWorkspaceX();
        }

        /// <summary>
        /// Gets executed when GUI value of upper Y workspace changes.
        /// </summary>
        /// <param name="sender">Object that sends the event.</param>
        /// <param name="e">Event arguments.</param>
        private void comboPanelWorkspaceY_ValueChanged(object sender, EventArgs e)
        {
            UpdateWorkspaceY();
        }

        private void MotorPosition_ValueChanged(object sender, EventArgs e)
        {
            UpdatePortalPicture();
        }

        private void BrakeInstalled_ValueChanged(object sender, EventArgs e)
        {
            UpdatePortalPicture();
        }
       #endregion

        #region UI Functions

        /// <summary>
        /// Gets executed when TORNETOR sends a page update command.
        /// </summary>
        /// <param name="command">Dummy command.</param>
        /// <param name="e">Dummy command delegate.</param>
        private void UpdateConfigurationPage(string command, CommandEventArgs e)
        {
            UpdateControls();

            // Special case in Developer Mode
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.EXCM_40)
            {
                // Setting developer mode here happens on each page update command while the size
                // is EXCM_40.
                Params.CmmoBase.Data.DevelopersMode.Value = true;
                
                // Workspace Y is set by the user in this mode
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = CMMOBaseVarsT.WorkspaceYItemsEnum._9999;
            }
            else
            {
                // Rebuilds the Y item from the numeric stroke by casting. This relies on each item
                // enum value equalling its stroke, the same rule UpdateWorkspaceY uses in the
                // other direction. For example, WorkspaceY 110 gives item _110. A stroke with no
                // matching member still casts without error, and the validity check below then
                // moves it to the user entry.
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = (CMMOBaseVarsT.WorkspaceYItemsEnum)(int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;
            }

            CMMOBaseVarsT.ExcmSizesEnum excmSize = Params.CmmoBase.Data.Configuration.Excm.Size.Value;

            CMMOBaseVarsT.WorkspaceXItemsEnum workspaceX = (CMMOBaseVarsT.WorkspaceXItemsEnum)((int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value);
            CMMOBaseVarsT.WorkspaceYItemsEnum workspaceY = (CMMOBaseVarsT.WorkspaceYItemsEnum)((int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value);

            // A stroke that does not fit the current size falls back to the user entry item rather
            // than a preset. The entered length stays in WorkspaceX and is shown in the user
            // length panel.
            if (!CmmoBaseLogic.IsValidWorkspaceXEntry(excmSize, workspaceX))
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value = CMMOBaseVarsT.WorkspaceXItemsEnum._9999;

            if (!CmmoBaseLogic.IsValidWorkspaceYEntry(excmSize, workspaceY))
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = CMMOBaseVarsT.WorkspaceYItemsEnum._9999;

            // Sent only after the items have been corrected, so listeners see the final stroke
            // pair.
            ServiceProvider.SendCommand("UpdateConfigurationPanel", CommandEventArgs.Empty);

            // Recomputed from the size so the first configuration flag matches the data, for
            // example after an upload.
            _lastConfigurationValid = (Params.CmmoBase.Data.Configuration.Excm.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.NotDefined);
            Params.CmmoBase.Plugin.Configuration.FirstConfiguration.Value = !_lastConfigurationValid;
        }

        /// <summary>
        /// Handles combo box look for gantry size change.
        /// </summary>
        private void UpdatePortalSize()
        {
            // This enables the X combo even when the device is online. Callers run UpdateControls
            // afterwards so the online lock is applied last.
            comboPanelXStroke.Enabled = true;

            // For EXCM_10 the Y combo is left as it is; UpdateControls disables it for that size.
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.EXCM_10)
            {
                comboPanelYStroke.Enabled = true;
            }

            UpdatePortalPicture();
        }

        /// <summary>
        /// Resets the workspace paremters to a valid pair for a given size.
        /// Needs to be invoken before clearing the NewConfigurationHint.
        /// This results in the firstConfig flag beeing wrongly set to true in the StatusBar control.
        /// </summary>
        private void ResetWorkspace()
        {
            // NotDefined and any unlisted size leave the strokes unchanged. EXCM_40 starts with
            // both axes on user entry.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_10:
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value = CMMOBaseVarsT.WorkspaceXItemsEnum._150;
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = CMMOBaseVarsT.WorkspaceYItemsEnum._110;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_30:
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value = CMMOBaseVarsT.WorkspaceXItemsEnum._100;
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = CMMOBaseVarsT.WorkspaceYItemsEnum._110;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_40:
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value = CMMOBaseVarsT.WorkspaceXItemsEnum._9999;
                    Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value = CMMOBaseVarsT.WorkspaceYItemsEnum._9999;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.NotDefined:
                    break;
            }
        }

        /// <summary>
        /// Handles combo box look for gantry upper x workspace change.
        /// </summary>
        private void UpdateWorkspaceX()
        {
            // Item value 9999 selects free entry: the length panel is shown and WorkspaceX keeps
            // whatever the user typed. Any other item is copied as the stroke, so item _150 writes
            // WorkspaceX = 150.
            valuePanelUserlengthX.Visible = ((int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value == 9999);
            if (!valuePanelUserlengthX.Visible)
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value = (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceXItem.Value;
        }

        /// <summary>
        /// Handles combo box look for gantry upper y workspace change.
        /// </summary>
        private void UpdateWorkspaceY()
        {
            // Same rule as X: 9999 shows the Y length panel, and any other item value is copied
            // into WorkspaceY.
            valuePanelUserlengthY.Visible = ((int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value == 9999);
            if (!valuePanelUserlengthY.Visible)
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value = (int)Params.CmmoBase.Data.Configuration.Excm.WorkspaceYItem.Value;
        }

        private void UpdatePortalPicture()
        {
            // NotDefined matches no case, so the previous image stays in place.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_10:
                    pictureBoxPortal.Image = Resources.ParameterPage_Configuration_EXCM_10;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_30:
                // EXCM_40 uses the EXCM_30 pictures; only the motor position selects between them.
                case CMMOBaseVarsT.ExcmSizesEnum.EXCM_40:
                    if (Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value == CMMOBaseVarsT.MotorPositionsEnum.Bottom)
                        pictureBoxPortal.Image = Resources.ParameterPage_Configuration_EXCM_30_MotorsBottom;
                    else
                        pictureBoxPortal.Image = Resources.ParameterPage_Configuration_EXCM_30_MotorsTop;
                    break;
            }
        }

        /// <summary>
        /// Handles disabling of GUI elements if no connection or not allowed.
        /// </summary>
        private void UpdateControls()
        {
            // While online every input is locked and no variant value is written, so the device
            // data is not changed here.
            if (Params.Drives.Device.Status.Online.Value)
            {
                comboPanelSize.Enabled = false;
                comboPanelXStroke.Enabled = false;
                comboPanelYStroke.Enabled = false;
                valuePanelUserlengthX.Enabled = false;
                valuePanelUserlengthY.Enabled = false;

                radioButtonBrakeAvalaible.Enabled = false;
                radioButtonBrakeNotAvalaible.Enabled = false;
                radioButtonMotorPositionBottom.Enabled = false;
                radioButtonMotorPositionTop.Enabled = false;
            }
            else
            {
                // Modify variant attributes
                switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
                {
                    // EXCM_10 has a fixed variant: no brake and motors at the bottom. Writing
                    // these values raises their ValueChanged handlers, which redraw the picture.
                    case CMMOBaseVarsT.ExcmSizesEnum.EXCM_10:
                        Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value = CMMOBaseVarsT.VariantBrakeAvailableEnum.CS_Non_InstalledBrake;
                        Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value = CMMOBaseVarsT.MotorPositionsEnum.Bottom;

                        comboPanelSize.Enabled = true;
                        comboPanelXStroke.Enabled = true;
                        valuePanelUserlengthX.Enabled = true;
                        valuePanelUserlengthY.Enabled = true;

                        comboPanelYStroke.Enabled = false;
                        radioButtonBrakeAvalaible.Enabled = false;
                        radioButtonBrakeNotAvalaible.Enabled = false;
                        radioButtonMotorPositionBottom.Enabled = false;
                        radioButtonMotorPositionTop.Enabled = false;
                        break;
                    // With no size only the size combo and length panels are usable; strokes
                    // and variants stay as set in OnSelection.
                    case CMMOBaseVarsT.ExcmSizesEnum.NotDefined:
                        comboPanelSize.Enabled = true;
                        valuePanelUserlengthX.Enabled = true;
                        valuePanelUserlengthY.Enabled = true;
                        break;
                    // EXCM_30 and EXCM_40 allow every option.
                    case CMMOBaseVarsT.ExcmSizesEnum.EXCM_30:
                    case CMMOBaseVarsT.ExcmSizesEnum.EXCM_40:
                        comboPanelSize.Enabled = true;
                        comboPanelXStroke.Enabled = true;
                        valuePanelUserlengthX.Enabled = true;
                        valuePanelUserlengthY.Enabled = true;

                        comboPanelYStroke.Enabled = true;
                        radioButtonBrakeAvalaible.Enabled = true;
                        radioButtonBrakeNotAvalaible.Enabled = true;
                        radioButtonMotorPositionBottom.Enabled = true;
                        radioButtonMotorPositionTop.Enabled = true;
                        break;
                }
                // Runs after the forced variant values, so the picture always matches them.
                UpdatePortalPicture();
			}
        }

        /// <summary>
        /// Handles update of linear measurment systems.
        /// </summary>
        private void UpdateLinearMeasurementSystem()
        {
            // Both units currently leave the page unchanged, since the length panels carry their
            // own unit text.
            switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value)
            {
                case CMMOBaseVarsT.LinearMeasurementsEnum.Metrical:
                    break;

                case CMMOBaseVarsT.LinearMeasurementsEnum.Imperial:
                    break;
            }
        }

        #endregion

        #region Developer Mode

        /// <summary>
        /// A right double click while Ctrl is held toggles developer mode. As the messages say, the
        /// change takes effect only after the plugin is reloaded.
        /// </summary>
        private void pictureBoxPortal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (Params.CmmoBase.Data.DevelopersMode.Value)
                    {
                        Params.CmmoBase.Data.DevelopersMode.Value = false;
                        MessageBox.Show("Developers Mode is reset. To deactivate it you have to close and reload this plugin.", "Developers Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        Params.CmmoBase.Data.DevelopersMode.Value = true;
                        MessageBox.Show("Developers Mode is set. To activate it you have to close and reload this plugin.\n\nAttention! Using the plugin in this mode may cause unexpected behaviour of the gantry. This mode is intended for internal use only.", "Developers Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        #endregion
    }
}
