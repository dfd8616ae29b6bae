/*
 * Settings page for the cam master that binds radio buttons, a check box, a combo box and value
 * panels to the master-settings parameters, and hosts an encoder control used when the master is
 * physical. The Setup overrides attach variable names, unit types, translation keys and help
 * bookmarks. InitSP subscribes to parameter events and CleanupSP removes them; each of the three
 * ValueChanged handlers ends in UpdateControls, which enables or deactivates controls from the
 * current parameter values. CommunicationAdapter lists what upload and download synchronise, and
 * the copy/paste overrides move the master-settings and controller synchronisation variables as
 * strings. A ValueChanging handler vetoes the physical master while the second encoder occupies
 * input Entry10.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    using System;
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// CAM master settings
    /// </summary>
    public class CamMasterSettings : CmmpAs.CmmpAsMainPage
    {
        #region Fields

        /// <summary>
        /// Group box around the virtual/physical choice; its translation key also names the
        /// synchronisation unit for the master type.
        /// </summary>
        private EditorSDK.Forms.GroupBox gBMasterSettings;
        /// <summary>
        /// Selected programmatically by CamMasterType_Changing when a switch to the physical master
        /// is vetoed.
        /// </summary>
        private EditorSDK.Forms.RadioButton rBVirtual;
        private EditorSDK.Forms.RadioButton rBPhysical;
        /// <summary>
        /// Encoder input control; it contributes its own synchronisation units and is enabled only
        /// for a physical master.
        /// </summary>
        private Controls.EncoderX10 encoderX10;
        /// <summary>
        /// Its translation key names the synchronisation unit for the construction type.
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxPhysicalMaster;
        private EditorSDK.Forms.RadioButton radioButtonRotative;
        private EditorSDK.Forms.RadioButton radioButtonLinear;
        /// <summary>
        /// Bound to AutoResetSetpoint and enabled only for a physical master.
        /// </summary>
        private EditorSDK.Forms.CheckBox checkBoxMasterSetpointNull;
        /// <summary>
        /// Bound to RotatingAxisMode; the value chosen here decides whether the two range-limit
        /// panels are active and synchronised.
        /// </summary>
        private EditorSDK.Forms.ComboPanel comboPanelRotatingAxisMode;
        /// <summary>
        /// Frame for the modulo controls; nothing in this class disables it.
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxModuloPositioning;
        private EditorSDK.Forms.ValuePanel valuePanelRangeLimitPositive;
        private EditorSDK.Forms.ValuePanel valuePanelRangeLimitNegative;
        /// <summary>
        /// Bound to the display ratio of the feed constant, not to the feed constant variable
        /// itself.
        /// </summary>
        private EditorSDK.Forms.ValuePanel valuePanelFeedConstant;

        /// <summary>
        /// component container
        /// </summary>
        private IContainer components = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CamMasterSettings()
        {
            // Creates every control; all control fields stay null until this returns.
            this.InitializeComponent();
            // Assigned after InitializeComponent because the designer code sets ComboBoxFilter to
            // null and would otherwise overwrite this filter.
            this.comboPanelRotatingAxisMode.ComboBoxFilter = new Filters.RotatingModeFilter();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets communication adapter configuration to communicate with CMMP-AS.
        /// </summary>
        public override PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            // Builds a new list and adapter on every read, so the unit set reflects the parameter
            // values at the moment of the call.
            get
            {
                ArrayList synchUnits = new ArrayList();

                // The encoder control's units come first, followed by this page's own variables.
                synchUnits.AddRange(this.encoderX10.GetSynchronisationUnits());
                // One unit covers both master-type radio buttons, since rBVirtual and rBPhysical
                // share the same GroupVar.
                synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.gBMasterSettings.TranslationKey, this.rBVirtual.GroupVar));
                // Likewise one unit for the linear/rotative pair through their shared
                // construction-type variable.
                synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.groupBoxPhysicalMaster.TranslationKey, this.radioButtonLinear.GroupVar));
                // Passes the unit type explicitly, because UpdateControls sets the panel's
                // UnitType to null while it is deactivated.
                synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelFeedConstant.LabelTranslationKey, this.valuePanelFeedConstant.ValueVar, "CamMasterFeedConstant"));
                synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.checkBoxMasterSetpointNull.TranslationKey, this.checkBoxMasterSetpointNull.CheckedVar));
                // Reads the stored parameter rather than the combo box, so the range limits are
                // included only if the mode was already active when the adapter is built.
                CMMPASVarsT.RotatingAxisModeEnum rotatingAxisMode = Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value;

                // The mode itself is always synchronised, even when it is Inactive.
                synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.comboPanelRotatingAxisMode));

                // With mode Inactive the two range limits are left out of upload and download,
                // matching their deactivated panels.
                if (rotatingAxisMode != CMMPASVarsT.RotatingAxisModeEnum.Inactive)
                {
                    synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelRangeLimitPositive));
                    synchUnits.Add(new PlugInBase.Drives.Communication.SynchronisationUnit(this.valuePanelRangeLimitNegative));
                }

                // ArrayList.ToArray with a type returns a typed Array that still needs this cast;
                // the two string arrays name the upload and download pages for the cam-disc tree
                // entry.
                return new PlugInBase.Drives.Communication.CommunicationAdapter(Translations.TreeViewCamDisc.ID, new string[] { "UploadPageCamMasterSettings" }, new string[] { "DownloadPageCamMasterSettings" }, (PlugInBase.Drives.Communication.SynchronisationUnit[])synchUnits.ToArray(typeof(PlugInBase.Drives.Communication.SynchronisationUnit)));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Subscribes to the master-settings events and then refreshes the controls once, so the
        /// page matches values already set before any event fires.
        /// </summary>
        protected override void InitSP()
        {
            // Base initialisation runs first; the subscriptions below are undone in CleanupSP.
            base.InitSP();
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanged += this.MasterTypeChanged;
            Params.CamMotionPlanData.MasterSettings.ConstructionType.ValueChanged += this.MasterConstructionTypeChanged;
            Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.ValueChanged += this.RotatingAxisModeChanged;
            // The ValueChanging subscription lets CamMasterType_Changing cancel a master-type
            // change before it is stored.
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanging += this.CamMasterType_Changing;

            // Without this call the enabled states would keep the designer defaults until the
            // first parameter change.
            UpdateControls();

        }

        /// <summary>
        /// Mirrors InitSP: removes all four handlers before base cleanup, so no handler runs
        /// against a page that is being torn down.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanged -= this.MasterTypeChanged;
            Params.CamMotionPlanData.MasterSettings.ConstructionType.ValueChanged -= this.MasterConstructionTypeChanged;
            Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.ValueChanged -= this.RotatingAxisModeChanged;
            Params.CamMotionPlanData.MasterSettings.Type.ValueChanging -= this.CamMasterType_Changing;
            base.CleanupSP();
        }

        /// <summary>
        /// Each radio-button pair shares one variable and is told apart by GroupIndex 0 and 1.
        /// </summary>
        protected override void SetupDataBinding()
        {
            this.rBVirtual.GroupIndex = 0;
            this.rBPhysical.GroupIndex = 1;
            this.rBVirtual.GroupVar = Params.CamMotionPlanData.MasterSettings.Type.FullName;
            this.rBPhysical.GroupVar = Params.CamMotionPlanData.MasterSettings.Type.FullName;

            this.radioButtonLinear.GroupIndex = 0;
            this.radioButtonRotative.GroupIndex = 1;
            this.radioButtonLinear.GroupVar = Params.CamMotionPlanData.MasterSettings.ConstructionType.FullName;
            this.radioButtonRotative.GroupVar = Params.CamMotionPlanData.MasterSettings.ConstructionType.FullName;

            // Feed constant is edited through its DisplayRatio variable; GetCopyVariables and
            // PasteVariables use the same name.
            this.valuePanelFeedConstant.ValueVar = Params.CamMotionPlanData.MasterSettings.FeedConstant.DisplayRatio.FullName;

            this.checkBoxMasterSetpointNull.CheckedVar = Params.CamMotionPlanData.MasterSettings.AutoResetSetpoint.FullName;

            this.comboPanelRotatingAxisMode.ValueVar = Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.FullName;
            this.valuePanelRangeLimitPositive.ValueVar = Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.FullName;
            this.valuePanelRangeLimitNegative.ValueVar = Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.FullName;

        }

        /// <summary>
        /// UpdateControls later reassigns these same strings, or null for any deactivated panel.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            this.valuePanelFeedConstant.UnitType = "CamMasterFeedConstant";

            this.valuePanelRangeLimitPositive.UnitType = "CamMasterPosition";
            this.valuePanelRangeLimitNegative.UnitType = "CamMasterPosition";
        }

        /// <summary>
        /// Keys set here are reused by SetupHelp as bookmarks and by CommunicationAdapter as unit
        /// names.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.gBMasterSettings.TranslationKey = Translations.CamMasterSelection.ID;
            this.groupBoxPhysicalMaster.TranslationKey = Translations.CamMasterGroupBox.ID;
            this.radioButtonLinear.TranslationKey = Translations.CamMasterLinear.ID;
            this.radioButtonRotative.TranslationKey = Translations.CamMasterRotative.ID;
            this.valuePanelFeedConstant.LabelTranslationKey = Translations.CamMasterFeedConstant.ID;
            this.checkBoxMasterSetpointNull.TranslationKey = Translations.CamMasterAutoResetSetpoint.ID;
            this.rBVirtual.TranslationKey = Translations.CamVirtual.ID;
            this.rBPhysical.TranslationKey = Translations.CamPhysical.ID;
            this.comboPanelRotatingAxisMode.LabelTranslationKey = Translations.CamModuloPositioningMode.ID;
            this.valuePanelRangeLimitPositive.LabelTranslationKey = Translations.CamModuloPositioningRangeLimitPositive.ID;
            this.valuePanelRangeLimitNegative.LabelTranslationKey = Translations.CamModuloPositioningRangeLimitNegative.ID;
            this.groupBoxModuloPositioning.TranslationKey = Translations.CamModuloPositioning.ID;
        }

        /// <summary>
        /// The help file is named after the runtime type, for example "CamMasterSettings"; the
        /// encoder control shares it.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.encoderX10.HelpInfo.HelpFile = this.GetType().Name;

            // Bookmarks copy the translation keys, so they depend on SetupTranslations having set
            // them; otherwise they take the designer's null keys.
            this.rBVirtual.HelpInfo.Bookmark = this.rBVirtual.TranslationKey;
            this.rBPhysical.HelpInfo.Bookmark = this.rBPhysical.TranslationKey;
            this.radioButtonLinear.HelpInfo.Bookmark = this.radioButtonLinear.TranslationKey;
            this.radioButtonRotative.HelpInfo.Bookmark = this.radioButtonRotative.TranslationKey;
            this.valuePanelFeedConstant.HelpInfo.Bookmark = this.valuePanelFeedConstant.LabelTranslationKey;
            this.checkBoxMasterSetpointNull.HelpInfo.Bookmark = this.checkBoxMasterSetpointNull.TranslationKey;
            this.comboPanelRotatingAxisMode.HelpInfo.Bookmark = this.comboPanelRotatingAxisMode.LabelTranslationKey;
            this.valuePanelRangeLimitPositive.HelpInfo.Bookmark = this.valuePanelRangeLimitPositive.LabelTranslationKey;
            this.valuePanelRangeLimitNegative.HelpInfo.Bookmark = this.valuePanelRangeLimitNegative.LabelTranslationKey;
        }

        /// <summary>
        /// checks if the given data is valid
        /// </summary>
        public override bool IsValid()
        {
            // The page is valid only if the whole master-settings group and the controller
            // synchronisation group both report valid.
            bool valid = Params.CamMotionPlanData.MasterSettings.GetVar().Valid;
            // Short-circuit: the synchronisation group is not queried once the master settings are
            // invalid.
            valid = valid && Params.CmmpAs.Controller.Synchronization.GetVar().Valid;
            return valid;
        }

        /// <summary>
        /// Implementation of 
        /// Zallevia.TORNETOR.PlugInBase.Drives.ICopyPasteCapable.GetCopyVariables()
        /// </summary>
        public override PlugInBase.Drives.CopyPaste.CopyPasteVariable[] GetCopyVariables()
        {
            // Collects fifteen name/value pairs: seven master-settings variables followed by eight
            // controller synchronisation variables, each value read as a string from
            // GlobalVariables.
            ArrayList list = new ArrayList();

            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.Type.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.Type.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.ConstructionType.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.ConstructionType.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.FeedConstant.DisplayRatio.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.FeedConstant.DisplayRatio.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.AutoResetSetpoint.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.AutoResetSetpoint.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.FullName,
                this.ServiceProvider.GlobalVariables[Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.FullName].Value.StringValue));

            // The synchronisation block covers the encoder settings this page also exposes through
            // encoderX10.
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.Mode.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.Mode.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.LineCount.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.LineCount.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.Gear.Motor.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.Gear.Motor.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName].Value.StringValue));
            list.Add(new PlugInBase.Drives.CopyPaste.CopyPasteVariable(Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName,
                this.ServiceProvider.GlobalVariables[Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName].Value.StringValue));

            // Same typed-array conversion as in CommunicationAdapter.
            return (PlugInBase.Drives.CopyPaste.CopyPasteVariable[])list.ToArray(typeof(PlugInBase.Drives.CopyPaste.CopyPasteVariable));
        }

        /// <summary>
        /// Implementation of 
        /// Zallevia.TORNETOR.PlugInBase.Drives.ICopyPasteCapable.PasteVariables
        /// </summary>
        public override void PasteVariables(PlugInBase.Drives.CopyPaste.CopyPasteVariable[] pastedVariables)
        {
            // A clipboard set this page cannot accept is ignored silently, leaving all variables
            // unchanged.
            if (!IsPastePossible(pastedVariables))
            {
                return;
            }

            // Builds the lookup that the following PasteValueIntoVariable calls read by variable
            // name.
            this.SetupCopyPasteValueMap(pastedVariables);

            // Type is pasted before RotatingAxisMode: a type change handled by MasterTypeChanged
            // resets the mode to Inactive outside an upload, so pasting the mode afterwards keeps
            // the copied value.
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.Type.FullName);
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.ConstructionType.FullName);
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.FeedConstant.DisplayRatio.FullName);
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.AutoResetSetpoint.FullName);
            // Mode comes before the range limits, matching the order in which they become active.
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.FullName);
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.FullName);
            this.PasteValueIntoVariable(Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.FullName);

            // The synchronisation variables follow the same order as in GetCopyVariables.
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.Mode.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.LineCount.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.Gear.Motor.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.Gear.Shaft.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.SpeedFilter.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.DisableABTrace.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.SupressZeroPulse.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.Synchronization.DeactiveCounterSignals.FullName);
        }

        #region Event Handling
        /// <summary>
        /// changed the master type
        /// </summary>
        private void MasterTypeChanged(object sender, EventArgs e)
        {
            // Outside an upload a master-type change forces the rotating-axis mode back to
            // Inactive; during an upload the value coming from the device is kept.
            if (Params.Runtime.Device.State.Mode.Uploading.Value == false)
            {
                // Assigning the mode raises RotatingAxisModeChanged, which also calls
                // UpdateControls.
                Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value = CMMPASVarsT.RotatingAxisModeEnum.Inactive;
            }
            this.UpdateControls();
        }

        /// <summary>
        /// changed cam master construction type
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void MasterConstructionTypeChanged(object sender, EventArgs e)
        {
            // Construction type only affects whether the feed-constant panel is active.
            this.UpdateControls();
        }

        /// <summary>
        /// changed rotating axis mode
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void RotatingAxisModeChanged(object sender, EventArgs e)
        {
            // The mode decides whether the two range-limit panels are active and carry a unit
            // type.
            this.UpdateControls();
        }

        /// <summary>
        /// Runs before the master type is stored and can veto the change through e.Cancel.
        /// </summary>
        private void CamMasterType_Changing(object sender, EditorSDK.Data.VariableChangingEventArgs e)
        {
            // True when the second encoder is marked as used and its input is Entry10.
            bool secondEncoderUsedWithEncoderSignals = Params.CmmpAs.ApplicationData.Operation.OperationModeData.SecondEncoderPresent.Used.Value
                && Params.CmmpAs.Controller.SecondEncoder.Input.Value == CMMPASVarsT.SecondEncoderInputEnum.Entry10;
            // The requested, not yet stored, master type arrives as an integer in e.NewValue.
            CMMPASVarsT.MasterTypeEnum masterType = (CMMPASVarsT.MasterTypeEnum)e.NewValue.IntValue;

            // The nested negations reduce to: not uploading, not syncing, not changing measurement
            // system, and no defaults trigger running. Example: a user click on physical while the
            // second encoder uses Entry10 is vetoed, while the same change during an upload
            // passes.
            if ((masterType == CMMPASVarsT.MasterTypeEnum.Physical)
                && (secondEncoderUsedWithEncoderSignals == true)&&!(!(Params.Runtime.Device.State.Mode.Uploading.Value == false && Params.Runtime.Device.State.Mode.Syncing.Value==false && Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value==false)||(this.ServiceProvider as Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.CmmpAsDataManager).Plugin.DefaultsManager.TriggerRunning))
            {
                (this.ServiceProvider as Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.CmmpAsDataManager).Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogX10AlreadyUsedBySecondEncoder.ID, Translations.MessageDialogCaptionWarning.ID, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Cancelling keeps the stored type unchanged, so MasterTypeChanged does not run.
                e.Cancel = true;
                // Puts the radio buttons back to virtual so they agree with the unchanged stored
                // type.
                this.rBVirtual.Checked = true;
            }
        }

        #endregion Event Handling

        /// <summary>
        /// Updates form controls dependent to chosen cam master type.
        /// </summary>
        private void UpdateControls()
        {
            // All three flags come from the stored parameters, not from control states.
            bool physicalCamMaster = Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical;
            bool physicalCamMasterLinear = Params.CamMotionPlanData.MasterSettings.ConstructionType.Value == CMMPASVarsT.MasterConstructionTypeEnum.Linear;
            bool inactive = Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value == CMMPASVarsT.RotatingAxisModeEnum.Inactive;

            // For a virtual master the encoder, construction choice and setpoint check box are all
            // disabled.
            this.encoderX10.Enabled = physicalCamMaster;
            this.radioButtonLinear.Enabled = physicalCamMaster;
            this.radioButtonRotative.Enabled = physicalCamMaster;
            // Active only for a physical linear master. Example: physical with rotative gives true
            // || ... false, so !physical is false and !linear is true, and the panel is
            // deactivated.
            this.valuePanelFeedConstant.Deactivated = !physicalCamMaster || !physicalCamMasterLinear;
            this.checkBoxMasterSetpointNull.Enabled = physicalCamMaster;
            // The range limits depend only on the mode, regardless of master type.
            this.valuePanelRangeLimitNegative.Deactivated = inactive;
            this.valuePanelRangeLimitPositive.Deactivated = inactive;

            // A deactivated panel gets no unit type; an active one gets the same string
            // SetupUnitTypes assigns.
            if (this.valuePanelFeedConstant.Deactivated)
            {
                this.valuePanelFeedConstant.UnitType = null;
            }
            else
            {
                this.valuePanelFeedConstant.UnitType = "CamMasterFeedConstant";
            }
            // Same rule for the negative range limit, using the position unit type.
            if (this.valuePanelRangeLimitNegative.Deactivated)
            {
                this.valuePanelRangeLimitNegative.UnitType = null;
            }
            else
            {
                this.valuePanelRangeLimitNegative.UnitType = "CamMasterPosition";
            }
            // Same rule for the positive range limit.
            if (this.valuePanelRangeLimitPositive.Deactivated)
            {
                this.valuePanelRangeLimitPositive.UnitType = null;
            }
            else
            {
                this.valuePanelRangeLimitPositive.UnitType = "CamMasterPosition";
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gBMasterSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.rBPhysical = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.rBVirtual = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.encoderX10 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.EncoderX10();
            this.groupBoxPhysicalMaster = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxMasterSetpointNull = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelFeedConstant = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.radioButtonLinear = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonRotative = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.groupBoxModuloPositioning = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelRangeLimitNegative = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelRangeLimitPositive = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelRotatingAxisMode = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.gBMasterSettings.SuspendLayout();
            this.groupBoxPhysicalMaster.SuspendLayout();
            this.groupBoxModuloPositioning.SuspendLayout();
            this.SuspendLayout();
            // 
            // gBMasterSettings
            // 
            this.gBMasterSettings.ComponentsEnabled = true;
            this.gBMasterSettings.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rBPhysical,
            this.rBVirtual});
            this.gBMasterSettings.Location = new System.Drawing.Point(8, 8);
            this.gBMasterSettings.Name = "gBMasterSettings";
            this.gBMasterSettings.Size = new System.Drawing.Size(399, 46);
            this.gBMasterSettings.TabIndex = 0;
            this.gBMasterSettings.TabStop = false;
            this.gBMasterSettings.Text = "gBMasterSettings";
            this.gBMasterSettings.TranslationKey = null;
            // 
            // rBPhysical
            // 
            this.rBPhysical.Location = new System.Drawing.Point(11, 16);
            this.rBPhysical.Name = "rBPhysical";
            this.rBPhysical.Size = new System.Drawing.Size(180, 23);
            this.rBPhysical.TabIndex = 1;
            this.rBPhysical.Text = "rBPhysical";
            this.rBPhysical.TranslationKey = null;
            // 
            // rBVirtual
            // 
            this.rBVirtual.Location = new System.Drawing.Point(210, 16);
            this.rBVirtual.Name = "rBVirtual";
            this.rBVirtual.Size = new System.Drawing.Size(180, 23);
            this.rBVirtual.TabIndex = 0;
            this.rBVirtual.Text = "rBVirtual";
            this.rBVirtual.TranslationKey = null;
            // 
            // encoderX10
            // 
            this.encoderX10.Command = null;
            this.encoderX10.LinkedVar = null;
            this.encoderX10.Location = new System.Drawing.Point(8, 277);
            this.encoderX10.Name = "encoderX10";
            this.encoderX10.Size = new System.Drawing.Size(400, 246);
            this.encoderX10.TabIndex = 20;
            // 
            // groupBoxPhysicalMaster
            // 
            this.groupBoxPhysicalMaster.ComponentsEnabled = true;
            this.groupBoxPhysicalMaster.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxMasterSetpointNull,
            this.valuePanelFeedConstant,
            this.radioButtonLinear,
            this.radioButtonRotative});
            this.groupBoxPhysicalMaster.Location = new System.Drawing.Point(8, 56);
            this.groupBoxPhysicalMaster.Name = "groupBoxPhysicalMaster";
            this.groupBoxPhysicalMaster.Size = new System.Drawing.Size(400, 113);
            this.groupBoxPhysicalMaster.TabIndex = 2;
            this.groupBoxPhysicalMaster.TabStop = false;
            this.groupBoxPhysicalMaster.Text = "groupBoxPhysicalMaster";
            this.groupBoxPhysicalMaster.TranslationKey = null;
            // 
            // checkBoxMasterSetpointNull
            // 
            this.checkBoxMasterSetpointNull.CheckedVarLink = null;
            this.checkBoxMasterSetpointNull.Location = new System.Drawing.Point(11, 84);
            this.checkBoxMasterSetpointNull.Name = "checkBoxMasterSetpointNull";
            this.checkBoxMasterSetpointNull.Size = new System.Drawing.Size(375, 24);
            this.checkBoxMasterSetpointNull.TabIndex = 5;
            this.checkBoxMasterSetpointNull.Text = "checkBoxMasterSetpointNull";
            // 
            // valuePanelFeedConstant
            // 
            this.valuePanelFeedConstant.Command = null;
            this.valuePanelFeedConstant.LabelText = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.LabelWidth = 144;
            this.valuePanelFeedConstant.LinkedVar = null;
            this.valuePanelFeedConstant.Location = new System.Drawing.Point(8, 63);
            this.valuePanelFeedConstant.MaxValue = 0D;
            this.valuePanelFeedConstant.MinValue = 0D;
            this.valuePanelFeedConstant.Name = "valuePanelFeedConstant";
            this.valuePanelFeedConstant.Size = new System.Drawing.Size(264, 21);
            this.valuePanelFeedConstant.TabIndex = 4;
            this.valuePanelFeedConstant.UnitWidth = 56;
            this.valuePanelFeedConstant.ValueMaxLength = 30;
            this.valuePanelFeedConstant.ValueText = "";
            // 
            // radioButtonLinear
            // 
            this.radioButtonLinear.Location = new System.Drawing.Point(11, 39);
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.Size = new System.Drawing.Size(227, 23);
            this.radioButtonLinear.TabIndex = 3;
            this.radioButtonLinear.Text = "radioButtonLinear";
            this.radioButtonLinear.TranslationKey = null;
            // 
            // radioButtonRotative
            // 
            this.radioButtonRotative.Location = new System.Drawing.Point(11, 15);
            this.radioButtonRotative.Name = "radioButtonRotative";
            this.radioButtonRotative.Size = new System.Drawing.Size(227, 23);
            this.radioButtonRotative.TabIndex = 2;
            this.radioButtonRotative.Text = "radioButtonRotative";
            this.radioButtonRotative.TranslationKey = null;
            // 
            // groupBoxModuloPositioning
            // 
            this.groupBoxModuloPositioning.ComponentsEnabled = true;
            this.groupBoxModuloPositioning.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.valuePanelRangeLimitNegative,
            this.valuePanelRangeLimitPositive,
            this.comboPanelRotatingAxisMode});
            this.groupBoxModuloPositioning.Location = new System.Drawing.Point(8, 171);
            this.groupBoxModuloPositioning.Name = "groupBoxModuloPositioning";
            this.groupBoxModuloPositioning.Size = new System.Drawing.Size(400, 104);
            this.groupBoxModuloPositioning.TabIndex = 21;
            this.groupBoxModuloPositioning.TabStop = false;
            this.groupBoxModuloPositioning.Text = "groupBoxModuloPositioning";
            this.groupBoxModuloPositioning.TranslationKey = null;
            // 
            // valuePanelRangeLimitNegative
            // 
            this.valuePanelRangeLimitNegative.Command = null;
            this.valuePanelRangeLimitNegative.LabelText = "valuePanelRangeLimitNegative";
            this.valuePanelRangeLimitNegative.LabelWidth = 144;
            this.valuePanelRangeLimitNegative.LinkedVar = null;
            this.valuePanelRangeLimitNegative.Location = new System.Drawing.Point(8, 72);
            this.valuePanelRangeLimitNegative.MaxValue = 0D;
            this.valuePanelRangeLimitNegative.MinValue = 0D;
            this.valuePanelRangeLimitNegative.Name = "valuePanelRangeLimitNegative";
            this.valuePanelRangeLimitNegative.Size = new System.Drawing.Size(264, 24);
            this.valuePanelRangeLimitNegative.TabIndex = 2;
            this.valuePanelRangeLimitNegative.UnitWidth = 56;
            this.valuePanelRangeLimitNegative.ValueText = "";
            // 
            // valuePanelRangeLimitPositive
            // 
            this.valuePanelRangeLimitPositive.Command = null;
            this.valuePanelRangeLimitPositive.LabelText = "valuePanelRangeLimitPositive";
            this.valuePanelRangeLimitPositive.LabelWidth = 144;
            this.valuePanelRangeLimitPositive.LinkedVar = null;
            this.valuePanelRangeLimitPositive.Location = new System.Drawing.Point(8, 48);
            this.valuePanelRangeLimitPositive.MaxValue = 0D;
            this.valuePanelRangeLimitPositive.MinValue = 0D;
            this.valuePanelRangeLimitPositive.Name = "valuePanelRangeLimitPositive";
            this.valuePanelRangeLimitPositive.Size = new System.Drawing.Size(264, 24);
            this.valuePanelRangeLimitPositive.TabIndex = 1;
            this.valuePanelRangeLimitPositive.UnitWidth = 56;
            this.valuePanelRangeLimitPositive.ValueText = "";
            // 
            // comboPanelRotatingAxisMode
            // 
            this.comboPanelRotatingAxisMode.ComboBoxFilter = null;
            this.comboPanelRotatingAxisMode.Command = null;
            this.comboPanelRotatingAxisMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelRotatingAxisMode.LabelText = "comboPanelRotatingAxisMode";
            this.comboPanelRotatingAxisMode.LabelWidth = 144;
            this.comboPanelRotatingAxisMode.LinkedVar = null;
            this.comboPanelRotatingAxisMode.Location = new System.Drawing.Point(8, 24);
            this.comboPanelRotatingAxisMode.Name = "comboPanelRotatingAxisMode";
            this.comboPanelRotatingAxisMode.SelectedIndex = -1;
            this.comboPanelRotatingAxisMode.SelectedItem = null;
            this.comboPanelRotatingAxisMode.SelectedValue = null;
            this.comboPanelRotatingAxisMode.Size = new System.Drawing.Size(388, 24);
            this.comboPanelRotatingAxisMode.TabIndex = 0;
            // 
            // CamMasterSettings
            // 
            this.Controls.Add(this.groupBoxModuloPositioning);
            this.Controls.Add(this.groupBoxPhysicalMaster);
            this.Controls.Add(this.encoderX10);
            this.Controls.Add(this.gBMasterSettings);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "CamMasterSettings";
            this.Size = new System.Drawing.Size(1248, 875);
            this.gBMasterSettings.ResumeLayout(false);
            this.groupBoxPhysicalMaster.ResumeLayout(false);
            this.groupBoxModuloPositioning.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        #endregion Methods
    }
}
