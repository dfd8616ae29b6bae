/*
 * A Windows Forms parameter page that hosts a configuration panel, fills it from the stored drive
 * configuration parameters and decides what happens when the user changes that configuration.
 * InitSP gives the panel its repository factory and first wizard step, subscribes to status and
 * measurement-unit changes, and registers three command handlers. It then pushes the unit systems
 * and loads the stored configuration. CleanupSP removes those subscriptions and registrations
 * before the base cleanup runs. Before a change, the page compares the proposed configuration with
 * the stored parameters and may prompt, set reset flags or cancel. After a change, it sends
 * "ApplyConfigurationChanges" with the panel's configuration.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls;

#endregion  Using directives
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages
{
    /// <summary>
    /// Parameter page for the drive configuration.
    /// </summary>
    public class ConfigurationPage : CmmoBaseMainPage
    {
        #region Fields

        /// <summary>
        /// Hosted panel that shows and edits the configuration; it is created in
        /// InitializeComponent, where its ConfigurationChanging and ConfigurationChanged events are
        /// wired to this page's handlers.
        /// </summary>
        private ConfigurationPanel configurationPanel;

        /// <summary>
        /// Designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion  Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPage"/> class.
        /// </summary>
        public ConfigurationPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            DependsOnConfiguration = false;
            ConfigurationInfoPanelVisible = false;

            this.configurationPanel.CustomSummaryPanelType = typeof(ControllerSummaryPanel);
            // Both help files are set after InitializeComponent, which assigns null to the page
            // and "ConfigurationPanel" to the panel, so these lines must stay below that call or
            // the designer values would win.
            this.HelpInfo.HelpFile = "Configuration";
            this.configurationPanel.HelpInfo.HelpFile = "Configuration";
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        /// <value>The communication adapter.</value>
        public override CommunicationAdapter CommunicationAdapter
        {
            // A new adapter is built on every read, so the sync direction always reflects the
            // current DeviceNameValid value.
            get
            {
                // The direction defaults to Write and becomes Read only when the runtime
                // DeviceNameValid flag is false.
                SyncAction syncAction = SyncAction.Write;
                if (!this.Params.CmmoBase.Runtime.Configuration.DeviceNameValid.Value)
                {
                    syncAction = SyncAction.Read;
                }

                // A single synchronized variable, keyed by the full name of the device instance
                // name parameter and given an empty string as its second argument, uses the chosen
                // direction.
                SynchronizedVariable sharedVar = new SynchronizedVariable(
                    this.Params.System.DeviceInstanceName.FullName,
                    string.Empty,
                    syncAction);

                // One synchronisation unit, identified by the plugin name translation ID, wraps
                // that single variable.
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>
                {
                       new SynchronisationUnit(
                        this.Translations.PluginName.ID, 
                        new[] { sharedVar })
                };

                // The adapter is identified by this page's translation ID and names
                // "ReadDeviceName" and "WriteDeviceName" as its read and write commands.
                return new CommunicationAdapter(
                    this.Translations.ParameterPageConfiguration.ID, 
                    new[] { "ReadDeviceName" }, 
                    new[] { "WriteDeviceName" }, 
                    syncUnits.ToArray());
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the page content is valid or not.
        /// </summary>
        /// <returns>
        /// True if the page content is valid, else false.
        /// </returns>
        public override bool IsValid()
        {
            // Validity comes only from the Valid flag of the stored configuration variable; the
            // panel's current content is not consulted.
            return this.Params.CmmoBase.Data.Configuration.GetVar().Valid;
        }        

        /// <summary>
        /// Determines whether copying is possible or not.
        /// </summary>
        /// <returns>
        /// True, if copying is possible, else false.
        /// </returns>
        public override bool IsCopyPossible()
        {
            // Copying is refused regardless of page state.
            return false;
        }

        /// <summary>
        /// Determines whether pasting is possible or not.
        /// </summary>
        /// <param name="pastedVariables">The pasted variables.</param>
        /// <returns>
        /// True, if pasting is possible, else false.
        /// </returns>
        public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            // Pasting is refused whatever variables are offered.
            return false;
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        public void LoadConfiguration()
        {
            // Reads every stored configuration parameter and hands them to the panel in one Load
            // call; InitSP, both measurement-system handlers and the "UpdateConfigurationPage"
            // command all reload the panel this way.
            int controllerId = Params.CmmoBase.Data.Configuration.Controller.TypeID.Value;

            // The load voltage falls back to 0 when the repository has no controller with this ID
            // or when that controller's LoadVoltage is null.
            double loadVoltage = 0;
            Controller controller = this.RepositoryFactory.GetControllerRepository().GetControllerById(controllerId);
            if (controller != null)
            {
                loadVoltage = controller.LoadVoltage ?? 0;
            }

            int motorId = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
            int gearId = Params.CmmoBase.Data.Configuration.Motor.GearID.Value;
            // The motor gear ratio is rebuilt from its stored numerator and denominator.
            Fraction gearRatio = new Fraction(Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);
            int axisId = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;
            // Math.Round with 0 digits rounds midpoints to even, so a stored stroke of 150.5 is
            // passed as 150 and 151.5 as 152.
            double stroke = Math.Round(Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value, 0);
            bool unlimited = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;
            double feed = Params.CmmoBase.Data.Configuration.Axis.Feed.Value;
            // The external gear ratio is passed only when the ExternalGear flag is set; otherwise
            // null goes to the panel even if ratio values are stored.
            Fraction externalGearRatio = null;
            if (Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value)
            {
                externalGearRatio = new Fraction(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);
            }

            int mountingKitId = Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value;

            // The remaining arguments are fixed (default AxisSetup, false and two nulls), so the
            // panel receives no values for those from this page.
            this.configurationPanel.Configuration.Load(controllerId, loadVoltage, motorId, gearId, gearRatio,
                axisId, stroke, unlimited, feed, externalGearRatio, default(AxisSetup), false, null, mountingKitId, null);
        }
        #endregion Methods

        #region Inherited Methods

        /// <summary>
        /// Init SP
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The panel shares the page's repository factory, and its wizard starts at the
            // controller configuration step titled by the given translation ID.
            this.configurationPanel.RepositoryFactory = this.RepositoryFactory;
            this.configurationPanel.InitialWizardStep = new ControllerConfigurationStep(this.Translations.DialogConfigurationWizardControllerConfigurationTitle.ID);
            this.configurationPanel.WizardOptions.ShowClosedLoopWarningForUserDefinedAxes = true;

            // Each subscription here has a matching removal in CleanupSP. A new one needs the same
            // pairing, because an event source keeps a reference to its handlers, and the handler
            // would keep firing after cleanup.
            this.Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += this.Linear_ValueChanged;
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged += this.Rotative_ValueChanged;
            // Other code reaches this page through these commands: reload the panel, open the
            // wizard, or ask which items a given configuration would change.
            this.ServiceProvider.RegCommandHandler("UpdateConfigurationPage", this.UpdateConfigurationPage);
            this.ServiceProvider.RegCommandHandler("ShowConfigurationWizard", this.ShowConfigurationWizard);
            this.ServiceProvider.RegCommandHandler("GetChangingItems", this.GetChangingItems);

            // Editability is set first, then both unit systems, so the panel already has the
            // current units when the stored values are loaded.
            this.UpdateControls();
            this.UpdateLinearMeasurementSystem();
            this.UpdateRotativeMeasurementSystem();
            this.LoadConfiguration();
        }

        /// <summary>
        /// Cleanup SP
        /// </summary>
        protected override void CleanupSP()
        {
            // Mirrors InitSP in reverse: handlers and commands are removed first, and
            // base.CleanupSP runs last.
            this.Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= this.Linear_ValueChanged;
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged -= this.Rotative_ValueChanged;
            this.ServiceProvider.UnregCommandHandler("UpdateConfigurationPage", this.UpdateConfigurationPage);
            this.ServiceProvider.UnregCommandHandler("ShowConfigurationWizard", this.ShowConfigurationWizard);
            this.ServiceProvider.UnregCommandHandler("GetChangingItems", this.GetChangingItems);

            base.CleanupSP();
        }
        #endregion Inherited Methods

        #region Event Handlers

        /// <summary>
        /// Handles the ConfigurationChanged event of the configurationPanel control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConfigurationPanel_ConfigurationChanged(object sender, EventArgs e)
        {
            // The wait cursor is shown while the command is sent with the panel's configuration as
            // its parameter, and the previous cursor is put back afterwards.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.ServiceProvider.SendCommand("ApplyConfigurationChanges", new CommandEventArgs(this.configurationPanel.Configuration));
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Handles the ConfigurationChanging event of the configurationPanel control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.ConfigurationChangingEventArgs"/> instance containing the event data.</param>
        private void ConfigurationPanel_ConfigurationChanging(object sender, Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.ConfigurationChangingEventArgs e)
        {
            // Runs before the panel accepts a new configuration. It either sets e.Cancel or writes
            // the reset decision into UserWantsToReset and UserWantsToDeletePositionTable. When
            // AskUser is true there are three cases: the current panel configuration is virgin,
            // the new one is virgin, or the items that differ are listed for the user.
            if (this.Params.CmmoBase.Plugin.Configuration.AskUser.Value)
            {
                // When the configuration being replaced is virgin, a full reset and table deletion
                // are requested without a prompt, and AskUser is cleared.
                if (this.configurationPanel.Configuration.Virgin)
                {
                    // Reset because of "New" button
                    this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
                    this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
                    this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                }
                else
                {
                    // Moving to a virgin configuration triggers a Yes/No warning; Yes requests a
                    // full reset and clears AskUser.
                    if (e.NewConfiguration.Virgin)
                    {
                        // reset because of "Virgin" state of the new configuration
                        DialogResult dialogResult = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this,
                            this.ServiceProvider,
                            this.Translations.ParameterPageConfigurationResetAllDataWarning.ID,
                            this.Translations.ParameterPageConfigurationResetAllDataWarningCaption.ID,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);

                        if (dialogResult == DialogResult.Yes)
                        {
                            // Reset because of "Virgin" state of the new configuration
                            this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
                            this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
                            this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                        }
                        else
                        {
                            // Cancelling leaves the AskUser and reset flags as they were.
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // This call may already write NewRecordTableCount when the bus protocol
                        // crosses the "DIO" boundary, before the user answers. If the list is
                        // empty, no dialog appears and the reset flags keep their previous values.
                        List<ChangingItems> changingItems = this.GetChangingItems(e.NewConfiguration);
                        if (changingItems.Count > 0)
                        {
                            AskUserMatrix askUserMatrix = new AskUserMatrix(this.ServiceProvider);
                            // The matrix turns the changing items into the translation keys of the
                            // data that would be reset, and the dialog lists those keys.
                            AskUserDialogResult result = AskUserDialog.ShowDialog(this, this.ServiceProvider, askUserMatrix.GetAffectedResetDataTranslationKeys(changingItems));

                            // No cancels the change. Any other answer sets UserWantsToReset only
                            // for Yes and takes table deletion from the dialog's separate choice.
                            // In this branch AskUser stays true, unlike the other reset paths.
                            if (result.ResetAction == AskUserDialogResult.ResetActions.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // Reset if user choice
                                this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = (result.ResetAction == AskUserDialogResult.ResetActions.Yes);
                                this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = result.DeletePositionTable;
                            }
                        }
                    }
                }
            }
            else
            {
                // Reset if AskUser defined false
                this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
                // AskUser is already false here, so every change requests a full reset and
                // deletion of the position table without asking.
                this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
                this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the Online control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // The online status change only triggers UpdateControls, which reads the Offline flag
            // to decide editability.
            this.UpdateControls();
        }

        /// <summary>
        /// Handles the ValueChanged event of the linear measurement system.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Linear_ValueChanged(object sender, EventArgs e)
        {
            // The unit system is updated before the reload, so the panel holds the new linear
            // system when the values arrive.
            this.UpdateLinearMeasurementSystem();
            this.LoadConfiguration();
        }

        /// <summary>
        /// Handles the ValueChanged event of the rotative measurement system.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Rotative_ValueChanged(object sender, EventArgs e)
        {
            // Same order as the linear handler, applied to the rotative system.
            this.UpdateRotativeMeasurementSystem();
            this.LoadConfiguration();
        }

        /// <summary>
        /// Updates the configuration page.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> instance containing the event data.</param>
        private void UpdateConfigurationPage(string command, CommandEventArgs e)
        {
            // The command arguments are ignored; the panel is simply reloaded from the stored
            // parameters.
            this.LoadConfiguration();
        }

        /// <summary>
        /// Shows the configuration wizard.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> instance containing the event data.</param>
        private void ShowConfigurationWizard(string s, CommandEventArgs e)
        {
            // Both arguments are ignored; the panel opens its own wizard dialog.
            this.configurationPanel.ShowConfigurationWizardDialog();
        }

        /// <summary>
        /// Gets the changing items.
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="e">The <see cref="Zallevia.EditorSDK.CommandEventArgs"/> instance containing the event data.</param>
        private void GetChangingItems(string s, CommandEventArgs e)
        {
            // The explicit cast requires e.Parameter to be a Configuration or null; any other type
            // throws InvalidCastException.
            Configuration configuration = (Configuration)e.Parameter;

            // A null parameter yields an empty list rather than an error, and the result travels
            // back to the sender through e.ReturnValue.
            List<ChangingItems> changingItems = configuration != null ? this.GetChangingItems(configuration) : new List<ChangingItems>();
            e.ReturnValue = changingItems;
        }
        #endregion Event Handlers

        #region Private Methods
        /// <summary>
        /// Compares a proposed configuration with the stored parameters, section by section, and
        /// adds at most one item per kind in a fixed order (controller, bus protocol, motor, gear,
        /// axis, stroke, feed, external gear, mounting kit). Null sections of the proposed
        /// configuration are skipped. For example, if only the motor ID differs, the result is just
        /// MotorId.
        /// </summary>
        private List<ChangingItems> GetChangingItems(Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration configuration)
        {
            List<ChangingItems> changingItems = new List<ChangingItems>();

            // controller
            if (configuration.Controller != null && configuration.Controller.Id != Params.CmmoBase.Data.Configuration.Controller.TypeID.Value)
            {
                changingItems.Add(ChangingItems.ControllerId);

                // The bus protocol check needs the old controller from the repository; if it is
                // not found, only ControllerId is reported.
                IControllerRepository controllerRepository = this.RepositoryFactory.GetControllerRepository();
                Controller oldController = controllerRepository.GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
                if (oldController != null)
                {
                    // The IdentCode is split on '-' and the fifth segment (index 4) is taken as
                    // the protocol key, so both codes need at least five segments; for
                    // "A-B-C-D-E-F" the key is "E".
                    string[] oldBusProtocol = oldController.IdentCode.Split('-');
                    string[] neweBusprotocol = configuration.Controller.IdentCode.Split('-');

                    string oldBusProtocolKey = oldBusProtocol[4];
                    string newBusProtocolKey = neweBusprotocol[4];

                    // A different key counts only if it crosses the "DIO" prefix boundary. Moving
                    // from "DIO1" to "DIO2", or between two keys that both lack the prefix, adds
                    // nothing.
                    if (!oldBusProtocolKey.Equals(newBusProtocolKey) &&
                    (this.IsBusProtolChangeToDIO(oldBusProtocolKey, newBusProtocolKey) || this.IsBusProtolChangeFromDIO(oldBusProtocolKey, newBusProtocolKey)))
                    {
                        changingItems.Add(ChangingItems.ControllerBusProtocol);

                        // Besides adding the direction item, each branch sets NewRecordTableCount
                        // as a side effect, so merely querying changes can alter that runtime
                        // value.
                        if (IsBusProtolChangeToDIO(oldBusProtocolKey, newBusProtocolKey))
                        {
                             this.Params.CmmoBase.Runtime.NewRecordTableCount.Value = 31; // Max table count for CMMO-ST in DIO
                             changingItems.Add(ChangingItems.ControllerBusProtocolToDIO);
                        }
                        else if (IsBusProtolChangeFromDIO(oldBusProtocolKey, newBusProtocolKey))
                        {
                            this.Params.CmmoBase.Runtime.NewRecordTableCount.Value = 64; // Max table count for CMMO-ST
                            changingItems.Add(ChangingItems.ControllerBusProtocolFromDIO);
                        }
                    }
                }
            }

            // motor
            if (configuration.Motor != null && configuration.Motor.Id != Params.CmmoBase.Data.Configuration.Motor.TypeID.Value)
            {
                changingItems.Add(ChangingItems.MotorId);
            }

            // motor gear
            if (configuration.MotorGear != null
                && (configuration.MotorGear.DataId != Params.CmmoBase.Data.Configuration.Motor.GearID.Value
                || configuration.MotorGear.Factor.Numerator != Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value
                || configuration.MotorGear.Factor.Denominator != Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value))
            {
                changingItems.Add(ChangingItems.MotorGear);
            }

            // axis
            if (configuration.Axis != null && configuration.Axis.Id != Params.CmmoBase.Data.Configuration.Axis.TypeID.Value)
            {
                changingItems.Add(ChangingItems.AxisId);
            }

            // working stroke
            if (configuration.Axis != null && configuration.Axis.WorkingStroke != Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value)
            {
                changingItems.Add(ChangingItems.AxisWorkingStroke);
            }

            // feed constant
            if (configuration.Axis != null && configuration.Axis.FeedConstant != Params.CmmoBase.Data.Configuration.Axis.Feed.Value)
            {
                changingItems.Add(ChangingItems.AxisFeed);
            }

            // external gear
            if (configuration.AxisOptions != null
                && ((configuration.AxisOptions.ExternalGear != null) != Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value
                || (configuration.AxisOptions.ExternalGear != null
                    && (configuration.AxisOptions.ExternalGear.Numerator != Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value
                    || configuration.AxisOptions.ExternalGear.Denominator != Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value))))
            {
                changingItems.Add(ChangingItems.AxisExternalGear);
            }

            // mounting kit
            if (configuration.MountingKit != null && configuration.MountingKit.Id != Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value)
            {
                changingItems.Add(ChangingItems.AxisMountingKit);
            }

            return changingItems;
        }

        /// <summary>
        /// Determines whether the bus protocol changes to DIO.
        /// </summary>
        /// <param name="currentBusProtocol">The current bus protocol.</param>
        /// <param name="configurationBusProtocol">The configuration bus protocol.</param>
        private bool IsBusProtolChangeToDIO(string currentBusProtocol, string configurationBusProtocol)
        {
            // True only when the old key lacks the "DIO" prefix and the new key has it; the prefix
            // test is case-sensitive.
            if (!currentBusProtocol.StartsWith("DIO") && configurationBusProtocol.StartsWith("DIO"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the bus protocol changes from DIO.
        /// </summary>
        /// <param name="currentBusProtocol">The current bus protocol.</param>
        /// <param name="configurationBusProtocol">The configuration bus protocol.</param>
        private bool IsBusProtolChangeFromDIO(string currentBusProtocol, string configurationBusProtocol)
        {
            // Mirror of the check above: true only when the old key has the prefix and the new key
            // does not.
            if ((currentBusProtocol.StartsWith("DIO")) && !configurationBusProtocol.StartsWith("DIO"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the state of the linear measurement system.
        /// </summary>
        private void UpdateLinearMeasurementSystem()
        {
            // Only SI and Imperial are mapped; any other value leaves the panel's current linear
            // setting unchanged.
            switch (this.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value)
            {
                case CMMOBaseVarsT.LinearMeasurementsEnum.SI:
                    this.configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.SI;
                    break;
                case CMMOBaseVarsT.LinearMeasurementsEnum.Imperial:
                    this.configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.Imperial;
                    break;
            }
        }

        /// <summary>
        /// Updates the state of the rotative measurement system.
        /// </summary>
        private void UpdateRotativeMeasurementSystem()
        {
            // Only the two angular values are mapped; any other value leaves the panel's rotative
            // setting as it is.
            switch (this.Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value)
            {
                case CMMOBaseVarsT.RotativeMeasurementsEnum.Angular:
                    this.configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.Angular;
                    break;
                case CMMOBaseVarsT.RotativeMeasurementsEnum.AngularInSeconds:
                    this.configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.AngularInSeconds;
                    break;
            }
        }

        /// <summary>
        /// Updates the state of the controls.
        /// </summary>
        private void UpdateControls()
        {
            // The panel is changeable exactly while the device's Offline parameter is true.
            this.configurationPanel.ConfigurationChangeable = this.Params.Drives.Device.Status.Offline.Value;
        }
        #endregion Private Methods

        #region Component Designer generated code

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created; the base dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.configurationPanel = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel();
            this.SuspendLayout();
            // 
            // configurationPanel
            // 
            this.configurationPanel.BackColor = System.Drawing.SystemColors.Control;
            this.configurationPanel.Command = null;
            this.configurationPanel.HelpInfo.Bookmark = "";
            this.configurationPanel.HelpInfo.HelpFile = "ConfigurationPanel";
            this.configurationPanel.LinkedVar = null;
            this.configurationPanel.Location = new System.Drawing.Point(3, 3);
            this.configurationPanel.MinimumSize = new System.Drawing.Size(600, 130);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(610, 130);
            this.configurationPanel.TabIndex = 0;
            this.configurationPanel.ConfigurationChanging += new System.EventHandler<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.ConfigurationChangingEventArgs>(this.ConfigurationPanel_ConfigurationChanging);
            this.configurationPanel.ConfigurationChanged += new System.EventHandler(this.ConfigurationPanel_ConfigurationChanged);
            // 
            // ConfigurationPage
            // 
            this.Controls.Add(this.configurationPanel);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ConfigurationPage";
            this.Size = new System.Drawing.Size(1500, 886);
            this.Controls.SetChildIndex(this.configurationPanel, 0);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
