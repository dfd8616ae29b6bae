/*
 * Hosts the shared wizard configuration control on an axis page and keeps its configuration and
 * the global Params variables matched in both directions. InitSP wires value-changed events and
 * command handlers, then LoadConfiguration copies Params into the control; CleanupSP removes that
 * wiring again. When the user edits, ConfigurationChanging compares the proposed configuration
 * with Params through GetChangingItems, may ask the user or cancel, and sets three flags.
 * ConfigurationChanged then reads those flags, writes the control back to Params through
 * SaveConfiguration, and sends reset and simulation commands, so the flags must be set before it
 * runs.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using UserDefinedMotor = Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.UserDefinedMotor;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    /// <summary>
    /// Provides a panel to edit the configuration.
    /// </summary>
    internal partial class ConfigurationPanel : AxisPage
    {
        #region Private Variables

        /// <summary>
        /// Signals if the configuration was changed.
        /// </summary>
        private bool configurationChanged;

        /// <summary>
        /// Signals if a data reset is required.
        /// </summary>
        private bool resetRequired;

        /// <summary>
        /// Signals if the simulation is required.
        /// </summary>
        private bool simulationRequired;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPanel"/> class.
        /// </summary>
        public ConfigurationPanel()
        {
            // The parameterless constructor only builds the controls. It leaves
            // DependsOnConfiguration, the help file and the custom summary panel type as they are,
            // because those are set only in the constructor that takes an AxisPageConfiguration.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPanel"/> class.
        /// </summary>
        /// <param name="configuration">The configuration at startup.</param>
        public ConfigurationPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            // InitializeComponent must run before the lines below, because they dereference
            // configurationPanel1, which is created there. Moving any of them above this call
            // would fail on a null field.
            InitializeComponent();
            // This page turns DependsOnConfiguration off after the base constructor has run with
            // the passed configuration.
            DependsOnConfiguration = false;

            // The help file name comes from the runtime type name, so it is "ConfigurationPanel"
            // here and would follow the name of a subclass. It overwrites the null that
            // InitializeComponent assigned to the page's HelpInfo.HelpFile.
            base.HelpInfo.HelpFile = this.GetType().Name;
            // The summary panel is handed over as a Type rather than an instance, so the wizard
            // control gets CmmpAsControllerSummaryPanel instead of its default summary panel.
            this.configurationPanel1.CustomSummaryPanelType = typeof(CmmpAsControllerSummaryPanel);
            // Copies the page's help file name to the inner control, replacing the
            // "ConfigurationPanel" string set in InitializeComponent. It must follow the
            // assignment two lines up so that both share the name taken from the type.
            this.configurationPanel1.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
        }

        #endregion

        #region Overrides

        #region Init / Cleanup

        /// <summary>
        /// Initialize this page.
        /// </summary>
        protected override void InitSP()
        {
            // Base initialization runs first, before any wizard wiring; everything below relies on
            // ServiceProvider and Params, and the next line casts ServiceProvider to
            // CmmpAsDataManager to reach its repository factory.
            base.InitSP();

            //Initialization of the configuration wizard.
            configurationPanel1.RepositoryFactory = ((CmmpAsDataManager)ServiceProvider).RepositoryFactory;
            // The wizard always opens at the controller configuration step, titled from the
            // ControllerConfigurationTitle translation ID. A new step object is created on each
            // initialization.
            configurationPanel1.InitialWizardStep = new CmmpAsControllerConfigurationStep(Translations.ControllerConfigurationTitle.ID);
            // A fresh user defined motor document replaces any earlier one on every InitSP, with
            // its file path taken from the data manager. The cast to CmmpAsDataManager assumes the
            // service provider is of that type.
            configurationPanel1.Configuration.UserDefinedMotor.Document = new UserDefinedMotorDocumentV10() { UserDefinedMotorFilePath = ((CmmpAsDataManager)ServiceProvider).UserDefinedMotorFilesPath };

            // A change of the linear unit index re-runs UpdateLinearMeasurementSystem. That method
            // reads UnitTypeLinear, not the index, so the index change acts only as a trigger. The
            // matching removal is the first line of CleanupSP.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorIndexLinear.ValueChanged += UserDefinedMotorIndexLinear_ValueChanged;
            // A change of the rotation unit index re-runs UpdateRotativeMeasurementSystem, which
            // reads UnitTypeRotation. The same delegate is removed in CleanupSP.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorIndexRotation.ValueChanged += UserDefinedMotorIndexRotation_ValueChanged;
            // Online status changes refresh whether the configuration may be edited.
            // UpdateConfigurationChangeable reads the Offline variable, so the two status
            // variables are expected to change together.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            // Three commands are routed to this page while it is initialized. Each registration
            // has an UnregCommandHandler counterpart in CleanupSP using the same command and
            // delegate, and the two lists must be kept in step when a command is added.
            ServiceProvider.RegCommandHandler(Commands.UpdateConfigurationPage, UpdateConfigurationPageCommand);
            // The user defined motor update command may be sent from a thread other than the UI
            // thread; its handler checks InvokeRequired before touching the control.
            ServiceProvider.RegCommandHandler(Commands.UpdateUserDefinedMotorData, UpdateUserDefinedMotorDataCommand);
            // A measurement index change scales user defined motor values and then reloads the
            // page, but only for a configuration that is not virgin.
            ServiceProvider.RegCommandHandler(Commands.UpdateConfigurationOnMeasurementIndexChanged, UpdateConfigurationOnMeasurementIndexChangedCommand);

            // The editable state and both measurement systems are set before LoadConfiguration.
            // LoadConfiguration reads the control's LinearMeasurementSystem to convert the feed
            // constant, so loading first would convert with whatever system the control had
            // before.
            UpdateConfigurationChangeable();
            UpdateLinearMeasurementSystem();
            UpdateRotativeMeasurementSystem();
            // Loading comes last in initialization, after handlers are registered, so the control
            // shows the configuration held in Params when the page opens.
            LoadConfiguration();
        }

        /// <summary>
        /// Cleanup this page.
        /// </summary>
        protected override void CleanupSP()
        {
            // Each value-changed handler added in InitSP is removed here with the same delegate,
            // so after cleanup unit index and online changes no longer reach this page.
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorIndexLinear.ValueChanged -= UserDefinedMotorIndexLinear_ValueChanged;
            Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorIndexRotation.ValueChanged -= UserDefinedMotorIndexRotation_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // Command handlers are unregistered with the same command names and delegates used in
            // InitSP; a mismatch would leave a handler pointing at a cleaned-up page.
            ServiceProvider.UnregCommandHandler(Commands.UpdateConfigurationPage, UpdateConfigurationPageCommand);
            ServiceProvider.UnregCommandHandler(Commands.UpdateUserDefinedMotorData, UpdateUserDefinedMotorDataCommand);
            ServiceProvider.UnregCommandHandler(Commands.UpdateConfigurationOnMeasurementIndexChanged, UpdateConfigurationOnMeasurementIndexChangedCommand);

            // Base cleanup runs last, after this page has released its own subscriptions,
            // mirroring InitSP where base initialization runs first.
            base.CleanupSP();
        }

        #endregion

        #region OnDeselection

        /// <summary>
        /// the view is about to be deselected but the objects can be moved and resized also work like undo during this phase
        /// </summary>
        public override void OnDeselection()
        {
            // AskUser is set true whenever the page is left. ConfigurationChanging sets it false
            // after a first configuration or a confirmed reset of all data, so leaving the page
            // restores it for the next change.
            Params.CmmpAs.Configuration.Plugin.AskUser.Value = true;
        }
        #endregion

        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Only a single axis page builds its own adapter; for a double axis page the base
                // adapter is returned unchanged.
                if (!this.PageConfiguration.DoubleAxis)
                {

                    // The device name is read and written by default. While
                    // Params.Runtime.Device.NameValid is false the sync action drops to Read, so
                    // this adapter does not write a name flagged as invalid.
                    SyncAction syncAction = SyncAction.ReadWrite;
                    if (!Params.Runtime.Device.NameValid.Value)
                        syncAction = SyncAction.Read;

                    // The device instance name is wrapped in a synchronized variable with the
                    // chosen sync action and becomes the only variable of the first unit.
                    SynchronizedVariable deviceInstanceName = new SynchronizedVariable(Params.System.DeviceInstanceName.FullName, "", syncAction);

                    List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                    // The first unit is grouped under the plugin name translation and always comes
                    // before any user defined motor units.
                    synchronisationUnits.Add(new SynchronisationUnit(Translations.PluginName.ID, new SynchronizedVariable[] { deviceInstanceName }));
                    
                    // User defined motor units are added only when the control's current motor is
                    // user defined. UserDefinedMotorSynchronisationUnits builds a new list on
                    // every read, so no list is shared between adapters. For a catalogue motor the
                    // adapter holds the device name unit alone.
                    if (configurationPanel1.Configuration.Motor.IsUserDefinedMotor)
                        synchronisationUnits.AddRange(UserDefinedMotorSynchronisationUnits);

                    // The read commands upload the device name and the user defined motor; the
                    // write commands below are their download counterparts, listed in the same
                    // order.
                    string[] readCommands = { "ReadDeviceName", "Upload_UserDefinedMotor" };
                    string[] writeCommands = { "WriteDeviceName", "Download_UserDefinedMotor" };

                    // A new adapter is built on every read of this property, so it reflects the
                    // NameValid value and motor type at that moment rather than at page
                    // initialization.
                    return new CommunicationAdapter(Translations.TreeViewConfiguration.ID, readCommands, writeCommands, synchronisationUnits.ToArray());
                }
                else
                {
                    // The double axis case keeps the base behaviour entirely, including its units
                    // and commands.
                    return base.CommunicationAdapter;
                }
            }
        }

        /// <summary>
        /// Determines whether the page configuration is valid.
        /// </summary>
        /// <returns>True when the page configuration is valid.</returns>
        public override bool IsValid()
        {
            // Validity is taken from the whole Params.CmmpAs.Configuration variable group, not
            // from the wizard control's in-memory configuration, so unsaved edits in the control
            // do not affect it.
            return Params.CmmpAs.Configuration.GetVar().Valid;
        }

        /// <summary>
        /// Gets the variables and their values to be handled during a copy/paste operation.
        /// </summary>
        /// <returns>Variables to be copied.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Returns null rather than an empty array, so this page contributes no variables to
            // copy and paste.
            return null;
        }

        #endregion

        #region Variable Handling

        /// <summary>
        /// Updates the linear measurement system when the linear unit index has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UserDefinedMotorIndexLinear_ValueChanged(object sender, EventArgs e)
        {
            // The handler ignores sender and arguments and only re-applies the linear system from
            // the current Params value.
            UpdateLinearMeasurementSystem();
        }

        /// <summary>
        /// Updates the rotative measurement system when the rotation unit index has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UserDefinedMotorIndexRotation_ValueChanged(object sender, EventArgs e)
        {
            // As with the linear handler, only the current UnitTypeRotation value is used.
            UpdateRotativeMeasurementSystem();
        }

        /// <summary>
        /// Checks the changing configuration and asks the user whether data has to be reset.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ConfigurationChangingEventArgs"/> instance containing the new configuration.</param>
        private void configurationPanel1_ConfigurationChanging(object sender, ConfigurationChangingEventArgs e)
        {
            // The flags are recomputed for every change attempt, so a result from an earlier
            // attempt is never carried into this one.
            configurationChanged = false;
            simulationRequired = false;
            resetRequired = false;

            //First configuration
            if (configurationPanel1.Configuration.Virgin)
            {
                // A first configuration has no previous data to keep, so reset and deletion of the
                // position table are requested without asking the user.
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                // AskUser is cleared so no question is asked afterwards; OnDeselection sets it
                // back to true.
                Params.CmmpAs.Configuration.Plugin.AskUser.Value = false;
                // All three flags are set here, which makes the changed handler save, send the
                // reset command and send the simulation commands, provided no upload or sync is
                // running.
                configurationChanged = true;
                simulationRequired = true;
                resetRequired = true;
            }
            //reset all
            else if (e.NewConfiguration.Virgin)
            {
                // The proposed configuration is virgin while the current one is not, so the user
                // must confirm resetting all data in a Yes/No warning box before anything changes.
                var result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider, Translations.ConfigurationResetAllDataWarning.ID, Translations.ConfigurationResetAllDataWarningCaption.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                //If the user don't want to reset all, regain the previous configuration
                if (result == DialogResult.Yes)
                {
                    // Confirming requests a full reset and deletion of the position table and
                    // marks FirstWorkflow. Unlike the first configuration branch,
                    // simulationRequired stays false, so after saving only the reset command is
                    // sent.
                    Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                    Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                    Params.CmmpAs.Configuration.Plugin.AskUser.Value = false;
                    // FirstWorkflow is set true only in this branch and in the dialog result below
                    // when ResetAllPages is chosen.
                    Params.CmmpAs.Configuration.Plugin.FirstWorkflow.Value = true;
                    configurationChanged = true;
                    resetRequired = true;
                }
                else
                {
                    // Answering No cancels the change, so the control keeps the previous
                    // configuration. All flags stay false, so the changed handler does nothing if
                    // it runs.
                    e.Cancel = true;
                }
            }
            //configuration changed
            else
            {
                // For an ordinary change the differences are found by comparing the proposed
                // configuration with the values currently stored in Params, not with the control's
                // current configuration.
                var changingItems = GetChangingItems(e.NewConfiguration);

                // A null or empty list leaves all three flags false and returns without touching
                // Params, so the changed handler skips saving.
                if ((changingItems == null) || (changingItems.Count <= 0)) //Does not changed anything
                    return;

                configurationChanged = true;
                // Both checks use the same list. Example: a list holding only OptionSlot1 gives
                // simulationRequired false and resetRequired true; a list holding only
                // UserDefinedMotorName gives simulationRequired true and resetRequired false.
                simulationRequired = IsSimulationRequired(changingItems);
                resetRequired = IsDataResetRequired(changingItems); 

                // Only a change that needs a data reset asks the user; a name-only change of a
                // user defined motor goes straight through.
                if (resetRequired)
                {
                    // ControllerFamilyChanging is written before the command is sent, so its value
                    // is in place while the AskUserOnConfigurationChanging command is handled.
                    Params.Runtime.Plugin.Configuration.ControllerFamilyChanging.Value = changingItems.Contains(ChangingItems.ControllerFamily);

                    // The command receives the list of changing items and answers through
                    // ReturnValue, which is cast to AskUserDialogResult on the next line; the
                    // command handler must set it to that type.
                    var eventArgs = new CommandEventArgs(changingItems);
                    ServiceProvider.SendCommand(Commands.AskUserOnConfigurationChanging, eventArgs);
                    AskUserDialogResult dialogResult = (AskUserDialogResult)eventArgs.ReturnValue;

                    // Cancel aborts the change. Any other reset action lets it proceed, and
                    // FirstWorkflow becomes true only for ResetAllPages; every other result writes
                    // false.
                    e.Cancel = dialogResult.ResetAction == AskUserDialogResult.ResetActions.Cancel;
                    Params.CmmpAs.Configuration.Plugin.FirstWorkflow.Value = dialogResult.ResetAction == AskUserDialogResult.ResetActions.ResetAllPages;
                }
                // UserWantsToReset is not cleared in this method, so its current value, whatever
                // set it, forces simulationRequired true, even for a change that holds only option
                // slot or power supply items.
                if (Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
                {
                    simulationRequired = true;
                }
            }
        }

        /// <summary>
        /// Saves the changed configuration and triggers the reset and simulation when required.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void configurationPanel1_ConfigurationChanged(object sender, EventArgs e)
        {
            // The flag is set only by an accepted change in ConfigurationChanging; otherwise this
            // handler does nothing.
            if (configurationChanged)
            {
                // The current cursor is kept so it can be restored at the end of the branch after
                // the wait cursor has been shown during saving and commands.
                Cursor backupCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Exists follows whether the control's data holds the "CmmpAsControllerData"
                // entry. LoadConfiguration adds that entry only while Exists is true, so the two
                // stay linked across load and save.
                Params.CmmpAs.Configuration.Exists.Value = configurationPanel1.Configuration.Data.ContainsKey("CmmpAsControllerData");

                // ConfigurationChanging is true only around SaveConfiguration. SimulationPending
                // is raised here and cleared only in the simulation branch below, so it stays true
                // when no simulation is sent.
                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value = true;
                Params.Runtime.Plugin.Configuration.SimulationPending.Value = true;
                // Value-changed events are suspended while SaveConfiguration writes many Params
                // variables one by one, then resumed. The suspend and resume calls must stay
                // paired around the save.
                ServiceProvider.GlobalVariables.SuspendValueChangedEvents();
                SaveConfiguration();
                ServiceProvider.GlobalVariables.ResumeValueChangedEvents(true);
                // ConfigurationChanging drops back to false before the reset and simulation
                // commands are sent.
                Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value = false;

                // The reset command is sent only when resetRequired is set and no upload or sync
                // is running. It comes after saving, so the pages are reset against the newly
                // stored configuration.
                if (!Params.Drives.Plugin.Status.Uploading.Value && !Params.Drives.Plugin.Status.Syncing.Value && resetRequired)
                    ServiceProvider.SendCommand(Commands.ResetPagesAndPositionTable, null);

                // Simulation uses the same upload and sync guard. When a simulation is required
                // but an upload or sync is running, SimulationPending stays true from above.
                if (!Params.Drives.Plugin.Status.Uploading.Value && !Params.Drives.Plugin.Status.Syncing.Value && simulationRequired)
                {
                    Params.Runtime.Plugin.Configuration.SimulationPending.Value = false;

                    // The torque feed forward factor is updated before the silent simulation is
                    // sent, in that order.
                    ServiceProvider.SendCommand(Commands.UpdateTorqueFeedForwardFactor, null);
                    ServiceProvider.SendCommand(Commands.SimulateSilently, null);
                }
                // The saved cursor is put back whether or not the reset and simulation commands
                // were sent.
                Cursor.Current = backupCursor;
            }
        }

        /// <summary>
        /// Reloads the configuration and resets the calculated limits.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The command arguments.</param>
        private void UpdateConfigurationPageCommand(string command, CommandEventArgs e)
        {
            // Reloading refills the control from Params first, then calculated limits are reset,
            // so the limits are reset after the control holds the current values.
            LoadConfiguration();

            // ResetCalculatedLimits is sent on every reload, including the one after a measurement
            // index change.
            ServiceProvider.SendCommand(Commands.ResetCalculatedLimits, null);
        }
        /// <summary>
        /// Updates the user defined motor data for the ConfigurationPanel. 
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The command arguments.</param>
        private void UpdateUserDefinedMotorDataCommand(string command, CommandEventArgs e)
        {
            // When called off the UI thread, Invoke runs UpdateUserDefinedMotorData synchronously
            // on the control's thread and waits for it; otherwise the method is called directly.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateUserDefinedMotorData));
            }
            else
            {
                UpdateUserDefinedMotorData();
            }
        }

        /// <summary>
        /// Calls the UpdateConfigurationPage when the MeasurementIndex has changed.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The command arguments.</param>
        private void UpdateConfigurationOnMeasurementIndexChangedCommand(string command, CommandEventArgs e)
        {
            // With a virgin configuration there are no stored values to convert or reload, so the
            // command does nothing.
            if (configurationPanel1.Configuration.Virgin)
            {
                //Nothing to update while no configuration exists
            }
            else
            {
                // For a user defined motor the stored torque, torque constant and inertia are
                // scaled first, so the reload that follows brings the scaled values into the
                // control.
                if (configurationPanel1.Configuration.Motor.IsUserDefinedMotor)
                {
                    RecalculateUserDefinedMotorValues();
                }
                // The reload runs for every non-virgin configuration, whether the motor is user
                // defined or not.
                UpdateConfigurationPageCommand(command, e);
            }
        }

        /// <summary>
        /// Checks if the device is online and then changes the configuration changeable state.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // The online change only triggers the refresh; the editable state itself is read from
            // the Offline variable.
            UpdateConfigurationChangeable();
        }

        /// <summary>
        /// Sets the linear measurement system to which the measured value is converted.
        /// </summary>
        private void UpdateLinearMeasurementSystem()
        {
            // Only Metric and Imperial are mapped, to MM and IN; any other value leaves the
            // control's linear system unchanged.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value)
            {
                case CMMPASVarsT.UnitTypeLinearEnum.Metric:
                    configurationPanel1.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.MM;
                    break;
                case CMMPASVarsT.UnitTypeLinearEnum.Imperial:
                    configurationPanel1.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.IN;
                    break;

            }
        }

        /// <summary>
        /// Sets the rotative measurement system to which the measured value is converted.
        /// </summary>
        private void UpdateRotativeMeasurementSystem()
        {
            // Revolution maps to U and Degree to Deg; any other value leaves the control's
            // rotative system unchanged.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value)
            {
                case CMMPASVarsT.UnitTypeRotationEnum.Revolution:
                    configurationPanel1.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.U;
                    break;
                case CMMPASVarsT.UnitTypeRotationEnum.Degree:
                    configurationPanel1.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.Deg;
                    break;
            }
        }

        /// <summary>
        /// Updates the configuration changeable state.
        /// </summary>
        private void UpdateConfigurationChangeable()
        {
            // The configuration can be edited exactly when the device reports Offline, and is
            // locked while it is online.
            configurationPanel1.ConfigurationChangeable = Params.Drives.Device.Status.Offline.Value;
        }

        /// <summary>
        /// Gets the changing items between the new and previous configuration.
        /// </summary>
        /// <param name="configuration">The configuration</param>
        /// <returns>A list with all changing items</returns>
        private List<ChangingItems> GetChangingItems(Configuration configuration)
        {
            // Items are appended in a fixed order (controller, option slots, power supply, motor,
            // brake, user defined motor, gear, axis, stroke, feed constant, external gear,
            // parallel mount), and Motor can be appended twice.
            List<ChangingItems> changingItems = new List<ChangingItems>();

            // The current controller is looked up by the Id stored in Params. It may be null when
            // that Id matches no controller, which the slot 3 check below allows for.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller currentController = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller newController = null;
            // The proposed controller is fetched only when ControllerId has a value; otherwise
            // newController stays null.
            if (configuration.ControllerId != null)
                newController = RepositoryFactory.GetControllerRepository().GetControllerById((int)configuration.ControllerId);

            // ControllerId is nullable, so a null proposal counts as different from any stored Id.
            // Within a change, ControllerFamily is added when IsM3Controller differs between the
            // new controller's name and the stored description, and Controller is added unless
            // ControllerFamilyChangedOnly holds for the two controllers.
            if ((configuration.ControllerId != Params.CmmpAs.Configuration.Controller.Id.Value))
            {
                // Only when the controller family changed
                if (CmmpAsLogic.IsM3Controller(newController.Name) != CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value))
                    changingItems.Add(ChangingItems.ControllerFamily);

                // Won't reset all pages when only the value ranges changed
                if (!CmmpAsLogic.ControllerFamilyChangedOnly(newController, currentController))
                    changingItems.Add(ChangingItems.Controller);
            }

            // Precondition: the proposed configuration carries an entry under
            // "CmmpAsControllerData" of type CmmpAsControllerData; it is read and cast directly.
            CmmpAsControllerData controllerData = (CmmpAsControllerData)configuration.Data["CmmpAsControllerData"];

            // Option slots 1 and 2 are compared for every controller, whatever its family.
            if (controllerData.OptionSlot1 != Params.CmmpAs.Configuration.OptionSlot1.Value)
                changingItems.Add(ChangingItems.OptionSlot1);
            if (controllerData.OptionSlot2 != Params.CmmpAs.Configuration.OptionSlot2.Value)
                changingItems.Add(ChangingItems.OptionSlot2);

            // Slot 3 is compared only when the current controller, not the proposed one, is an M3
            // controller by its name.
            if (currentController != null && CmmpAsLogic.IsM3Controller(currentController.Name))
            {
                if (controllerData.OptionSlot3 != Params.CmmpAs.Configuration.OptionSlot3.Value)
                {
                    changingItems.Add(ChangingItems.OptionSlot3);
                }
            }
            
            // A power supply change is one of the items that IsSimulationRequired does not count.
            if (controllerData.PowerSupply != Params.CmmpAs.Configuration.Controller.PowerSupply.Value)
                changingItems.Add(ChangingItems.ControllerPowerSupply);


            // Motor is flagged on an Id change. A user defined motor can add Motor again below, so
            // the list may hold it twice; the Contains checks in IsSimulationRequired and
            // IsDataResetRequired give the same result either way.
            if (configuration.Motor.Id != Params.CmmpAs.Configuration.Motor.Id.Value)
                changingItems.Add(ChangingItems.Motor);
            // A brake change is flagged separately from the motor Id.
            if (configuration.Motor.Brake != Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value)
                changingItems.Add(ChangingItems.Brake);

            // For a user defined motor, any difference in data that matters for the selected
            // encoder and sensor counts as a Motor change. A name difference alone is recorded as
            // UserDefinedMotorName, which IsDataResetRequired ignores.
            if (configuration.Motor.IsUserDefinedMotor)
            {
                UserDefinedMotor udMotor = configuration.UserDefinedMotor;
                // The stored user defined motor is used only for the name comparison;
                // UserDefinedMotorDiffers reads Params itself.
                CMMPASVarsT.IUserDefinedMotorTypeT prevUDMotor = Params.CmmpAs.Configuration.UserDefinedMotor;

                if (UserDefinedMotorDiffers(udMotor))
                    changingItems.Add(ChangingItems.Motor);
                else if (udMotor.MotorName != prevUDMotor.MotorName.Value)
                    changingItems.Add(ChangingItems.UserDefinedMotorName);
            }

            // The stored gear Id is kept for the case where no gear is proposed; SaveConfiguration
            // writes 0 when there is no gear.
            int motorGearId = Params.CmmpAs.Configuration.Motor.Gear.Id.Value;
            // A proposed gear is flagged when its Id differs or its factor as a double differs
            // from the stored quotient. With no proposed gear, a change is flagged only when the
            // stored Id is neither -1 nor 0, both of which are treated here as no gear.
            if (configuration.MotorGear != null)
            {
                if ((configuration.MotorGear.Id != Params.CmmpAs.Configuration.Motor.Gear.Id.Value) || (configuration.MotorGear.Factor.ToDouble() != Params.CmmpAs.Configuration.Motor.Gear.Factor.Quotient.Value))
                    changingItems.Add(ChangingItems.MotorGear);
            }
            else if (motorGearId != -1 && motorGearId != 0)
                changingItems.Add(ChangingItems.MotorGear);

            // An axis Id change is flagged independently of the stroke and feed constant checks
            // below.
            if (configuration.Axis.Id != Params.CmmpAs.Configuration.Axis.Id.Value)
                changingItems.Add(ChangingItems.Axis);

            // Working stroke is compared exactly against the stored value, with no rounding.
            if (configuration.Axis.WorkingStroke != Params.CmmpAs.Configuration.Axis.WorkingStroke.Value)
                changingItems.Add(ChangingItems.WorkingStroke);
            // The stored display ratio is rounded to the FeedConstant unit's display precision
            // first. Example: with precision 2, a stored 10.004 rounds to 10.00 and equals a
            // proposed 10, so no change is flagged.
            if (configuration.Axis.FeedConstant != Math.Round(Params.CmmpAs.Configuration.FeedConstant.DisplayRatio.Value, ServiceProvider.UnitTable["FeedConstant"].DisplayPrecision))
                changingItems.Add(ChangingItems.FeedConstant);

            // An external gear is flagged when its presence differs from the stored Present flag,
            // or when both exist and the ratio as a double differs from the stored quotient.
            if ((configuration.AxisOptions.ExternalGear != null) != Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value || (configuration.AxisOptions.ExternalGear != null && configuration.AxisOptions.ExternalGear.ToDouble() != Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Quotient.Value))
                changingItems.Add(ChangingItems.ExternalGear);
            // The parallel mount uses the same two-part test as the external gear: presence first,
            // then the ratio when present.
            if ((configuration.AxisOptions.ParallelMount != null) != Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value || (configuration.AxisOptions.ParallelMount != null && configuration.AxisOptions.ParallelMount.ToDouble() != Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Quotient.Value))
                changingItems.Add(ChangingItems.ParallelMount);

            // The list is new on every call and may be empty when nothing differs.
            return changingItems;
        }

        /// <summary>
        /// Determines whether the configuration changes require a simulation.
        /// </summary>
        /// <param name="changingItems">The type of configuration changings</param>
        /// <returns>True when a change other than an option slot or power supply change exists, else false</returns>
        private static bool IsSimulationRequired(List<ChangingItems> changingItems)
        {
            // Option slot and power supply items alone never need a simulation; the first item
            // outside this list returns true. Example: [OptionSlot2, ControllerPowerSupply] gives
            // false, [OptionSlot1, Brake] gives true, and an empty list gives false.
            List<ChangingItems> safetyChangingItems = new List<ChangingItems>();
            safetyChangingItems.Add(ChangingItems.OptionSlot1);
            safetyChangingItems.Add(ChangingItems.OptionSlot2);
            safetyChangingItems.Add(ChangingItems.OptionSlot3);
            safetyChangingItems.Add(ChangingItems.ControllerPowerSupply);

            foreach (ChangingItems item in changingItems)
            {
                if (!safetyChangingItems.Contains(item))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the configuration change requires a data reset
        /// </summary>
        /// <param name="changingItems">The type of configuration changings</param>
        /// <returns>True when all the configuration needs to be reseted, else false</returns>
        private static bool IsDataResetRequired(List<ChangingItems> changingItems)
        {
            // LimitSwitchType and UserDefinedMotorName do not need a data reset; any other item
            // returns true. Example: [UserDefinedMotorName] gives false, [UserDefinedMotorName,
            // Axis] gives true, and an empty list gives false.
            List<ChangingItems> resetIgnoreItems = new List<ChangingItems>();
            resetIgnoreItems.Add(ChangingItems.LimitSwitchType);
            resetIgnoreItems.Add(ChangingItems.UserDefinedMotorName);

            foreach (ChangingItems item in changingItems)
            {
                if (!resetIgnoreItems.Contains(item))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the configuration. 
        /// If the configuration is reseted, the configuration panel will be load with the default
        /// values stored in the database.
        /// </summary>
        private void LoadConfiguration()
        {
            // Data is cleared first so that a controller data entry from an earlier load does not
            // survive when Exists is now false.
            configurationPanel1.Configuration.Data.Clear();

            Int32 controllerId = Params.CmmpAs.Configuration.Controller.Id.Value;
            // The controller data entry is rebuilt only while Exists is true; its presence later
            // decides, in SaveConfiguration, whether controller values are stored or reset.
            if (Params.CmmpAs.Configuration.Exists.Value)
            {
                CmmpAsControllerData controllerData = new CmmpAsControllerData
                                                          {
                                                              OptionSlot1 = Params.CmmpAs.Configuration.OptionSlot1.Value,
                                                              OptionSlot2 = Params.CmmpAs.Configuration.OptionSlot2.Value,
                                                              OptionSlot3 = Params.CmmpAs.Configuration.OptionSlot3.Value,
                                                              PowerSupply = Params.CmmpAs.Configuration.Controller.PowerSupply.Value
                                                          };
                configurationPanel1.Configuration.Data.Add("CmmpAsControllerData", controllerData);
            }

            // Ids and values are read from Params into locals and passed to Load in one call at
            // the end.
            Int32 motorId = Params.CmmpAs.Configuration.Motor.Id.Value;
            Int32 gearId = Params.CmmpAs.Configuration.Motor.Gear.Id.Value;
            // The gear factor is rebuilt from the stored numerator and denominator, which
            // SaveConfiguration sets to 1 and 1 when no gear was chosen.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction gearFaktor = new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction(Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.Value, Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.Value);
            Int32 axisId = Params.CmmpAs.Configuration.Axis.Id.Value;
            Double workingStroke = Params.CmmpAs.Configuration.Axis.WorkingStroke.Value;
            Boolean isUnlimited = Params.CmmpAs.Configuration.Axis.IsUnlimited.Value;
            // The feed constant is read from Ratio, while GetChangingItems compares against
            // DisplayRatio. In the IN system the ratio is divided by 25.4 before loading; example:
            // a stored 254 loads as 10, and SaveConfiguration multiplies 10 by 25.4 back to 254.
            Double feedConstant = Params.CmmpAs.Configuration.FeedConstant.Ratio.Value;

            // feedConstant must be recalculated to the database value
            if (configurationPanel1.Configuration.LinearMeasurementSystem == Configuration.LinearMeasurementSystems.IN)
                feedConstant /= 25.4;

            // The external gear factor stays null when the gear is not present and is passed to
            // Load as null.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction externalGearFaktor = null;
            if (Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value)
                externalGearFaktor = new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction(Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.Value, Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.Value);

            // The parallel mount factor follows the same rule, null when not present.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction parallelMountFaktor = null;
            if (Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value)
                parallelMountFaktor = new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction(Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Numerator.Value, Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Denominator.Value);

            // User defined motor values are copied into the control before Load, whether or not
            // the motor is user defined.
            LoadUserDefinedMotor();

            // The arguments are positional: controller, motor, gear and its factor, axis, working
            // stroke, unlimited flag, feed constant, external gear and parallel mount; their order
            // must match Load's parameters.
            configurationPanel1.Configuration.Load(controllerId, motorId, gearId, gearFaktor, axisId, workingStroke, isUnlimited, feedConstant, externalGearFaktor, parallelMountFaktor);
        }

        /// <summary>
        /// Saves the configuration
        /// </summary>
        private void SaveConfiguration()
        {
            // With controller data present, the controller Id and option slots are copied to
            // Params and the controller is looked up again for its CacosId and name.
            if (configurationPanel1.Configuration.Data.ContainsKey("CmmpAsControllerData"))
            {
                CmmpAsControllerData controllerData = (CmmpAsControllerData)configurationPanel1.Configuration.Data["CmmpAsControllerData"];

                // ControllerId.Value is read without a HasValue check, so a controller Id is
                // expected whenever the controller data entry exists.
                Params.CmmpAs.Configuration.Controller.Id.Value = configurationPanel1.Configuration.ControllerId.Value;
                Params.CmmpAs.Configuration.OptionSlot1.Value = controllerData.OptionSlot1;
                Params.CmmpAs.Configuration.OptionSlot2.Value = controllerData.OptionSlot2;
                Params.CmmpAs.Configuration.OptionSlot3.Value = controllerData.OptionSlot3;
                Params.CmmpAs.Configuration.Controller.PowerSupply.Value = controllerData.PowerSupply;
                                
                // The lookup uses the Id just written, so the description always matches the
                // stored controller.
                Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller result = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
                if (result != null)
                {
                    // A missing SapCacosId is stored as -1, the same value used when no controller
                    // is found.
                    Params.CmmpAs.Configuration.Controller.CacosId.Value = result.SapCacosId ?? -1;
                    Params.CmmpAs.Configuration.Controller.Description.Value = result.Name;
                }
                else
                {
                    Params.CmmpAs.Configuration.Controller.CacosId.Value = -1;
                    // When no controller matches, the description becomes the translated select
                    // prompt.
                    Params.CmmpAs.Configuration.Controller.Description.Value = Translations.ConfigurationTypeSelect.TranslatedMsg;
                }
            }
            else
            {
                // Without controller data, Params are set to a no-controller state: Ids -1, slots
                // 1 and 2 Empty, slot 3 CAMCDSM1, no power supply coupling.
                Params.CmmpAs.Configuration.Controller.Id.Value = -1;
                Params.CmmpAs.Configuration.Controller.CacosId.Value = -1;
                Params.CmmpAs.Configuration.OptionSlot1.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
                Params.CmmpAs.Configuration.OptionSlot2.Value = CMMPASVarsT.ConfigurationOptionSlotEnum.Empty;
                Params.CmmpAs.Configuration.OptionSlot3.Value = CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCDSM1;
                Params.CmmpAs.Configuration.Controller.PowerSupply.Value = CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum.No;
                // This branch translates the prompt through TransTable by ID, while the other
                // branches use TranslatedMsg.
                Params.CmmpAs.Configuration.Controller.Description.Value = ServiceProvider.TransTable.Translate(Translations.ConfigurationTypeSelect.ID);
            }

            // For a chosen motor, each nullable value falls back to -1 for ids and false for flags
            // when it has no value.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor motor = configurationPanel1.Configuration.Motor;
            if (motor != null)
            {
                Params.CmmpAs.Configuration.Motor.Id.Value = motor.Id;
                if (motor.SapCacosId.HasValue)
                    Params.CmmpAs.Configuration.Motor.CacosId.Value = motor.SapCacosId.Value;
                else
                    Params.CmmpAs.Configuration.Motor.CacosId.Value = -1;

                Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value = motor.Brake;
                if (motor.EncoderID.HasValue)
                    Params.CmmpAs.Configuration.Motor.EncoderID.Value = motor.EncoderID.Value;
                else
                    Params.CmmpAs.Configuration.Motor.EncoderID.Value = -1;
                Params.CmmpAs.Configuration.Motor.IsCalibrateEncoderSupported.Value = motor.CalibrateEncoderSupported;
                if (motor.SimulationSupported.HasValue)
                    Params.CmmpAs.Configuration.Motor.IsSimulationSupported.Value = motor.SimulationSupported.Value;
                else
                    Params.CmmpAs.Configuration.Motor.IsSimulationSupported.Value = false;

                if (motor.StoreEncoderSupported.HasValue)
                    Params.CmmpAs.Configuration.Motor.IsStoreEncoderSupported.Value = motor.StoreEncoderSupported.Value;
                else
                    Params.CmmpAs.Configuration.Motor.IsStoreEncoderSupported.Value = false;
                // A user defined motor's description is its name followed by the translated user
                // defined motor label in parentheses; example: a motor named M1 gives "M1
                // (label)".
                if (motor.IsUserDefinedMotor)
                {
                    // The label comes from the same WizardStepsSummaryUserDefinedMotor translation
                    // for every user defined motor.
                    string motorTypeCode = Translations.WizardStepsSummaryUserDefinedMotor.TranslatedMsg;

                    //Description: ' [Motorname] ([Typecode)]'
                    Params.CmmpAs.Configuration.Motor.Description.Value = String.Format("{0} ({1})", configurationPanel1.Configuration.UserDefinedMotor.MotorName, motorTypeCode);
                }
                else
                {
                    //Description: '[Typecode]'
                    string motorTypeCode = motor.TypeCode;
                    // For a catalogue motor the first placeholder kind found, "xxx" before "%%",
                    // is replaced by the working stroke. Example: ABC-xxx with stroke 200 becomes
                    // ABC-200; a code holding both keeps its "%%".
                    if (motorTypeCode.Contains("xxx"))
                    {
                        motorTypeCode = motorTypeCode.Replace("xxx", configurationPanel1.Configuration.Axis.WorkingStroke.Value.ToString());
                    }
                    else if (motorTypeCode.Contains("%%"))
                    {
                        motorTypeCode = motorTypeCode.Replace("%%", configurationPanel1.Configuration.Axis.WorkingStroke.Value.ToString());
                    }
                    Params.CmmpAs.Configuration.Motor.Description.Value = motorTypeCode;
                }
            }
            else
            {
                // With no motor, every motor Param is reset to -1 or false and the description
                // shows the select prompt.
                Params.CmmpAs.Configuration.Motor.Id.Value = -1;
                Params.CmmpAs.Configuration.Motor.CacosId.Value = -1;
                Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value = false;
                Params.CmmpAs.Configuration.Motor.EncoderID.Value = -1;
                Params.CmmpAs.Configuration.Motor.IsCalibrateEncoderSupported.Value = false;
                Params.CmmpAs.Configuration.Motor.IsSimulationSupported.Value = false;
                Params.CmmpAs.Configuration.Motor.IsStoreEncoderSupported.Value = false;
                Params.CmmpAs.Configuration.Motor.Description.Value = Translations.ConfigurationTypeSelect.TranslatedMsg;
            }

            // A missing gear is stored as Id 0, an empty name and a 1/1 factor; GetChangingItems
            // treats Id 0 as no gear.
            Gear motorGear = configurationPanel1.Configuration.MotorGear;
            if (motorGear != null)
            {
                Params.CmmpAs.Configuration.Motor.Gear.Id.Value = motorGear.Id;
                Params.CmmpAs.Configuration.Motor.Gear.Name.Value = motorGear.Name;
                Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.Value = motorGear.Factor.Numerator;
                Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.Value = motorGear.Factor.Denominator;
            }
            else
            {
                Params.CmmpAs.Configuration.Motor.Gear.Id.Value = 0;
                Params.CmmpAs.Configuration.Motor.Gear.Name.Value = "";
                Params.CmmpAs.Configuration.Motor.Gear.Factor.Numerator.Value = 1;
                Params.CmmpAs.Configuration.Motor.Gear.Factor.Denominator.Value = 1;
            }

            // The axis options are read alongside the axis and used only inside the axis branch.
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis axis = configurationPanel1.Configuration.Axis;
            AxisOptions axisOptions = configurationPanel1.Configuration.AxisOptions;
            if (axis != null)
            {
                Params.CmmpAs.Configuration.Axis.Id.Value = axis.Id;
                if (axis.SapCacosId.HasValue)
                    Params.CmmpAs.Configuration.Axis.CacosId.Value = axis.SapCacosId.Value;
                else
                    Params.CmmpAs.Configuration.Axis.CacosId.Value = -1;

                // WorkingStroke.Value is read directly from the nullable, so a chosen axis is
                // expected to carry a working stroke.
                Params.CmmpAs.Configuration.Axis.WorkingStroke.Value = axis.WorkingStroke.Value;
                Params.CmmpAs.Configuration.Axis.IsUnlimited.Value = axis.Unlimited;

                // In the IN system the database feed constant is multiplied by 25.4 before
                // storing, the inverse of the division in LoadConfiguration; a missing feed
                // constant stores 1.
                if (axis.FeedConstant.HasValue)
                {
                    double feedConstant = axis.FeedConstant.Value;
                    if (configurationPanel1.Configuration.LinearMeasurementSystem == Configuration.LinearMeasurementSystems.IN)
                        feedConstant *= 25.4;

                    Params.CmmpAs.Configuration.FeedConstant.Ratio.Value = feedConstant;
                }
                else
                    Params.CmmpAs.Configuration.FeedConstant.Ratio.Value = 1;

                // Linear, user defined and simulation support flags are copied; a missing
                // simulation value stores false.
                Params.CmmpAs.Configuration.Axis.IsLinear.Value = axis.Linear;
                Params.CmmpAs.Configuration.Axis.IsUserDefined.Value = axis.IsUserDefinedAxis;

                if (axis.SimulationSupported.HasValue)
                    Params.CmmpAs.Configuration.Axis.IsSimulationSupported.Value = axis.SimulationSupported.Value;
                else
                    Params.CmmpAs.Configuration.Axis.IsSimulationSupported.Value = false;

                // The external gear and the parallel mount are each stored as present with their
                // fraction, or as absent with a 1/1 factor.
                if (axisOptions.ExternalGear != null)
                {
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value = true;
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.Value = axisOptions.ExternalGear.Numerator;
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.Value = axisOptions.ExternalGear.Denominator;
                }
                else
                {
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value = false;
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.Value = 1;
                    Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.Value = 1;
                }

                if (axisOptions.ParallelMount != null)
                {
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value = true;
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Numerator.Value = axisOptions.ParallelMount.Numerator;
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Denominator.Value = axisOptions.ParallelMount.Denominator;
                }
                else
                {
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value = false;
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Numerator.Value = 1;
                    Params.CmmpAs.Configuration.Axis.ParallelMount.Factor.Denominator.Value = 1;
                }
                // UpdateAxisDescription is sent only when an axis is chosen; the no-axis branch
                // writes the description directly.
                ServiceProvider.SendCommand(Commands.UpdateAxisDescription, null);
            }
            else
            {
                // With no axis, every axis Param gets a neutral value and the feed constant ratio
                // is set to 1.
                Params.CmmpAs.Configuration.Axis.Id.Value = -1;
                Params.CmmpAs.Configuration.Axis.CacosId.Value = -1;
                Params.CmmpAs.Configuration.Axis.WorkingStroke.Value = 0;
                Params.CmmpAs.Configuration.Axis.IsUnlimited.Value = false;
                Params.CmmpAs.Configuration.FeedConstant.Ratio.Value = 1;
                Params.CmmpAs.Configuration.Axis.IsLinear.Value = false;
                Params.CmmpAs.Configuration.Axis.IsUserDefined.Value = false;
                Params.CmmpAs.Configuration.Axis.IsSimulationSupported.Value = false;
                Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value = false;
                Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Numerator.Value = 1;
                Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Denominator.Value = 1;
                Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value = false;
                Params.CmmpAs.Configuration.Axis.Description.Value = Translations.ConfigurationTypeSelect.TranslatedMsg;
            }

            // The user defined motor is saved only for a non-virgin configuration whose motor is
            // user defined. Otherwise, when the runtime IsUserDefined flag is true, its Params are
            // reset; when neither holds, they are left untouched.
            if (!configurationPanel1.Configuration.Virgin && configurationPanel1.Configuration.Motor.IsUserDefinedMotor)
                SaveUserDefinedMotor();
            else if (Params.Runtime.Plugin.Configuration.Motor.IsUserDefined.Value)
                ResetUserDefinedMotor();
        }

        /// <summary>
        /// Loads the configuration for the user defined motor 
        /// </summary>
        private void LoadUserDefinedMotor()
        {
            // Every user defined motor Param is copied into the control, translating stored enums
            // to the control's enums.
            configurationPanel1.Configuration.UserDefinedMotor.MotorName = Params.CmmpAs.Configuration.UserDefinedMotor.MotorName.Value;

            // Motor data
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.MaximumTorque = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.NominalVoltage = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.NominalVoltage.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.MaximumCurrent = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumCurrent.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.RatedCurrent = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RatedCurrent.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.VelocityLimit = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.VelocityLimit.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.TorqueConstant = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.MotorResistance = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorResistance.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.MotorInductance = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorInductance.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MotorData.PolePairs = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.PolePairs.Value;

            // Measuring system
            switch (Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value)
            {
                // The encoder enums are not paired by name: stored Resolver becomes Analogue and
                // stored Analogue becomes SinCos. SaveUserDefinedMotor and UserDefinedMotorDiffers
                // use the same pairs in reverse, so all three must change together.
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.Analogue;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Digital:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.Digital;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Analogue:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.SinCos;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat21:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.SerialEnDat21;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat22:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.SerialEnDat22;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialHiperface:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType = MeasuringSystem.EncoderTypes.SerialHiperface;
                    break;
            }
            // A stored value without a case leaves the control's current value untouched; the same
            // holds for every switch in this method.
            switch (Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply.Value)
            {
                case CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry5V:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply = MeasuringSystem.PowerSupplies.P5V;
                    break;
                case CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry12V:
                    configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply = MeasuringSystem.PowerSupplies.P12V;
                    break;
            }
            // Line count and the track options are copied for every encoder type, even those that
            // do not use them.
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.LineCount = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.LineCount.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track.Value;
            configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track = Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track.Value;

            // Temperature monitoring
            switch (Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.Value)
            {
                // Temperature types map Inactive to NotActive, Digital to Switch and Analogue to
                // Thermistor.
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Inactive:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Sensor = TemperatureMonitoring.Sensors.NotActive;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Digital:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Sensor = TemperatureMonitoring.Sensors.Switch;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Analogue:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Sensor = TemperatureMonitoring.Sensors.Thermistor;
                    break;
            }
            switch (Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.DigitalSensorType.Value)
            {
                // Open maps to OpenConductOver and Closed to ClosedConductOver.
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Open:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SwitchType = TemperatureMonitoring.SwitchTypes.OpenConductOver;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Closed:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SwitchType = TemperatureMonitoring.SwitchTypes.ClosedConductOver;
                    break;
            }
            switch (Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value)
            {
                // Analogue sensor types map one to one; the control's names differ only by an
                // underscore.
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81822xx:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType = TemperatureMonitoring.AnalogueSensorTypes.KTY81_822xx;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81821xx:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType = TemperatureMonitoring.AnalogueSensorTypes.KTY81_821xx;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY831xx:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType = TemperatureMonitoring.AnalogueSensorTypes.KTY83_1xx;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY841xx:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType = TemperatureMonitoring.AnalogueSensorTypes.KTY84_1xx;
                    break;
                case CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.UserDefined:
                    configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType = TemperatureMonitoring.AnalogueSensorTypes.UserDefined;
                    break;
            }
            // Thresholds and monitoring flags are copied regardless of the sensor type.
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25 = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25.Value;
            configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100 = Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100.Value;
        }

        /// <summary>
        /// Saves the configuration for the user defined motor 
        /// </summary>
        private void SaveUserDefinedMotor()
        {
            // Motor data
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorName.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorName;
            // The control's motor data is written back to Params field by field, the reverse of
            // LoadUserDefinedMotor.
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.MaximumTorque;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.NominalVoltage.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.NominalVoltage;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumCurrent.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.MaximumCurrent;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RatedCurrent.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.RatedCurrent;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.VelocityLimit.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.VelocityLimit;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.TorqueConstant;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorResistance.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.MotorResistance;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorInductance.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.MotorInductance;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.PolePairs.Value = configurationPanel1.Configuration.UserDefinedMotor.MotorData.PolePairs;

            // Measuring system
            switch (configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType)
            {
                // The encoder mapping is the reverse of LoadUserDefinedMotor: Analogue stores
                // Resolver and SinCos stores Analogue.
                case MeasuringSystem.EncoderTypes.Analogue:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver;
                    break;
                case MeasuringSystem.EncoderTypes.Digital:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Digital;
                    break;
                case MeasuringSystem.EncoderTypes.SinCos:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Analogue;
                    break;
                case MeasuringSystem.EncoderTypes.SerialEnDat21:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat21;
                    break;
                case MeasuringSystem.EncoderTypes.SerialEnDat22:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat22;
                    break;
                case MeasuringSystem.EncoderTypes.SerialHiperface:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialHiperface;
                    break;
            }
            // A control value without a case leaves the stored Param unchanged.
            switch (configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply)
            {
                case MeasuringSystem.PowerSupplies.P5V:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply.Value = CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry5V;
                    break;
                case MeasuringSystem.PowerSupplies.P12V:
                    Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply.Value = CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry12V;
                    break;
            }
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.LineCount.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.LineCount;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track.Value = configurationPanel1.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track;

            // Temperature monitoring
            switch (configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Sensor)
            {
                // Sensors map back as NotActive to Inactive, Switch to Digital and Thermistor to
                // Analogue.
                case TemperatureMonitoring.Sensors.NotActive:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Inactive;
                    break;
                case TemperatureMonitoring.Sensors.Switch:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Digital;
                    break;
                case TemperatureMonitoring.Sensors.Thermistor:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Analogue;
                    break;
            }
            switch (configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SwitchType)
            {
                case TemperatureMonitoring.SwitchTypes.OpenConductOver:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.DigitalSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Open;
                    break;
                case TemperatureMonitoring.SwitchTypes.ClosedConductOver:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.DigitalSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Closed;
                    break;
            }
            switch (configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.SensorType)
            {
                // The analogue sensor types map back one to one.
                case TemperatureMonitoring.AnalogueSensorTypes.KTY81_822xx:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81822xx;
                    break;
                case TemperatureMonitoring.AnalogueSensorTypes.KTY81_821xx:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81821xx;
                    break;
                case TemperatureMonitoring.AnalogueSensorTypes.KTY83_1xx:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY831xx;
                    break;
                case TemperatureMonitoring.AnalogueSensorTypes.KTY84_1xx:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY841xx;
                    break;
                case TemperatureMonitoring.AnalogueSensorTypes.UserDefined:
                    Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.UserDefined;
                    break;
            }
            // All temperature thresholds are written whatever sensor type is selected.
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25;
            // After the last value is written, the defaults manager's UpdateUserDefinedMotorData
            // runs on the complete set.
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100;

            ((CmmpAsDefaultsManager)((CmmpAsDataManager)ServiceProvider).Plugin.DefaultsManager).UpdateUserDefinedMotorData();
        }

        /// <summary>
        /// Resets the configuration values of the user defined motor to their defaults.
        /// </summary>
        private void ResetUserDefinedMotor()
        {
            // The name, motor data and measuring system are set to fixed defaults: empty name,
            // zeros, Resolver, 5V and no tracks.
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorName.Value = "";

            // Motor data
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.NominalVoltage.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumCurrent.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RatedCurrent.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.VelocityLimit.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorResistance.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorInductance.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value = 0.0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.PolePairs.Value = 0;

            // Measuring system
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value = CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.PowerSupply.Value = CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry5V;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.LineCount.Value = 0;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithABTrack.Value = false;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithIndexTrack.Value = false;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.Yaskawa.Value = false;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithReferencePulse.Value = false;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ0Track.Value = false;
            Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.WithZ1Track.Value = false;

            // Temperature monitoring
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Type.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Inactive;
            // The stored analogue and digital sensor types get their first values, KTY81822xx and
            // Open.
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.AnalogueSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81822xx;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.DigitalSensorType.Value = CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Open;
            // The temperature thresholds and monitoring flags are copied from the control's
            // configuration rather than set to fixed values.
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.OvertemperatureMotor;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarningActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.MotorTemperatureWarning;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoringActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.ShortCircuitMonitoring;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoringActive;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.WireBreakMonitoring;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance25;
            Params.CmmpAs.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100.Value = configurationPanel1.Configuration.UserDefinedMotor.TemperatureMonitoring.Resistance100;
        }

        /// <summary>
        /// Updates the user defined motor data via command.
        /// </summary>
        private void UpdateUserDefinedMotorData()
        {
            // Motor values are reloaded from Params first, so ShowSummary is built from the new
            // values.
            LoadUserDefinedMotor();
            configurationPanel1.ShowSummary();
        }

        /// <summary>
        /// Converts the following values of the user defined motor to the selected unit of measurement:
        /// - maximum torque
        /// - torque constant
        /// - rotor moment of inertia
        /// </summary>
        private void RecalculateUserDefinedMotorValues()
        {
            double factorTorque;
            double factorJ;

            // Index 1 selects one factor pair and any other index the other. Example: with index
            // 1, a maximum torque of 10 becomes 7.37562 and an inertia of 2 becomes 0.683432.
            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UserDefinedMotorIndexLinear.Value)
            {
                case 1:
                    factorTorque = 0.737562;
                    factorJ = 0.341716;
                    break;
                default:
                    // The default factors are the reciprocals of the index 1 factors to six
                    // digits, 0.737562 × 1.355817 ≈ 1 and 0.341716 × 2.926407 ≈ 1, so switching to
                    // index 1 and back restores a value apart from rounding.
                    factorTorque = 1.355817;
                    factorJ = 2.926407;
                    break;
            }

            // Each call multiplies the stored value in place, so it must run exactly once per
            // index change; calling it twice scales twice. Currents, voltage and the other values
            // are left unchanged.
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value * factorTorque;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value * factorTorque;
            Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value * factorJ;
        }

        /// <summary>
        /// Determines whether the new and current motor differs.
        /// </summary>
        /// <param name="newMotor">The new motor.</param>
        /// <returns>True if differs; false if not.</returns>
        private bool UserDefinedMotorDiffers(UserDefinedMotor newMotor)
        {
            // Fields are compared one by one and the method returns true at the first difference,
            // so the order of checks changes only how early it returns.
            CMMPASVarsT.IUserDefinedMotorTypeT currentMotor = Params.CmmpAs.Configuration.UserDefinedMotor;

            // Motor data
            if (newMotor.MotorData.MaximumTorque != currentMotor.MotorData.MaximumTorque.Value)
            {
                return true;
            }
            // The motor data values are compared exactly, with no tolerance, so any floating point
            // difference counts as a change.
            if (newMotor.MotorData.NominalVoltage != currentMotor.MotorData.NominalVoltage.Value)
            {
                return true;
            }
            if (newMotor.MotorData.MaximumCurrent != currentMotor.MotorData.MaximumCurrent.Value)
            {
                return true;
            }
            if (newMotor.MotorData.RatedCurrent != currentMotor.MotorData.RatedCurrent.Value)
            {
                return true;
            }
            if (newMotor.MotorData.VelocityLimit != currentMotor.MotorData.VelocityLimit.Value)
            {
                return true;
            }
            if (newMotor.MotorData.TorqueConstant != currentMotor.MotorData.TorqueConstant.Value)
            {
                return true;
            }
            if (newMotor.MotorData.MotorResistance != currentMotor.MotorData.MotorResistance.Value)
            {
                return true;
            }
            if (newMotor.MotorData.MotorInductance != currentMotor.MotorData.MotorInductance.Value)
            {
                return true;
            }
            if (newMotor.MotorData.RotorMomentOfInertia != currentMotor.MotorData.RotorMomentOfInertia.Value)
            {
                return true;
            }
            if (newMotor.MotorData.PolePairs != currentMotor.MotorData.PolePairs.Value)
            {
                return true;
            }

            // Measuring system
            switch (newMotor.MeasuringSystem.EncoderType)
            {
                // Encoder types are compared through the same pairing as LoadUserDefinedMotor:
                // Analogue against stored Resolver, SinCos against stored Analogue.
                case MeasuringSystem.EncoderTypes.Analogue:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver)
                    {
                        return true;
                    }
                    break;
                case MeasuringSystem.EncoderTypes.Digital:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Digital)
                    {
                        return true;
                    }
                    break;
                case MeasuringSystem.EncoderTypes.SinCos:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Analogue)
                    {
                        return true;
                    }
                    break;
                case MeasuringSystem.EncoderTypes.SerialEnDat21:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat21)
                    {
                        return true;
                    }
                    break;
                case MeasuringSystem.EncoderTypes.SerialEnDat22:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialEnDat22)
                    {
                        return true;
                    }
                    break;
                case MeasuringSystem.EncoderTypes.SerialHiperface:
                    if (currentMotor.MeasuringSystem.EncoderType.Value != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.SerialHiperface)
                    {
                        return true;
                    }
                    break;
            }
            // Power supply is compared for every encoder except the control's Analogue type;
            // example: with Analogue selected, a 5V against 12V difference is ignored.
            if (newMotor.MeasuringSystem.EncoderType != MeasuringSystem.EncoderTypes.Analogue)
            {
                switch (newMotor.MeasuringSystem.PowerSupply)
                {
                    case MeasuringSystem.PowerSupplies.P5V:
                        if (currentMotor.MeasuringSystem.PowerSupply.Value != CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry5V)
                        {
                            return true;
                        }
                        break;
                    case MeasuringSystem.PowerSupplies.P12V:
                        if (currentMotor.MeasuringSystem.PowerSupply.Value != CMMPASVarsT.UserDefinedMotorEncoderPowerSuppliesEnum.Entry12V)
                        {
                            return true;
                        }
                        break;
                }
            }
            // Line count is compared only for Digital and SinCos encoders.
            if ((newMotor.MeasuringSystem.EncoderType == MeasuringSystem.EncoderTypes.Digital) || (newMotor.MeasuringSystem.EncoderType == MeasuringSystem.EncoderTypes.SinCos))
            {
                if (newMotor.MeasuringSystem.LineCount != currentMotor.MeasuringSystem.LineCount.Value)
                {
                    return true;
                }
            }
            // Digital encoders compare the AB, index and Yaskawa options; SinCos and serial
            // encoders compare reference pulse, Z0 and Z1 instead; the control's Analogue type
            // compares neither group.
            if (newMotor.MeasuringSystem.EncoderType == MeasuringSystem.EncoderTypes.Digital)
            {
                if (newMotor.MeasuringSystem.WithABTrack != currentMotor.MeasuringSystem.WithABTrack.Value)
                {
                    return true;
                }
                if (newMotor.MeasuringSystem.WithIndexTrack != currentMotor.MeasuringSystem.WithIndexTrack.Value)
                {
                    return true;
                }
                if (newMotor.MeasuringSystem.Yaskawa != currentMotor.MeasuringSystem.Yaskawa.Value)
                {
                    return true;
                }
            }
            else if (newMotor.MeasuringSystem.EncoderType != MeasuringSystem.EncoderTypes.Analogue)
            {
                if (newMotor.MeasuringSystem.WithReferencePulse != currentMotor.MeasuringSystem.WithReferencePulse.Value)
                {
                    return true;
                }
                if (newMotor.MeasuringSystem.WithZ0Track != currentMotor.MeasuringSystem.WithZ0Track.Value)
                {
                    return true;
                }
                if (newMotor.MeasuringSystem.WithZ1Track != currentMotor.MeasuringSystem.WithZ1Track.Value)
                {
                    return true;
                }
            }

            // Temperature monitoring
            switch (newMotor.TemperatureMonitoring.Sensor)
            {
                // The sensor type is compared through the same pairing used for loading and
                // saving.
                case TemperatureMonitoring.Sensors.NotActive:
                    if (currentMotor.TemperatureMonitoring.Type.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Inactive)
                    {
                        return true;
                    }
                    break;
                case TemperatureMonitoring.Sensors.Switch:
                    if (currentMotor.TemperatureMonitoring.Type.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Digital)
                    {
                        return true;
                    }
                    break;
                case TemperatureMonitoring.Sensors.Thermistor:
                    if (currentMotor.TemperatureMonitoring.Type.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringTypesEnum.Analogue)
                    {
                        return true;
                    }
                    break;
            }
            // Switch sensors compare only the switch type, so the thresholds below are checked
            // only for a thermistor.
            if (newMotor.TemperatureMonitoring.Sensor == TemperatureMonitoring.Sensors.Switch)
            {
                switch (newMotor.TemperatureMonitoring.SwitchType)
                {
                    case TemperatureMonitoring.SwitchTypes.OpenConductOver:
                        if (currentMotor.TemperatureMonitoring.DigitalSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Open)
                        {
                            return true;
                        }
                        break;
                    case TemperatureMonitoring.SwitchTypes.ClosedConductOver:
                        if (currentMotor.TemperatureMonitoring.DigitalSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringDigitalSensorTypesEnum.Closed)
                        {
                            return true;
                        }
                        break;
                }
            }
            else if (newMotor.TemperatureMonitoring.Sensor == TemperatureMonitoring.Sensors.Thermistor)
            {
                // Thermistor sensors compare the sensor type and then the thresholds and
                // monitoring values.
                switch (newMotor.TemperatureMonitoring.SensorType)
                {
                    case TemperatureMonitoring.AnalogueSensorTypes.KTY81_822xx:
                        if (currentMotor.TemperatureMonitoring.AnalogueSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81822xx)
                        {
                            return true;
                        }
                        break;
                    case TemperatureMonitoring.AnalogueSensorTypes.KTY81_821xx:
                        if (currentMotor.TemperatureMonitoring.AnalogueSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY81821xx)
                        {
                            return true;
                        }
                        break;
                    case TemperatureMonitoring.AnalogueSensorTypes.KTY83_1xx:
                        if (currentMotor.TemperatureMonitoring.AnalogueSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY831xx)
                        {
                            return true;
                        }
                        break;
                    case TemperatureMonitoring.AnalogueSensorTypes.KTY84_1xx:
                        if (currentMotor.TemperatureMonitoring.AnalogueSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.KTY841xx)
                        {
                            return true;
                        }
                        break;
                    case TemperatureMonitoring.AnalogueSensorTypes.UserDefined:
                        if (currentMotor.TemperatureMonitoring.AnalogueSensorType.Value != CMMPASVarsT.UserDefinedMotorTemperatureMonitoringAnalogueSensorTypesEnum.UserDefined)
                        {
                            return true;
                        }
                        break;
                }

                if (newMotor.TemperatureMonitoring.OvertemperatureMotor != currentMotor.TemperatureMonitoring.OvertemperatureMotor.Value)
                {
                    return true;
                }
                if (newMotor.TemperatureMonitoring.MotorTemperatureWarningActive != currentMotor.TemperatureMonitoring.MotorTemperatureWarningActive.Value)
                {
                    return true;
                }
                // Each monitoring value is compared only while its Active flag is set; the flag
                // itself is compared just before, so toggling it counts as a change.
                if (newMotor.TemperatureMonitoring.MotorTemperatureWarningActive)
                {
                    if (newMotor.TemperatureMonitoring.MotorTemperatureWarning != currentMotor.TemperatureMonitoring.MotorTemperatureWarning.Value)
                    {
                        return true;
                    }
                }
                if (newMotor.TemperatureMonitoring.ShortCircuitMonitoringActive != currentMotor.TemperatureMonitoring.ShortCircuitMonitoringActive.Value)
                {
                    return true;
                }
                if (newMotor.TemperatureMonitoring.ShortCircuitMonitoringActive)
                {
                    if (newMotor.TemperatureMonitoring.ShortCircuitMonitoring != currentMotor.TemperatureMonitoring.ShortCircuitMonitoring.Value)
                    {
                        return true;
                    }
                }
                if (newMotor.TemperatureMonitoring.WireBreakMonitoringActive != currentMotor.TemperatureMonitoring.WireBreakMonitoringActive.Value)
                {
                    return true;
                }
                if (newMotor.TemperatureMonitoring.WireBreakMonitoringActive)
                {
                    if (newMotor.TemperatureMonitoring.WireBreakMonitoring != currentMotor.TemperatureMonitoring.WireBreakMonitoring.Value)
                    {
                        return true;
                    }
                }
                // Resistance25 and Resistance100 are compared regardless of the Active flags.
                if (newMotor.TemperatureMonitoring.Resistance25 != currentMotor.TemperatureMonitoring.Resistance25.Value)
                {
                    return true;
                }
                if (newMotor.TemperatureMonitoring.Resistance100 != currentMotor.TemperatureMonitoring.Resistance100.Value)
                {
                    return true;
                }
            }

            // Reaching the end means no compared field differs; fields skipped for the selected
            // encoder or sensor may still differ without counting.
            return false;
        }
        #endregion
    }
}
