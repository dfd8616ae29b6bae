#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes;

using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

using Params = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using System.Linq;

#endregion // Using Directives

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{
    /// <summary>
    /// Simple Emca Wizard for Configuration parameter page.
    /// </summary>
    /// <since>2.1.0</since>
    public partial class ConfigurationPage : CmmoBaseMainPage
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfigurationPage()
        {
            InitializeComponent();

            DependsOnConfiguration = false;
            ConfigurationInfoPanelVisible = false;

            configurationPanel.HelpInfo.HelpFile   = "Configuration";
            this          .HelpInfo.HelpFile = "Configuration";
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Returns the synchronisation definition for the communication with the drive.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The device name is normally only read from the drive. When the runtime flag says
                // the stored name is not valid, it is also written back.
                SyncAction devNameSyncAction = SyncAction.Read;

                if (!Params.CmmoBase.Runtime.Configuration.DeviceNameValid.Value)
                {
                    devNameSyncAction = SyncAction.ReadWrite;
                }

                SynchronizedVariable devNameSyncVar = new SynchronizedVariable(Params.System.DeviceInstanceName.FullName, string.Empty, devNameSyncAction);
                List<SynchronisationUnit>   syncUnits   = new List<SynchronisationUnit>
                {
                    new SynchronisationUnit(Translations.PluginName.ID, new[] { devNameSyncVar })
                };

                // This synchronisation unit will be executed when the user enters the page
                SynchronisationUnit[] readSyncUnits = syncUnits.ToArray();

                // The read and write command names passed here must match the command names used
                // for device-name synchronisation elsewhere in the tool.
                CommunicationAdapter communicationAdapter = new CommunicationAdapter(Translations.ParameterPageConfiguration.ID, new string[] { "ReadDeviceName" }, new string[] { "WriteDeviceName" }, readSyncUnits);
                return communicationAdapter;
            }
        }

        #endregion // Properties

        #region Methods
        /// <summary>
        /// Checks if all data is valid.
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            // Page validity follows only the validity of the stored configuration variable.
            // Nothing that is being edited on the panel counts toward it.
            return Params.CmmoBase.Data.Configuration.GetVar().Valid;
        }

        /// <since>2.3.0</since>
        public override bool IsCopyPossible()
        {
            // Copy and paste are always refused for this page.
            return false;
        }

        /// <since>2.3.0</since>
        public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            return false;
        }


        /// <summary>
        /// Reads the current configuration and passes them to the ConfigurationPanel<para>
        /// This method must be called during <see cref="CmmoBaseMainPage.InitSP"/> and can be called later on</para>
        /// </summary>
        /// <since>3.4.0</since>
        public void LoadConfiguration()
        {
            int     controllerId    = Params.CmmoBase.Data.Configuration.Controller.TypeID.Value;
            double  loadVoltage     = 0.0;
            // If no controller with the stored id is found, or it has no load voltage, the panel
            // is loaded with a load voltage of 0.
            Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(controllerId);

            if (controller != null)
                loadVoltage = controller.LoadVoltage ?? 0.0;

            int      motorId       = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
            int      gearId        = Params.CmmoBase.Data.Configuration.Motor.GearID.Value;
            Fraction gearFraction  = new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction(
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value,
                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value);

            int   axisId              = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;          
            double axisWorkingStrokle = Math.Round(Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value, 0);    // without the round, the value 99.999999 is loaded for stroke 100. The hardware spindle is then not updated.
            bool   axisUnlimited   = Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value;
            double axisFeedConstant   = Params.CmmoBase.Data.Configuration.Axis.Feed.Value;

            Fraction axisExternalGear       = null;
            // The external gear is passed as null whenever the stored ExternalGear flag is off,
            // whatever ratio is stored.
            if (Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value)
                axisExternalGear = new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction(Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value, Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value);

            int axisOptionMountingKit = Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value;

            // The panel is always reloaded from the stored parameters, so any unapplied edits on
            // the panel are replaced.
            configurationPanel.Configuration.Load(controllerId, loadVoltage,
                                                  motorId, gearId, gearFraction,
                                                  axisId,  axisWorkingStrokle, axisUnlimited, axisFeedConstant, axisExternalGear, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.DefaultSetup, enableClosedLoopHardwareMotorSettings: true, unmountedUnitConfigurationStringNumber: null,
                                                  axisOptionMounting: axisOptionMountingKit, axisOptionsExternalEncoderId: null);
        }

        #endregion // Methods

        #region Protected Methods

        /// <summary>InitSP.</summary>
        protected override void InitSP()
        {
            // Base initialisation runs first, so ServiceProvider and RepositoryFactory are
            // available for the steps below.
            base.InitSP();

            // Init Configuration Panel
            configurationPanel.RepositoryFactory = RepositoryFactory;

            // Activate closed loop show warnings
            configurationPanel.WizardOptions.ShowClosedLoopWarningForUserDefinedAxes = true;

            // Register the events
            Params.Drives.Device.Status.Online.ValueChanged                 += Online_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged     += Linear_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged   += Rotative_ValueChanged;

            // Register the commands
            ServiceProvider.RegCommandHandler("UpdateConfigurationPage", UpdateConfigurationPage);
            ServiceProvider.RegCommandHandler("ShowConfigurationWizard", ShowConfigurationWizard);
            ServiceProvider.RegCommandHandler("SetConfigurationWizardOptions", SetConfigurationWizardOptions);
            ServiceProvider.RegCommandHandler("CleanupConfigurationWizardOptions", CleanupConfigurationWizardOptions);
            ServiceProvider.RegCommandHandler("GetChangingItems", GetChangingItems);

            // Set the initial values
            UpdateControls();
            UpdateLinearMeasurementSystem();
            UpdateRotativeMeasurementSystem();

            LoadConfiguration();
        }


        /// <summary>CleanupSP.</summary>
        protected override void CleanupSP()
        {
            // Unregister the events
            Params.Drives.Device.Status.Online.ValueChanged                 -= Online_ValueChanged;
            // Every handler registered in InitSP is removed here with the same delegate, so that a
            // later InitSP does not register it twice.
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged     -= Linear_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged   -= Rotative_ValueChanged;

            // Unregister command handlers
            ServiceProvider.UnregCommandHandler("ShowConfigurationWizard", ShowConfigurationWizard);
            ServiceProvider.UnregCommandHandler("UpdateConfigurationPage", UpdateConfigurationPage);
            ServiceProvider.UnregCommandHandler("SetConfigurationWizardOptions", SetConfigurationWizardOptions);
            ServiceProvider.UnregCommandHandler("CleanupConfigurationWizardOptions", CleanupConfigurationWizardOptions);
            ServiceProvider.UnregCommandHandler("GetChangingItems", GetChangingItems);

            // Base cleanup runs last, after this page has released everything it registered
            // through ServiceProvider.
            base.CleanupSP();
        }


        #endregion // Protected Methods

        #region Private Methods

        #region Event Handler

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void Linear_ValueChanged(object sender, EventArgs e)
        {
            UpdateLinearMeasurementSystem();
            // After the unit system changes, the configuration is reloaded so that the panel shows
            // the stored values in the new units.
            LoadConfiguration();
        }

        private void Rotative_ValueChanged(object sender, EventArgs e)
        {
            UpdateRotativeMeasurementSystem();
            LoadConfiguration();
        }

        private void ConfigurationPanel_ConfigurationChanged(object sender, EventArgs e)
        {
            // Change the cursor to indicate destructive operation
            Cursor cursor = Cursor.Current;
            // The previous cursor is saved so it can be restored once the synchronous command
            // returns.
            Cursor.Current = Cursors.WaitCursor;

            // has to run in UI thread
            ServiceProvider.SendCommand("ApplyConfigurationChanges", new CommandEventArgs(configurationPanel.Configuration));

            Cursor.Current = cursor;
        }

        /// <summary>
        /// Handles the ConfigurationChanging event of the configurationPanel control. This Event is called when the drive is handled by the Device wizard. 
        /// </summary>
        private void ConfigurationPanel_ConfigurationChanging(object sender, ConfigurationChangingEventArgs e)
        {
            // AskUser decides whether the reset choice is taken from the user. When it is false,
            // the else branch below sets both reset flags to true without any dialog.
            if (Params.CmmoBase.Plugin.Configuration.AskUser.Value)
            {
                if (configurationPanel.Configuration.Virgin)
                {
                    // The panel's current configuration is still virgin, so there is no stored
                    // data worth keeping. All data and the position table are reset without
                    // asking, and AskUser is cleared so that later changes in this session are not
                    // asked about either.
                    Params.CmmoBase.Plugin.Configuration.AskUser.Value                         = false;
                    Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value                = true;
                    Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value  = true;
                }
                else
                {
                    // No configuration yet or Configuration of the CMMO-ST user
                    if (e.NewConfiguration.Virgin)
                    {
                        // CMMO-ST user with valid configuration or 
                        // User not under CMMO-ST control
                        DialogResult result = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
                            this,
                            ServiceProvider,
                            Translations.ParameterPageConfigurationResetAllDataWarning.ID,
                            Translations.ParameterPageConfigurationResetAllDataWarningCaption.ID,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);

                        // Only an explicit Yes continues. Any other result, including closing the
                        // box, sets Cancel so that the panel keeps the old configuration.
                        if (result == DialogResult.Yes)
                        {
                            Params.CmmoBase.Plugin.Configuration.AskUser.Value                = false;
                            Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value       = true;
                            Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value  = true;

                            // Pages and the record table are reset only after the flags above are
                            // set, so that code handling these commands already sees
                            // UserWantsToReset and UserWantsToDeletePositionTable as true.
                            ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                            ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                        }
                        else
                            e.Cancel = true;
                    }
                    else
                    {
                        // Show question dialog
                        var changingItemList = GetChangingItems(e.NewConfiguration);
                        // An empty list means nothing stored would change. No dialog is shown, the
                        // flags keep their previous values and the change goes ahead.
                        if (changingItemList.Count > 0)
                        {
                            var changingItemDictionary = new AskUserMatrix(this.ServiceProvider);
                            var usedTranslations = changingItemDictionary.GetAffectedResetDataTranslationKeys(changingItemList);
                            AskUserDialogResult resetResult = AskUserDialog.ShowDialog(this, ServiceProvider, usedTranslations);
                            switch (resetResult.ResetAction)
                            {
                                case AskUserDialogResult.ResetActions.Cancel:
                                    e.Cancel = true;
                                    break;
                                default:
                                    // Any answer other than Cancel lets the change go ahead.
                                    // UserWantsToReset is true only for ResetData. Deleting the
                                    // position table is a separate choice in the same dialog, so
                                    // the two flags can differ.
                                    Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = resetResult.ResetAction == AskUserDialogResult.ResetActions.ResetData;
                                    Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = resetResult.DeletePositionTable;
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // With AskUser off, every configuration change resets all data and the position
                // table, and AskUser stays false.
                Params.CmmoBase.Plugin.Configuration.AskUser.Value                        = false;
                Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value               = true;
                Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value  = true;
            }
        }

        #endregion // Event Handler

        #region Command Handler


        /// <summary>When someone from the outside changes configuration of the drive via wizard then we want to keep our configuration page upto date.
        /// CAUTION: external configuration change will not be forwarded to Plugin or data part, therefore Plugin and Data watcher will not receive configuration change, 
        /// nevertheless we have to create iostar or other things.
        /// Therefore this command has to handled by the corresponding data or plugin part!</summary>
        /// <param name="command">Command name</param>
        /// <param name="e">ignored</param>
        /// <since>3.4.0</since>
        private void UpdateConfigurationPage(string command, CommandEventArgs e)
        {
            LoadConfiguration();
        }


        /// <summary>Sets controller and motor of the given configuration on the configurationpanel and marks the preloaded values
        /// that change the start behavior of the configuration wizard.<br />
        /// Command format <i>SetConfigurationWizardOptions</i> and type of <i>Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration</i>.</summary>
        /// <since>4.2.2 renamed to SetConfigurationWizardOptions</since>
        private void SetConfigurationWizardOptions(string s, CommandEventArgs e)
        {
            // The parameter must be a wizard Configuration. Any other type throws
            // InvalidCastException.
            var newConfiguration = (Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration)e.Parameter;

            // Set loaded configuration.
            this.configurationPanel.Configuration.Controller = newConfiguration.Controller;
            this.configurationPanel.Configuration.Motor      = newConfiguration.Motor;

            // Set the loaded option to change the start behavior of the configuration wizard.
            this.configurationPanel.WizardOptions.PreloadedValues.Add(Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.WizardOptions.PreloadedValue.Controller);
            this.configurationPanel.WizardOptions.PreloadedValues.Add(Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.WizardOptions.PreloadedValue.Motor);
            this.configurationPanel.WizardOptions.PreloadedValues.Add(Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.WizardOptions.PreloadedValue.MotorGearRatio);
            this.configurationPanel.WizardOptions.PreloadedValues.Add(Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.WizardOptions.PreloadedValue.Axis);
        }

        /// <summary>Command Cleanup configuration options</summary>
        /// <since>4.2.2</since>
        private void CleanupConfigurationWizardOptions(string command, CommandEventArgs e)
        {
            // Cleanup preloaded configuration values should run only on close wizard, not on each load.
            this.configurationPanel.WizardOptions.PreloadedValues.Clear();

            // LoadConfiguration can also be called separatly only the call after reseting preloaded values
            // is necessary here because it performs closing wizard 
            LoadConfiguration();

            // The caller receives the panel configuration as reloaded from the stored parameters,
            // not the values that were preloaded.
            e.ReturnValue = this.configurationPanel.Configuration;
        }


        /// <summary>The configurationwizard deppends of command sent by other elements of TORNETOR -- Like Launchapplication.
        /// If you want to show the configuration wizard dialog you can send the corresponding comand -- ShowConfigurationWizardDialog</summary>
        /// <param name="s">Command name</param>
        /// <param name="e">ignored</param>
        private void ShowConfigurationWizard(string s, CommandEventArgs e)
        {
            this.configurationPanel.ShowConfigurationWizardDialog();
        }


        /// <summary>This method returns the items that would change when the given configuration is applied.</summary>
        /// <param name="s">Name of the command.</param>
        /// <param name="e">Event arguments containing the configuration as command parameter.
        /// The return value is a list of <see cref="Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers.ChangingItems"/> items;
        /// if command parameter == null, the list is empty.</param>
        private void GetChangingItems(string s, CommandEventArgs e)
        {
            var configuration = (Configuration)e.Parameter;
            // A null parameter yields an empty list and not an exception. A parameter that is not
            // a Configuration still throws on the cast.
            var changingItemList = configuration != null ? GetChangingItems(configuration) : new List<ChangingItems>();
            e.ReturnValue = changingItemList;
        }

        #endregion  // Command Handler
        #region EventHandler Methods
        /// <summary>
        /// Updates the linear measurement system if the value has been changed.
        /// </summary>
        private void UpdateLinearMeasurementSystem()
        {
            // Values that are neither SI nor US leave the panel's current linear system unchanged.
            switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value)
            {
                case CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.SI:
                    this.configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.SI;
                    break;
                case CmmoBase.CMMOBaseVarsT.LinearMeasurementsEnum.US:
                    this.configurationPanel.LinearMeasurementSystem = Configuration.LinearMeasurementSystems.US;
                    break;
            }
        }

        /// <summary>
        /// Updates the rotative measurement system if the value has been changed.
        /// </summary>
        private void UpdateRotativeMeasurementSystem()
        {
            // Values that are neither SI nor US leave the panel's current rotative system
            // unchanged.
            switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value)
            {
                case CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.SI:
                    this.configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.SI;
                    break;
                case CmmoBase.CMMOBaseVarsT.RotativeMeasurementsEnum.US:
                    this.configurationPanel.RotativeMeasurementSystem = Configuration.RotativeMeasurementSystems.US;
                    break;
            }
        }

        /// <summary>
        /// Updates all controls to indicate a change konline/offline mode
        /// </summary>
        private void UpdateControls()
        {
            // The configuration can be changed only while the device is offline.
            configurationPanel.ConfigurationChangeable = Params.Drives.Device.Status.Offline.Value;
        }
        #endregion // EventHandler Methods

        #region Calculation methods
        /// <summary>Gets the changing items.</summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>List&lt;ChangingItems&gt;.</returns>
        private List<ChangingItems> GetChangingItems(Configuration configuration)
        {
            var changingItemList = new List<ChangingItems>();

            // Each part is checked only when the new configuration supplies it. A null part is
            // treated as unchanged, so a configuration with every part null yields an empty list.
            if (configuration?.Controller != null)
            {
                if (configuration.Controller.Id != Params.CmmoBase.Data.Configuration.Controller.TypeID.Value)
                {
                    changingItemList.Add(ChangingItems.Controller);
                }
                }
            if (configuration?.Motor != null)
            {
                if (configuration.Motor.Id != Params.CmmoBase.Data.Configuration.Motor.TypeID.Value)
                {
                    changingItemList.Add(ChangingItems.Motor);

                    IMotorRepository motorRepo = RepositoryFactory.GetMotorRepository();
                    // The old motor is looked up with the new controller. When there is no
                    // controller, or the lookup fails, oldMotor is null and the else branch below
                    // assumes the extension changed.
                    Motor oldMotor = configuration.Controller != null ? motorRepo.GetMotorById(configuration.Controller, Params.CmmoBase.Data.Configuration.Motor.TypeID.Value) : null;
                    if (oldMotor != null)
                    {
                        // Motor extensions are dash-separated, and the second field is compared as
                        // the bus protocol. For example, "A-B-C" gives "B", and "A-X-C" gives "X",
                        // so changing from one to the other counts as a protocol change.
                        string[] oldExtensions = oldMotor.Extension.Split('-');
                        string[] newExtensions = configuration.Motor.Extension.Split('-');

                        string oldBusProtocol = oldExtensions[1];
                        string newBusProtocol = newExtensions[1];
                        if (!oldBusProtocol.Equals(newBusProtocol))
                        {
                            changingItemList.Add(ChangingItems.MotorWithExtension);

                            // Only one of the two DIO items can be added. Switching into DIO
                            // resets the drive control mode, and switching out of DIO flags
                            // DriveControlModeFromDIO. A change between two non-DIO protocols adds
                            // only MotorWithExtension.
                            if (IsBusProtolChangeToDIO(oldBusProtocol, newBusProtocol))
                            {
                                changingItemList.Add(ChangingItems.ResetDriveControlMode);
                            }
                            // Desing decision: AKAFIN-1099 See MainPage.DynamicPageChanged()
                            else if (IsBusProtolChangeFromDIO(oldBusProtocol, newBusProtocol))
                            {
                                changingItemList.Add(ChangingItems.DriveControlModeFromDIO);
                            }
                        }
                    }
                    else
                    {
                        // The old motor cannot be resolved, so the protocols cannot be compared.
                        // The extension is then counted as changed rather than left out.
                        changingItemList.Add(ChangingItems.MotorWithExtension);
                    }
                }
                }
            if (configuration?.MotorGear != null)
            {
                // A gear counts as unchanged only when the data id, numerator and denominator all
                // match the stored values. For example, a new ratio of 2/1 against a stored ratio
                // of 4/2 is reported as a change, because the fractions are compared term by term
                // and not by their value.
                int piRunTimeMotorGearDataId = configuration.MotorGear.DataId;

                if ( (configuration.MotorGear != null) &&
                     (!(piRunTimeMotorGearDataId == Params.CmmoBase.Data.Configuration.Motor.GearID.Value &&
                      configuration.MotorGear.Factor.Numerator == Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value &&
                      configuration.MotorGear.Factor.Denominator == Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value)))
                        {
                            changingItemList.Add(ChangingItems.MotorGear);
                        }
                }
            if (configuration?.Axis != null)
            {
                if (configuration.Axis.Id != Params.CmmoBase.Data.Configuration.Axis.TypeID.Value)
                {
                    changingItemList.Add(ChangingItems.Axis);
                }
                // Working stroke and feed constant are compared as doubles with exact equality.
                if (configuration.Axis.WorkingStroke != Params.CmmoBase.Data.Configuration.Axis.WorkingStroke.Value)
                {
                    changingItemList.Add(ChangingItems.AxisWorkingStroke);
                }
                if (configuration.Axis.FeedConstant != Params.CmmoBase.Data.Configuration.Axis.Feed.Value)
                {
                    changingItemList.Add(ChangingItems.AxisFeedConstant);
                }
                }
            // The first operand compares whether the new configuration has an external gear,
            // (ExternalGear != null), with the stored ExternalGear flag. A change is reported when
            // the gear is added or removed. When it is present in both, a change in either term of
            // the ratio is also reported.
            if ((configuration?.AxisOptions != null) &&
                ((configuration.AxisOptions.ExternalGear != null != Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value) ||
                (configuration.AxisOptions.ExternalGear != null && (configuration.AxisOptions.ExternalGear.Numerator != Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value ||
                        configuration.AxisOptions.ExternalGear.Denominator != Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value))))
                    {
                        changingItemList.Add(ChangingItems.AxisExternalGear);
                    }

            if (configuration?.MountingKit != null)
            {
                if (configuration.MountingKit.Id != Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value)
                {
                    changingItemList.Add(ChangingItems.MountingKit);
                }
            }

            return changingItemList;
        }

        /// <summary>This method determines whether [is bus protol change to DIO] [the specified current bus protocol].
        /// </summary>
        /// <param name="currentBusProtocol">The current bus protocol.</param>
        /// <param name="configurationBusProtocol">The configuration bus protocol.</param>
        /// <returns><c>true</c> if [is bus protol change to DIO] [the specified current bus protocol]; otherwise, <c>false</c>.</returns>
        private bool IsBusProtolChangeToDIO(string currentBusProtocol, string configurationBusProtocol)
        {
            // Only the prefix is checked, so any protocol starting with "DIO" counts as DIO. A
            // change between two DIO variants returns false.
            if (!currentBusProtocol.StartsWith("DIO") && configurationBusProtocol.StartsWith("DIO")) { return true; }
            return false;
        }

        /// <summary>
        /// Determines whether [is bus protol change from DIO] [the specified current bus protocol].
        /// </summary>
        /// <param name="currentBusProtocol">The current bus protocol.</param>
        /// <param name="configurationBusProtocol">The configuration bus protocol.</param>
        /// <returns><c>true</c> if [is bus protol change from DIO] [the specified current bus protocol]; otherwise, <c>false</c>.</returns>
        private bool IsBusProtolChangeFromDIO(string currentBusProtocol, string configurationBusProtocol)
        {
            // This mirrors IsBusProtolChangeToDIO. Both functions are false when neither protocol,
            // or both protocols, start with "DIO".
            if (currentBusProtocol.StartsWith("DIO") && !configurationBusProtocol.StartsWith("DIO")) { return true; }
            return false;
        }

        #endregion // Calculation methods

        #endregion // Private Methods
    }
}
