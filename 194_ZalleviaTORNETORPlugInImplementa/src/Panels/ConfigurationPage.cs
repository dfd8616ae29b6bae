/*
 * Connects an axis configuration wizard panel to the plug-in's shared parameter variables (Params)
 * and writes the user's choices back to them. LoadConfiguration reads the stored controller,
 * motor, gear, axis and mounting kit values from Params. If the repository lookups succeed it
 * loads them into the panel; otherwise it shows what was stored as an invalid configuration. When
 * the user edits, the panel's ConfigurationChanging event compares the new configuration with
 * Params, asks for confirmation where a reset is implied and sets three flags.
 * ConfigurationChanged then reads those flags, saves the panel's data through SaveConfiguration
 * and sends reset or simulation commands, so the two handlers depend on running in that order.
 * InitSP subscribes variable handlers and registers commands, and CleanupSP removes the same ones.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{

    #region Usings

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Common.Translation;
    using PlugInBase.Drives.CopyPaste;
    using PlugInBase.Drives.DatabaseAccess;
    using PlugInBase.Drives.DatabaseAccess.Data;
    using PlugInBase.Drives.DatabaseAccess.Domain;
    using PlugInBase.Drives.Dialog;
    using PlugInBase.Drives.ConfigurationWizard;
    using PlugInBase.Drives.ConfigurationWizard.Classes;
    using PlugInBase.Drives.ConfigurationWizard.Data;
    using PlugInBase.Drives.ConfigurationWizard.UI;
    using EditorSDK;
    using EditorSDK.CommandIF;
    using EditorSDK.Data;
    using Interfaces.GUI.ToolboxIF;
    using Managers;
    using CmmxBase;
    using CmmxBase.Dialogs;
    using CmmxBase.Managers;
    using CmmxBase.Panels;
    using HelpData;
    using PlugInBase.Drives;
    using PlugInBase.Drives.Communication;
    using Debug = System.Diagnostics.Debug;
    using ControllerData = PlugInBase.Drives.DataAccess.ControllerData;

    #endregion

    /// <summary>
    /// Configuration page.
    /// </summary>
    public class ConfigurationPage : AxisPage
    {
        #region Fields

        /// <summary>
        /// Set only by ConfigurationPanelConfigurationChanging and read by
        /// ConfigurationPanelConfigurationChanged; while it is false the Changed handler does
        /// nothing at all, so a cancelled or empty change never reaches SaveConfiguration.
        /// </summary>
        private bool _configurationChanged;
        /// <summary>
        /// True when the pending change needs the pages and position table reset; it decides
        /// whether the ResetPagesAndPositionTable command is sent after saving.
        /// </summary>
        private bool _resetRequired;
        /// <summary>
        /// True when the pending change needs a simulation run; it decides whether SimulateSilently
        /// is sent and SimulationPending is cleared after saving.
        /// </summary>
        private bool _simulationRequired;
        /// <summary>
        /// Created in InitializeComponent, which also wires its ConfigurationChanging and
        /// ConfigurationChanged events to this page, so both constructors get the handlers.
        /// </summary>
        private ConfigurationPanel configurationPanel;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPage"/> class.
        /// </summary>
        public ConfigurationPage()
        {
            // This constructor only builds the controls; it sets no summary panel type,
            // working-stroke callback or axis setup option, unlike the constructor that takes a
            // configuration.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPage"/> class.
        /// </summary>
        /// <param name="configuration">The configuration panel configuration.</param>
        public ConfigurationPage(ConfigurationPanelConfiguration configuration)
            : base(configuration)
        {
            this.InitializeComponent();
            // Set after InitializeComponent and before the panel options below; the flag belongs
            // to the base page.
            this.DependsOnConfiguration = false;

            // These panel settings can only be made after InitializeComponent, because
            // configurationPanel does not exist before it runs.
            this.configurationPanel.CustomSummaryPanelType = typeof(CmmsStControllerSummaryPanel);
            // The panel calls back into CalculateMaximumWorkingStroke to find the stroke limit,
            // and that callback also writes the measurement system index into Params as a side
            // effect.
            this.configurationPanel.Configuration.CalculateMaximumWorkingStroke = this.CalculateMaximumWorkingStroke;
            this.configurationPanel.WizardOptions.SupportsAxisSetup = true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // A new adapter is built on every read, so it reflects DeviceNameValid at that moment.
            // It carries one read and one write device-name method for this axis and one
            // synchronisation unit holding the device instance name variable.
            get
            {
                // Install SyncedVariables and SyncedMethods
                var syncDeviceName = SyncAction.Install;

                // When the stored device name is marked invalid, the same variable is handed over
                // with Remove instead of Install.
                if (!Params.Cmmx.Axis.Configuration.DeviceNameValid.Value)
                {
                    // Remove WriteDeviceName variable from controller
                    syncDeviceName = SyncAction.Remove;
                }

                // The variable is created with an empty string as its value; only the sync action
                // differs between the two cases.
                var syncDeviceNameVariable = new SynchronizedVariable(Params.System.DeviceInstanceName.FullName, string.Empty, syncDeviceName);
                var syncDeviceNameUnit = new List<SynchronisationUnit>
                {
                    new SynchronisationUnit(Translations.PluginName.ID, new[] { syncDeviceNameVariable })
                };

                return new CommunicationAdapter(
                    Translations.TreeViewConfiguration.ID,
                    new[] { CommunicationMethodsManager.GetMethodReadDeviceName(this.AxisIndex) },
                    new[] { CommunicationMethodsManager.GetMethodWriteDeviceName(this.AxisIndex) },
                    syncDeviceNameUnit.ToArray());
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true if the property page is valid otherwise false.
        /// </summary>
        /// <returns>
        /// True if property page is valid otherwise false.
        /// </returns>
        public override bool IsValid()
        {
            // Validity is taken only from the axis configuration variable's Valid flag, not from
            // any state held by the panel.
            return Params.Cmmx.Axis.Configuration.GetVar().Valid;
        }

        /// <summary>
        /// Gets the copy variables.
        /// </summary>
        /// <returns>A list of copy paste variables.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Callers receive null rather than an empty array, so this page offers nothing for
            // copy and paste.
            return null;
        }

        /// <summary>
        /// Loads the configuration from the data base.
        /// </summary>
        public void LoadConfiguration()
        {
            Controller controller;
            // A controller id of -1 means none is stored. In that case the controller with the
            // fixed type code is looked up and its id is written back to Params, so later loads
            // take the id branch.
            if (Params.Cmmx.Configuration.Controller.Id.Value == -1)
            {
                controller = this.configurationPanel.RepositoryFactory.GetControllerRepository().GetController("CMMS-ST-C8-7-G2");
                Params.Cmmx.Configuration.Controller.Id.Value = controller.Id;
            }
            else
            {
                // The id lookup may return null for an id the repository does not know;
                // IsConfigurationValid handles that case below.
                controller = this.configurationPanel.RepositoryFactory.GetControllerRepository().GetControllerById(Params.Cmmx.Configuration.Controller.Id.Value);
            }

            // Converts the load voltage enum to volts. The 24 V enum value gives 24.0, and every
            // other value gives 48.0.
            var l = Params.Cmmx.Configuration.Controller.LoadVoltage.Value == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.VarLoadVoltage24 ? 24.0 : 48.0;
            if (controller != null)
            {
                // Only a found controller gets the volts; the same value l is also passed to
                // Configuration.Load below.
                controller.LoadVoltage = l;
            }

            // Controller-specific data is kept under the key "CmmsStControllerData";
            // GetChangingItems and SaveConfiguration read the option slot and load voltage enum
            // back from this entry.
            var data = new CmmsStControllerData
                           {
            OptionSlot = Params.Cmmx.Configuration.OptionSlot0.Value,
            LoadVoltage = Params.Cmmx.Configuration.Controller.LoadVoltage.Value
                           };

            // Clearing first leaves exactly one entry under the key after each reload, since
            // LoadConfiguration runs again on every UpdateConfigurationPage command.
            configurationPanel.Configuration.Data.Clear();
            configurationPanel.Configuration.Data.Add("CmmsStControllerData", data);

            // These three ids are the ones checked against the repositories before anything is
            // loaded into the panel.
            var motorId = Params.Cmmx.Axis.Configuration.Motor.Id.Value;
            var motorGearId = Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value;
            var axisId = Params.Cmmx.Axis.Configuration.Axis.Id.Value;

            // With a valid stored configuration the panel is loaded and the configuration is
            // marked valid; otherwise the stored values are shown as an invalid configuration and
            // the flag is cleared.
            if (IsConfigurationValid(controller, motorId, motorGearId, axisId))
            {
                Fraction externalGear = null;
                // The motor gear is rebuilt from the stored numerator and denominator, not from
                // the stored quotient.
                var motorGear = new Fraction(Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator.Value, Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator.Value);

                double workingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                bool isUnlimited = Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value;
                double feedConstant = Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value;

                // externalGear stays null when no external gear is present, and it is passed to
                // Load as null.
                if (Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value)
                {
                    externalGear = new Fraction(
                        Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value,
                        Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value);
                }

                var mountingKitId = Params.Cmmx.Axis.Configuration.MountingKit.Id.Value;
                // If the stored mounting kit id is no longer in the repository, the default kit id
                // is used for loading. Params keeps the old id until SaveConfiguration runs.
                MountingKit mountingKit = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(mountingKitId);
                if (mountingKit == null)
                {
                    mountingKitId = RepositoryFactory.GetMountingKitRepository().GetDefaultMountingKit().Id;
                }

                var mountingKitConnectionShaftId = Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value;

                var axisSetup = Params.Cmmx.Axis.Configuration.Axis.Setup.Value;
                // A stored length of -1 means there is no connection shaft. A value within
                // double.Epsilon of -1 becomes null, so -1 gives null and 250 gives 250.
                double? shaftLegth =
                    Math.Abs(Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value - (-1)) < double.Epsilon
                        ? (double?)null
                        : Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value;

                // The panel receives the volts value l rather than the enum, and the axis setup is
                // cast from the Params enum to the wizard's AxisSetup.
                configurationPanel.Configuration.Load(
                    controller.Id,
                    l,
                    motorId,
                    motorGearId,
                    motorGear,
                    axisId,
                    workingStroke,
                    isUnlimited,
                    feedConstant,
                    externalGear,
                    (AxisSetup)axisSetup,
                    false,
                    shaftLegth,
                    mountingKitId,
                    mountingKitConnectionShaftId);

                // Set only after Load returns, so a failing Load leaves the previous flag in
                // place.
                Params.Runtime.Plugin.Configuration.IsConfigurationValid.Value = true;
            }
            else
            {
                // The invalid branch collects what was stored, as text and flags, so the panel can
                // show the user what the saved configuration held.
                var motorDescription = Params.Cmmx.Axis.Configuration.Motor.Description.Value;
                // Formatted with the current culture, so a quotient of 0.5 shows as "0,5" where
                // the culture uses a decimal comma.
                var motorGearFactor = Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                var motorBr = Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value;
                var motorEnc = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;
                var axisDescription = Params.Cmmx.Axis.Configuration.Axis.Description.Value;
                var axisExternalGearFactor = Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                var axisParallelMount = Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value.ToString();
                // System.Version parses strings such as "2.1.0"; a value in another format throws
                // here, before the invalid view is shown.
                Version configVersion = new Version(ServiceProvider.GlobalVariables["PlugInCreateVersion"].Value.StringValue);
                Version plugInVersion = new Version(Params.Runtime.Plugin.Version.Value);

                configurationPanel.ShowInvalidConfiguration(
                    motorDescription,
                    motorGearFactor,
                    motorBr,
                    motorEnc,
                    axisDescription,
                    axisExternalGearFactor,
                    axisParallelMount,
                    configVersion,
                    plugInVersion);

                // The cleared flag marks the stored configuration as not loadable.
                Params.Runtime.Plugin.Configuration.IsConfigurationValid.Value = false;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// This method will be called by CleanupControl overriden methods
        /// </summary>
        protected override void InitSP()
        {
            // The base setup runs first. The panel then gets this page's repository factory, which
            // LoadConfiguration uses through configurationPanel.RepositoryFactory, and the
            // controller step where the wizard starts.
            base.InitSP();

            configurationPanel.RepositoryFactory = RepositoryFactory;
            configurationPanel.InitialWizardStep = new ControllerConfigurationStep(Translations.ConfigurationControllerTitle.ID);

            // Each subscription made here has a matching unsubscription in CleanupSP; adding one
            // without the other would leave handlers attached after cleanup.
            Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;

            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged += UnitTypeLinearOnValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged += UnitTypeRotationOnValueChanged;

            // The page command name includes the axis index, so each axis page answers only its
            // own reload. The measurement index command has one shared name for all pages.
            ServiceProvider.RegCommandHandler("UpdateConfigurationPage" + this.AxisIndex, this.UpdateConfigurationPage);
            ServiceProvider.RegCommandHandler("UpdateConfigurationOnMeasurementIndexChanged", this.UpdateConfigurationOnMeasurementIndexChangedCommand);

            // The unit systems are set before LoadConfiguration so the panel, and
            // CalculateMaximumWorkingStroke, already see them. Descriptions come after the load
            // because they read the ids it may write, and the controls come last.
            UpdateLinearMeasurementSystem();
            UpdateRotativeMeasurementSystem();
            LoadConfiguration();
            UpdateDescriptions();
            UpdateControls();
        }

        /// <summary>
        /// This method will be called by CleanupSP
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes exactly the handlers and commands added in InitSP, then runs the base
            // cleanup last, in the reverse order of InitSP.
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;

            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.ValueChanged -= UnitTypeLinearOnValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.ValueChanged -= UnitTypeRotationOnValueChanged;

            ServiceProvider.UnregCommandHandler("UpdateConfigurationPage" + this.AxisIndex, this.UpdateConfigurationPage);
            ServiceProvider.UnregCommandHandler("UpdateConfigurationOnMeasurementIndexChanged", this.UpdateConfigurationOnMeasurementIndexChangedCommand);

            base.CleanupSP();
        }

        /// <summary>
        /// Sets up help.
        /// </summary>
        protected override void SetupHelp()
        {
            // InitializeComponent leaves the page's HelpFile null; here both the panel and the
            // page are pointed at the same help file.
            this.configurationPanel.HelpInfo.HelpFile = "ConfigurationPanel";
            this.HelpInfo.HelpFile = "ConfigurationPanel"; 
        }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Returns true as soon as any item is neither OptionSlot0Changed nor ControllerIdChanged.
        /// For example, [ControllerIdChanged, MotorIdChanged] gives true, while an empty list or
        /// [OptionSlot0Changed] gives false.
        /// </summary>
        private static bool IsSimulationRequired(List<ChangingItems> changingItems)
        {
            var simulationAlwaysRequired = new List<ChangingItems>
                                               {
                                                   ChangingItems.OptionSlot0Changed,
                                                   ChangingItems.ControllerIdChanged
                                               };

            foreach (var item in changingItems)
            {
                if (!simulationAlwaysRequired.Contains(item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when any item other than ControllerIdChanged is present. For example,
        /// [OptionSlot0Changed] gives true, and [ControllerIdChanged] or an empty list gives false.
        /// </summary>
        private static bool IsDataResetRequired(List<ChangingItems> changingItems)
        {
            var resetOnlyDescriptionAndSlot = new List<ChangingItems>
                                              {
                                                  ChangingItems.ControllerIdChanged
                                              };

            foreach (var item in changingItems)
            {
                if (!resetOnlyDescriptionAndSlot.Contains(item))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Private EventHandler

        #region Private Methods

        private void ConfigurationPanelConfigurationChanged(object sender, EventArgs e)
        {
            // Runs only after the Changing handler has accepted a change. A wait cursor is shown
            // while the configuration is saved and commands are sent.
            if (this._configurationChanged)
            {
                var oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Update plugin configuration variables if something has changed
                this.Params.Cmmx.Axis.Configuration.Exists.Value = configurationPanel.Configuration.Data.ContainsKey("CmmsStControllerData");

                // Set configuration changing
                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value = true;
                // SimulationPending is cleared only where SimulateSilently is sent below. In every
                // other case it stays true.
                Params.Runtime.Plugin.Configuration.SimulationPending.Value = true;

                // ValueChanged events on the global variables are held back while
                // SaveConfiguration writes many values, and they are resumed right after the save.
                ServiceProvider.GlobalVariables.SuspendValueChangedEvents();
                SaveConfiguration();
                ServiceProvider.GlobalVariables.ResumeValueChangedEvents(true);

                // ConfigurationChanging is cleared only after the held-back events have been
                // resumed.
                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value = false;

                // Reset pages only if we're not uploading or syncing, otherwise it will be done at the end
                if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value
                    && this._resetRequired)
                {
                    // Sent for this axis only, and only when the Changing handler asked for a
                    // reset.
                    ServiceProvider.SendCommand("ResetPagesAndPositionTable", new AxisCommandEventArgs(this.AxisIndex));
                }

                // Save FTV Device Description from controller data
                UpdateDescriptions();

                // Reset position data table only if we're not uploading or syncing
                if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value
                    && this._simulationRequired)
                {
                    // Cleared after reset
                    Params.Runtime.Plugin.Configuration.SimulationPending.Value = false;

                    // The simulation runs silently for this axis, after the descriptions above
                    // have been updated.
                    ServiceProvider.SendCommand("SimulateSilently", new AxisCommandEventArgs(this.AxisIndex));
                }

                // Restores the cursor saved before the save.
                Cursor.Current = oldCursor;
            }
        }

        private void ConfigurationPanelConfigurationChanging(object sender, ConfigurationChangingEventArgs e)
        {
            // The flags are cleared first, so a cancelled change or one with no differences leaves
            // the Changed handler idle.
            _configurationChanged = false;
            _simulationRequired = false;
            _resetRequired = false;
            Params.Cmmx.Axis.Configuration.AskUser.Value = true;

            // Set global varibales. One variable for FirstWorkFlow and one for the Reset action. This is
            // because we want to lock controls when FirstWorkFlow is true, but we still want to do a
            // limited reset.
            if (configurationPanel.Configuration.Virgin)
            {
                // The panel's current configuration is a first, untouched one, so reset and table
                // deletion are requested without asking the user, and all three flags are set.
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                Params.Cmmx.Axis.Configuration.AskUser.Value = false;
                _configurationChanged = true;
                _simulationRequired = true;
                _resetRequired = true;
            }
            else
                if (e.NewConfiguration.Virgin)
                {
                    // Deletion of configuration
                    var result = PlugInBase.Drives.Dialog.MessageBox.Show(
                        this,
                        ServiceProvider,
                        Translations.ConfigurationResetAllDataWarning.ID,
                        Translations.ConfigurationResetAllDataWarningCaption.ID,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);

                    // Yes requests a full reset with FirstWorkflow set, but no simulation. No
                    // cancels the deletion through e.Cancel.
                    if (result == DialogResult.Yes)
                    {
                        Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                        Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                        Params.Cmmx.Axis.Configuration.AskUser.Value = false;
                        Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = true;
                        _configurationChanged = true;
                        _resetRequired = true;
                    }
                    else
                    {
                        // Cancelling leaves _configurationChanged false, so nothing is saved
                        // afterwards.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Get all changing items
                    var changingItems = GetChangingItems(e.NewConfiguration);

                    // We don't have any differences. Nothing to do
                    if (changingItems == null || !(changingItems.Count > 0))
                    {
                        // No differences means the flags stay false and the Changed handler will
                        // skip saving.
                        return;
                    }

                    // Set variable if configuration changed
                    _configurationChanged = true;

                    // Check if a simulation is necessary for all changing items
                    _simulationRequired = IsSimulationRequired(changingItems);

                    // Check if a data reset is always necessary
                    _resetRequired = IsDataResetRequired(changingItems);
                    // The user is asked through the AskUserOnConfigurationChanging command. Its
                    // ReturnValue is read back as an AskUserDialogResult.
                    if (_resetRequired)
                    {
                        var userConfirmation = new CommandEventArgs(changingItems);
                        ServiceProvider.SendCommand("AskUserOnConfigurationChanging", userConfirmation);

                        var result = (AskUserDialogResult)userConfirmation.ReturnValue;

                        // DoNotReset cancels the change; any other reset action lets it go ahead.
                        e.Cancel = result.ResetAction == AskUserDialogResult.ResetActions.DoNotReset;
                        if (!e.Cancel)
                        {
                            // Records, before the reset, whether the closed-loop settings
                            // condition is ClosedLoopUnsupported.
                            Params.Cmmx.Axis.Controller.ClosedLoopSettings.BeforeResetUnsupported.Value =
                                Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value ==
                                CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.ClosedLoopUnsupported;
                        }

                        // Written even when the change was cancelled. It is true only for
                        // ResetLimitedData.
                        Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = result.ResetAction == AskUserDialogResult.ResetActions.ResetLimitedData;
                    }

                    // This is to force reset of all axis parameters on download
                    if (Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
                    {
                        // This can turn on simulation even when IsSimulationRequired returned
                        // false, for example when only the controller id changed.
                        _simulationRequired = true;
                    }
                }
        }

        private void OnlineValueChanged(object sender, EventArgs e)
        {
            // UpdateControls reads the Offline status, so any change to Online re-evaluates
            // whether the panel may be edited.
            UpdateControls();
        }

        private void UnitTypeLinearOnValueChanged(object sender, EventArgs eventArgs)
        {
            // Keeps the panel's linear unit system in step with the plug-in setting.
            UpdateLinearMeasurementSystem();
        }

        private void UnitTypeRotationOnValueChanged(object sender, EventArgs eventArgs)
        {
            // Keeps the panel's rotary unit system in step with the plug-in setting.
            UpdateRotativeMeasurementSystem();
        }

        private void UpdateConfigurationPage(string command, CommandEventArgs e)
        {
            // Reloads from Params only; unlike UpdateConfigurationPageCommand it does not send
            // ResetCalculatedLimits.
            LoadConfiguration();
        }

        private void UpdateConfigurationOnMeasurementIndexChangedCommand(string command, CommandEventArgs e)
        {
            // Skipped while the panel holds an untouched configuration.
            if (!configurationPanel.Configuration.Virgin)
            {
                this.UpdateConfigurationPageCommand();
            }
        }

        private void UpdateConfigurationPageCommand()
        {
            // The reload runs first so the calculated limits are reset against the freshly loaded
            // configuration.
            LoadConfiguration();
            this.ServiceProvider.SendCommand("ResetCalculatedLimits", null);
        }

        private bool IsConfigurationValid(Controller controller, int motorId, int motorGearId, int axisId)
        {
            // Stays true when controller is null, but the final expression then fails on the
            // controller check anyway.
            var motorValid = true;

            // Is motor unknown
            if (controller != null)
            {
                // A motor is looked up within the given controller, so a motor id valid for one
                // controller can fail for another.
                var motor = RepositoryFactory.GetMotorRepository().GetMotorById(controller, motorId);

                motorValid = motor != null;
            }

            // SaveConfiguration writes gear id 0 when there is no gear, so for a stored
            // configuration to pass, this lookup must also find an entry for that id.
            var motorGear = RepositoryFactory.GetMotorRepository().GetGearById(motorGearId);
            var axis = RepositoryFactory.GetAxisRepository().GetAxisById(axisId);

            // Returns true whenever Exists is false, whatever the lookups found. Otherwise the
            // controller, motor, gear and axis must all be found.
            return !Params.Cmmx.Axis.Configuration.Exists.Value || (controller != null && (motorValid && motorGear != null && axis != null));
        }

        private void UpdateControls()
        {
            // The configuration can be edited only while the device is offline.
            configurationPanel.ConfigurationChangeable = Params.Drives.Device.Status.Offline.Value;
        }

        private List<ChangingItems> GetChangingItems(Configuration configuration)
        {
            // Never returns null. An empty list means the new configuration matches Params in
            // every compared value.
            var changingItems = new List<ChangingItems>();

            if (configuration.Controller != null)
            {
                if (configuration.Controller.Id != this.Params.Cmmx.Configuration.Controller.Id.Value)
                {
                    changingItems.Add(ChangingItems.ControllerIdChanged);
                }

                // Relies on the "CmmsStControllerData" entry existing with that type whenever a
                // controller is set.
                var data = (CmmsStControllerData)configuration.Data["CmmsStControllerData"];
                if (data.OptionSlot != Params.Cmmx.Configuration.OptionSlot0.Value)
                {
                    changingItems.Add(ChangingItems.OptionSlot0Changed);
                }

                if (data.LoadVoltage != Params.Cmmx.Configuration.Controller.LoadVoltage.Value)
                {
                    changingItems.Add(ChangingItems.ControllerLoadVoltageChanged);
                }
            }

            if (configuration.Motor != null && configuration.Motor.Id != Params.Cmmx.Axis.Configuration.Motor.Id.Value)
            {
                changingItems.Add(ChangingItems.MotorIdChanged);
            }

            // A gear counts as changed if its id differs or its quotient differs from the stored
            // one by more than 1e-6. New 1/3 against a stored 0.333333 differs by about 3.3e-7, so
            // no change is reported.
            if (configuration.MotorGear != null &&
                (configuration.MotorGear.Id != Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value ||
                 Math.Abs(configuration.MotorGear.Factor.ToDouble() - Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value) > 1.0E-6))
            {
                changingItems.Add(ChangingItems.MotorGearChanged);
            }

            if (configuration.Motor != null && configuration.Motor.Brake != Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value)
            {
                changingItems.Add(ChangingItems.IsBrakeInstalledChanged);
            }

            var axisInRepository = configurationPanel.RepositoryFactory.GetAxisRepository().GetAxisById(Params.Cmmx.Axis.Configuration.Axis.Id.Value);
            // An axis change is reported only when the id differs, the stored axis is still in the
            // repository and its internal data set differs. A new id whose data set matches the
            // stored axis is not reported.
            if (configuration.Axis != null && configuration.Axis.Id != Params.Cmmx.Axis.Configuration.Axis.Id.Value
                && axisInRepository != null && !configuration.Axis.IsInternalDataSetEqualWith(axisInRepository))
            {
                changingItems.Add(ChangingItems.AxisIdChanged);
            }

            // A null working stroke on the new axis never counts as a change.
            if (configuration.Axis != null && configuration.Axis.WorkingStroke != null
                && configuration.Axis.WorkingStroke != Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value)
            {
                changingItems.Add(ChangingItems.AxisWorkingStrokeChanged);
            }

            if (configuration.Axis != null && configuration.Axis.FeedConstant != Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value)
            {
                changingItems.Add(ChangingItems.AxisFeedChanged);
            }

            // Reported when the new and stored configurations disagree on whether an external gear
            // is present, or when both have one and the quotients differ by more than 1e-6. For
            // example, none stored and 2/1 chosen gives a change.
            if ((configuration.AxisOptions != null && ((configuration.AxisOptions.ExternalGear != null) != Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value))
                || (configuration.AxisOptions != null && configuration.AxisOptions.ExternalGear != null
                && Math.Abs(configuration.AxisOptions.ExternalGear.ToDouble() - Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value) > 1.0E-6))
            {
                changingItems.Add(ChangingItems.AxisExternalGearChanged);
            }

            // The clutch's parallel mount is read from MountingKit whenever AxisOptions is set.
            if (configuration.AxisOptions != null && configuration.MountingKit.Clutch.ParallelMount != Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value)
            {
                changingItems.Add(ChangingItems.AxisParallelMountChanged);
            }

            // The wizard's axis setup is cast to the Params enum so the two values can be
            // compared.
            if ((CMMXBaseVarsT.AxisSetupEnum)configuration.Axis.AxisSetup != Params.Cmmx.Axis.Configuration.Axis.Setup.Value)
            {
                changingItems.Add(ChangingItems.AxisSetupChanged);
            }

            if (configuration.MountingKit != null)
            {
                // A null mounting kit on the new configuration is never reported as a change.
                if (configuration.MountingKit.Id != Params.Cmmx.Axis.Configuration.MountingKit.Id.Value)
                {
                    changingItems.Add(ChangingItems.MountingKitChanged);
                }
            }

            if (configuration.MountingKitConnectionShaft != null)
            {
                if (configuration.MountingKitConnectionShaft.Id != Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value)
                {
                    changingItems.Add(ChangingItems.MountingKitConnectionShaftChanged);
                }
            }

            // A null length maps to -1, the same "none" value that Params stores. So -1 against -1
            // gives no change, while 250 against -1 gives a change.
            if (Math.Abs((configuration.Axis.ConnectionShaftLength ?? -1) - Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value) > double.Epsilon)
            {
                changingItems.Add(ChangingItems.AxisConnectionShaftLengthChanged);
            }

            return changingItems;
        }

        private void SaveConfiguration()
        {
            // Ctrlr
            if (configurationPanel.Configuration.Data.ContainsKey("CmmsStControllerData") && configurationPanel.Configuration.Controller != null)
            {
                CmmsStControllerData data = (CmmsStControllerData)configurationPanel.Configuration.Data["CmmsStControllerData"];
                Params.Cmmx.Configuration.Controller.Id.Value = configurationPanel.Configuration.Controller.Id;
                Params.Cmmx.Configuration.OptionSlot0.Value = data.OptionSlot;
            }
            else // Null config
            {
                // -1 is the "no controller" id that LoadConfiguration and UpdateDescriptions test
                // for.
                Params.Cmmx.Configuration.Controller.Id.Value = -1;
                Params.Cmmx.Configuration.OptionSlot0.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.None;
            }

            // Save FTV Device Description from controller data
            UpdateDescriptions();

            // This second pass also stores the load voltage enum and sets volts on the panel's
            // controller and on the data manager: the 48 V enum value gives 48, and any other
            // value gives 24.
            if (configurationPanel.Configuration.Data.ContainsKey("CmmsStControllerData") && configurationPanel.Configuration.Controller != null)
            {
                CmmsStControllerData data = (CmmsStControllerData)configurationPanel.Configuration.Data["CmmsStControllerData"];
                Params.Cmmx.Configuration.Controller.Id.Value = configurationPanel.Configuration.Controller.Id;
                Params.Cmmx.Configuration.OptionSlot0.Value = data.OptionSlot;
                Params.Cmmx.Configuration.Controller.LoadVoltage.Value = data.LoadVoltage;
                this.configurationPanel.Configuration.Controller.LoadVoltage = data.LoadVoltage == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.VarLoadVoltage48 ? 48 : 24;
                ((CmmxBaseDataManager)(object)this.ServiceProvider).Controller.LoadVoltage = data.LoadVoltage == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.VarLoadVoltage48 ? 48 : 24;
            }
            else  // Null config
            {
                Params.Cmmx.Configuration.Controller.Id.Value = -1;
                Params.Cmmx.Configuration.OptionSlot0.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.None;
                // Without a controller, the stored enum falls back to the 48 V value.
                Params.Cmmx.Configuration.Controller.LoadVoltage.Value = CMMXBaseVarsT.ConfigurationLoadVoltageEnum.VarLoadVoltage48;
            }

            // Motor
            Motor motor = configurationPanel.Configuration.Motor;
            if (motor != null)
            {
                Params.Cmmx.Axis.Configuration.Motor.IsConfigured.Value = true;
                Params.Cmmx.Axis.Configuration.Motor.Id.Value = motor.Id;

                // Pole pairs are written only when the motor has a value; otherwise the previous
                // stored value is kept.
                if (motor.PolePairs != null)
                {
                    Params.Cmmx.Axis.Configuration.Motor.PolePairs.Value = motor.PolePairs.Value;
                }

                Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value = motor.Brake;
                Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value = motor.HasEncoder;
                Params.Cmmx.Axis.Configuration.Motor.IsCalibrateEncoderSupported.Value = motor.CalibrateEncoderSupported;
                // Unknown simulation and store-encoder support count as unsupported.
                Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.Value = motor.SimulationSupported ?? false;
                Params.Cmmx.Axis.Configuration.Motor.IsStoreEncoderSupported.Value = motor.StoreEncoderSupported ?? false;
            }
            else
            {
                // Without a motor, the id -1 and all false flags mark it as not configured.
                Params.Cmmx.Axis.Configuration.Motor.Id.Value = -1;
                Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value = false;
                Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value = false;
                Params.Cmmx.Axis.Configuration.Motor.IsConfigured.Value = false;
                Params.Cmmx.Axis.Configuration.Motor.IsCalibrateEncoderSupported.Value = false;
                Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.Value = false;
                Params.Cmmx.Axis.Configuration.Motor.IsStoreEncoderSupported.Value = false;
            }

            // Gear
            Gear gear = configurationPanel.Configuration.MotorGear;
            if (gear != null)
            {
                Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value = gear.Id;
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator.Value = gear.Factor.Numerator;
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator.Value = gear.Factor.Denominator;
                // The numerator is cast to double so the division is not done in integers; 3/2
                // stores 1.5 rather than 1.
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value = (Double)gear.Factor.Numerator / gear.Factor.Denominator;
            }
            else
            {
                // Without a gear, the id 0 and a 1/1 factor store a neutral ratio.
                Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value = 0; // No Gear
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator.Value = 1;
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator.Value = 1;
                Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value = 1;
            }

            // Axis
            Axis axis = configurationPanel.Configuration.Axis;
            AxisOptions axisOptions = configurationPanel.Configuration.AxisOptions;
            if (axis != null)
            {
                Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value = true;
                Params.Cmmx.Axis.Configuration.Axis.Id.Value = axis.Id;
                Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value = axis.Unlimited;
                Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value = axis.IsUserDefinedAxis;
                Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value = axis.Linear;
                Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value = axis.SimulationSupported != null ? axis.SimulationSupported.Value : false;

                if (axis.WorkingStroke != null)
                {
                    Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value = axis.WorkingStroke.Value;
                }

                if (axis.FeedConstant != null)
                {
                    Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value = axis.FeedConstant.Value;
                }

                // axisOptions is read whenever an axis is set.
                if (axisOptions.ExternalGear != null)
                {
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value = true;
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value = axisOptions.ExternalGear.Numerator;
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value = axisOptions.ExternalGear.Denominator;
                    // Both parts are converted to double before dividing, so 1/4 stores 0.25.
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value = (Double)axisOptions.ExternalGear.Numerator /
                       (Double)axisOptions.ExternalGear.Denominator;
                }
                else
                {
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value = false;
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value = 1;
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value = 1;
                    Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value = 1;
                }

                if (configurationPanel.Configuration.MountingKit != null)
                {
                    Params.Cmmx.Axis.Configuration.MountingKit.Id.Value = configurationPanel.Configuration.MountingKit.Id;
                }

                if (configurationPanel.Configuration.MountingKitConnectionShaft != null)
                {
                    Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value = configurationPanel.Configuration.MountingKitConnectionShaft.Id;
                }

                if (configurationPanel.Configuration.MountingKitConnectionShaft != null)
                {
                    Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value = configurationPanel.Configuration.MountingKitConnectionShaft.Id;
                }

                Params.Cmmx.Axis.Configuration.Axis.Setup.Value = (CMMXBaseVarsT.AxisSetupEnum)axis.AxisSetup;
                // Null stores -1. Other values are rounded to an int, so 250.6 stores 251.
                Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value = Convert.ToInt32(axis.ConnectionShaftLength ?? -1);
                Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value = configurationPanel.Configuration.MountingKit.Clutch.ParallelMount;
            }
            else
            {
                // Without an axis, neutral defaults are stored: stroke and feed 1.0, no external
                // gear, HorizontalOrVertical setup and the default mounting kit.
                Params.Cmmx.Axis.Configuration.Axis.Id.Value = -1;
                Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value = 1.0;
                Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value = 1.0;
                Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value = false;

                Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value = 1;
                Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value = 1;
                Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value = 1;
                Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.Setup.Value = CMMXBaseVarsT.AxisSetupEnum.HorizontalOrVertical;
                Params.Cmmx.Axis.Configuration.MountingKit.Id.Value = RepositoryFactory.GetMountingKitRepository().GetDefaultMountingKit().Id;
                // The connection shaft id is set to the same id as the default mounting kit.
                Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value = Params.Cmmx.Axis.Configuration.MountingKit.Id.Value;
                // The -1 here is the length that LoadConfiguration turns back into null.
                Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value = -1; // None
            }

            // At the end we declare the configuration valid
            Params.Runtime.Plugin.Configuration.IsConfigurationValid.Value = true;
        }

        private void UpdateLinearMeasurementSystem()
        {
            // SI maps to millimetres and US to inches; any other value leaves the panel's setting
            // unchanged.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value)
            {
                case CMMXBaseVarsT.UnitTypeLinearEnum.SI:
                    configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.Millimetre;
                    break;
                case CMMXBaseVarsT.UnitTypeLinearEnum.US:
                    configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.Inch;
                    break;
            }
        }

        private void UpdateRotativeMeasurementSystem()
        {
            // SI maps to degrees and US to revolutions; any other value leaves the panel's setting
            // unchanged.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value)
            {
                case CMMXBaseVarsT.UnitTypeRotationEnum.SI:
                    configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.Degree;
                    break;
                case CMMXBaseVarsT.UnitTypeRotationEnum.US:
                    configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.Revolution;
                    break;
            }
        }

        private void UpdateDescriptions()
        {
            // Update Controller, Motor, Axis Description
            var controllerId = Params.Cmmx.Configuration.Controller.Id.Value;
            // The ids are read from Params, so this must run after Params are written, as
            // SaveConfiguration and InitSP do.
            Controller controller = null;
            if (controllerId != -1)
            {
                controller = RepositoryFactory.GetControllerRepository().GetControllerById(controllerId);
                // An unknown controller id gets the translated "no configuration" text, just like
                // the -1 id does.
                Params.Cmmx.Configuration.Controller.Description.Value = controller != null ? controller.Name : this.ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNoConfiguration.ID);
            }
            else
            {
                Params.Cmmx.Configuration.Controller.Description.Value = this.ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNoConfiguration.ID);
            }

            var motorId = Params.Cmmx.Axis.Configuration.Motor.Id.Value;

            // The motor is looked up only when a controller was found, because the lookup needs
            // that controller.
            if (motorId != -1 && controller != null)
            {
                var motor = RepositoryFactory.GetMotorRepository().GetMotorById(controller, motorId);
                if (motor == null)
                {
                    Params.Cmmx.Axis.Configuration.Motor.Description.Value = this.ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNoConfiguration.ID);
                }
                else if (motor.TypeCode.Contains("%%"))
                {
                    var strokeValue = Convert.ToInt32(Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value);
                    Params.Cmmx.Axis.Configuration.Motor.Description.Value = motor.TypeCode.Replace("%%", strokeValue.ToString());
                }
                else
                {
                    Params.Cmmx.Axis.Configuration.Motor.Description.Value = motor.TypeCode;
                }
            }
            else
            {
                Params.Cmmx.Axis.Configuration.Motor.Description.Value = this.ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNoConfiguration.ID);
            }

            // Sent after both descriptions are set, so receivers see the new values.
            this.ServiceProvider.SendCommand("UpdateAxisDescription", null);
        }

        private double CalculateMaximumWorkingStroke(Fraction motorGear, Fraction externalGear, double feedConstant, Configuration.AxisConstructionType constructionType)
        {
            double ret;
            var strokes = CmmxBase.Default.WorkingStrokeMax;
            // The motor gear and external gear are multiplied into one total factor; gears of 2
            // and 1.5 give 3.
            var totalmotorGearFactor = motorGear.ToDouble() * externalGear.ToDouble();

            if (constructionType == Configuration.AxisConstructionType.Linear)
            {
                if (configurationPanel.LinearMeasurementSystem == Configuration.LinearMeasurementSystems.Millimetre)
                {
                    // The chosen table row depends on the unit system, and its index is written
                    // into Params as a side effect of each calculation.
                    ret = strokes[(int)ControllerData.WorkingStrokeTableRows.MillimeterStd];
                    Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (int)ControllerData.WorkingStrokeTableRows.MillimeterStd;
                }
                else
                {
                    ret = strokes[(int)ControllerData.WorkingStrokeTableRows.InchStd];
                    Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (int)ControllerData.WorkingStrokeTableRows.InchStd;
                }

                // Within the linear branch, strokes[2] scaled by the feed constant and divided by
                // the total factor is compared with the row value.
                var tickConstant = (feedConstant * strokes[2]) / totalmotorGearFactor;

                // Linear example: row 1000, strokes[2] 100, feed 5 and factor 2 give 250, which is
                // below 1000, so ret becomes 500 and the final division returns 250. With feed 40
                // the compared value is 2000, so ret becomes 2000 and the result is 1000.
                if (tickConstant < ret)
                {
                    ret = tickConstant * totalmotorGearFactor;
                }
                else
                {
                    ret = ret * totalmotorGearFactor;
                }
            }
            else
            {
                if (configurationPanel.RotativeMeasurementSystem == Configuration.RotativeMeasurementSystems.Degree)
                {
                    // Rotary axes take the row value unchanged before the final division, so row
                    // 360 with factor 2 returns 180.
                    ret = strokes[(int)ControllerData.WorkingStrokeTableRows.DegreeStd];
                    Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (int)ControllerData.WorkingStrokeTableRows.DegreeStd;
                }
                else
                {
                    ret = strokes[(int)ControllerData.WorkingStrokeTableRows.RevolutionStd];
                    Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (int)ControllerData.WorkingStrokeTableRows.RevolutionStd;
                }
            }

            // For linear axes this undoes the multiplication above. For rotary axes it is the only
            // scaling applied.
            ret = ret / totalmotorGearFactor;

            return ret;
        }

        #endregion

        #endregion

        #region Initialization Component

        /// <summary>
        /// Builds the panel at a fixed 600 by 130 minimum size and wires both of its events to this
        /// page, before the page adds the panel to its controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.configurationPanel = new ConfigurationPanel();
            this.SuspendLayout();

            this.configurationPanel.BackColor = SystemColors.Control;
            this.configurationPanel.Command = null;
            this.configurationPanel.HelpInfo.Bookmark = string.Empty;
            this.configurationPanel.HelpInfo.HelpFile = "ConfigurationPanel";
            this.configurationPanel.LinkedVar = null;
            this.configurationPanel.Location = new Point(3, 3);
            this.configurationPanel.MinimumSize = new Size(600, 130);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new Size(600, 130);
            this.configurationPanel.TabIndex = 0;
            this.configurationPanel.ConfigurationChanging += this.ConfigurationPanelConfigurationChanging;
            this.configurationPanel.ConfigurationChanged += this.ConfigurationPanelConfigurationChanged;

            // ConfigurationPage
            this.AutoSize = true;
            this.Controls.Add(configurationPanel);
            this.HelpInfo.Bookmark = string.Empty;
            this.HelpInfo.HelpFile = null;
            this.Name = "ConfigurationPage";
            this.Size = new Size(1434, 663);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
