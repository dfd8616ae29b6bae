/*
 * Connects a drive-controller plug-in to a component data creator interface, so that project data
 * can be built from a drive configuration without a user interface. The plug-in class returns its
 * own GUI, data, communication and defaults managers, plus fixed values such as the controller
 * pattern, the encoder resolution and the tree-view images. The interface members work on the base
 * class's DataManager and Params tree. Initialize opens the plug-in, and Reset clears it to
 * sentinel values. SetConfiguration checks a drive configuration against the controller, motor and
 * axis tables in the database and copies it into Params, and Save stores the changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Zallevia.Common.Enumeration;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using static Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TornetorProjectGenerator.Contracts;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// Cmxh Plugin implementation
    /// </summary>
    public sealed class CmxhPlugIn : CmmoBasePlugIn, ITornetorPlugInComponentDataCreator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CmxhPlugIn()
        {
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMXH");
        }

        /// <summary>
        /// Creates the plug-in dependent GUI manager
        /// </summary>
        /// <returns></returns>
        protected override GUIManager CreateGuiManager()
        {
            return new CmxhGuiManager();
        }

        /// <summary>
        /// Creates the plug-in dependent data manager
        /// </summary>
        /// <returns></returns>
        protected override DataManager CreateDataManager()
        {
            return new CmxhDataManager();
        }

        /// <summary>
        /// Creates the plug-in dependent communication manager
        /// </summary>
        /// <returns></returns>
        protected override CommManager CreateCommManager()
        {
            return new CmxhCommManager();
        }

        /// <summary>
        /// Creates the defaults manager.
        /// </summary>
        /// <returns></returns>
        protected override DefaultsManager CreateDefaultsManager()
        {
            // Of the manager factories, only the defaults manager is given this plug-in instance;
            // the GUI, data and communication managers are built without arguments.
            return new CmxhDefaultsManager(this);
        }

        /// <summary>
        /// Gets the controller pattern for iotool communication
        /// </summary>
        /// <value>
        /// The controller pattern.
        /// </value>
        public override string ControllerPattern
        {
            get { return "EXCM-2ST-C3-1"; }
        }

        /// <summary>
        /// Gets the encoder resolution.
        /// </summary>
        /// <value>
        /// The encoder resolution.
        /// </value>
        public override int EncoderResolution
        {
            get { return 2000; }
        }

        /// <summary>
        /// Gets the tree view online image.
        /// </summary>
        /// <value>
        /// The tree view online image.
        /// </value>
        public override Image TreeViewOnlineImage
        {
            get { return Resources.TreeView_Component_Online; }
        }

        /// <summary>
        /// Gets the tree view offline image.
        /// </summary>
        /// <value>
        /// The tree view offline image.
        /// </value>
        public override Image TreeViewOfflineImage
        {
            get { return Resources.TreeView_Component_Offline; }
        }

        /// <summary>
        /// Gets the tree view passive image.
        /// </summary>
        /// <value>
        /// The tree view passive image.
        /// </value>
        public override Image TreeViewPassiveImage
        {
            get { return Resources.TreeView_Component_Passive; }
        }

        /// <summary>
        /// Each read opens a new repository factory, which the using block disposes, and runs a
        /// fresh database query, so callers should cache the result if they need it often.
        /// </summary>
        int[] ITornetorPlugInComponentDataCreator.SupportedControllerSapCacosIds
        {
            get
            {
                List<int> result = new List<int>();
                using (RepositoryFactory repositoryFactory = new RepositoryFactory(@"CMXH%"))
                {
                    IDeveloperModeRepository developerModeRepository = repositoryFactory.GetDeveloperModeRepository();
                    // Developer mode is switched on before any repository query, so that the
                    // controller query below runs with it enabled.
                    developerModeRepository.EnableDeveloperMode(@"<developer-mode-key>");
                    IControllerRepository controllerRepository = repositoryFactory.GetControllerRepository();
                    List<Controller> controllers = controllerRepository.GetRelatedControllers();
                    // Controllers without a SapCacosId are skipped, so the array can be shorter
                    // than the controller list, and it is empty when no controller matches.
                    foreach (Controller controller in controllers)
                    {
                        if (controller.SapCacosId != null)
                        {
                            result.Add(controller.SapCacosId.Value);
                        }
                    }
                }

                return result.ToArray();
            }
        }

        string ITornetorPlugInComponentDataCreator.PlugInFamilyName
        {
            get { return @"CMXH"; }
        }

        Version ITornetorPlugInComponentDataCreator.PlugInVersion
        {
            // Reports the version of the assembly this code runs in, which is the plug-in's own
            // assembly.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Sets up the plug-in without a GUI by calling the IDevicePlugInModule initialise step and
        /// then its open step, in that order, on this same instance.
        /// </summary>
        void ITornetorPlugInComponentDataCreator.Initialize(string componentPath, string componentName)
        {
            System.Reflection.Assembly drivesBase = System.Reflection.Assembly.GetAssembly(GetType());
            // Strips the module file name from the assembly path to leave its folder; for example,
            // a location ending in "\bin\Mod.dll" with module name "Mod.dll" becomes a string
            // ending in "\bin\". Replace removes every occurrence of the name, not only the last
            // one.
            string directory = drivesBase.Location.Replace(drivesBase.ManifestModule.Name, string.Empty);

            Image[] images = new Image[0];
            // Cleared before InitializePlugIn runs, so the plug-in starts in a non-GUI state.
            GuiActivated = false;

            (this as IDevicePlugInModule).InitializePlugIn(componentPath, directory, componentName, ref images, 0);
            (this as IDevicePlugInModule).OpenPlugIn(null, componentName, null, null, null, null, null, null);
        }

        /// <summary>
        /// Resets through two data-manager commands, configuration first and then pages, and then
        /// writes the type IDs that force defaults to be rebuilt.
        /// </summary>
        void ITornetorPlugInComponentDataCreator.Reset()
        {
            DataManager.SendCommand(@"ResetConfiguration", CommandEventArgs.Empty);
            DataManager.SendCommand(@"ResetPages", CommandEventArgs.Empty);

            // Invalid motor/axis combination, which forces the plug-in to create default values based on the current controller choice.
            Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = -1;
            Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = -1;
            // The gear ID is set to the fixed value 6 rather than to the -1 sentinel that the
            // controller, motor and axis type IDs receive.
            Params.CmmoBase.Data.Configuration.Motor.GearID.Value = 6;
            Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = -1;
        }

        /// <summary>
        /// The plug-in command takes its argument by ref as an object, so each string is boxed into
        /// the same local. The path is sent before the name.
        /// </summary>
        void ITornetorPlugInComponentDataCreator.ChangeComponentPath(string newComponentPath, string newComponentName)
        {
            object argument = newComponentPath;
            (this as IDevicePlugInModule).SendPlugInCommand(ePlugInCommando.UPDATE_COMPONENT_PATH, ref argument);
            argument = newComponentName;
            (this as IDevicePlugInModule).SendPlugInCommand(ePlugInCommando.UPDATE_COMPONENT_NAME, ref argument);
        }

        /// <summary>
        /// Copies a drive configuration into Params. It throws ArgumentNullException for a null
        /// argument, and it throws on unsupported IDs or out-of-range values. Values written before
        /// an exception stay written, because nothing is rolled back.
        /// </summary>
        void ITornetorPlugInComponentDataCreator.SetConfiguration(IDriveConfiguration driveConfiguration)
        {
            if (driveConfiguration == null)
            {
                throw new ArgumentNullException(@"driveConfiguration");
            }

            // Runs first because it selects the controller, motor and axis and sends
            // UpdateConfiguration; the velocity and acceleration limits read below are checked
            // only after that step.
            SetBasicConfigurationValues(driveConfiguration);

            // Controller

            Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value = (CMMOBaseVarsT.ControllerLoadVoltagesEnum)driveConfiguration.Controller.LoadVoltage.GetValueOrDefault();

            // Axis

            Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = driveConfiguration.Axis.Load;

            if (driveConfiguration.Axis.IsRotationPolarityInverted != null)
            {
                Params.CmmoBase.Data.ApplicationData.Settings.PolarityInverse.Value = driveConfiguration.Axis.IsRotationPolarityInverted.Value;
            }

            if (driveConfiguration.Axis.HomingSwitch != null)
            {
                // NO maps to HOME_SWITCH_NO, and any other switch value maps to HOME_SWITCH_NC; a
                // missing homing switch sets input 1 to NONE.
                Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = driveConfiguration.Axis.HomingSwitch.Value == SwitchType.NO ? CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.HOME_SWITCH_NO : CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.HOME_SWITCH_NC;
            }
            else
            {
                Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.NONE;
            }

            // ProfiBus selects FB and DeviceNet selects DeviceNet; EtherCat and every other
            // fieldbus value select DigitalIo.
            switch (driveConfiguration.Controller.Fieldbus)
            {
                case Fieldbus.ProfiBus:
                    {
                        Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.FB;
                        break;
                    }

                case Fieldbus.DeviceNet:
                    {
                        Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DeviceNet;
                        break;
                    }

                case Fieldbus.EtherCat:
                    {
                        Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo;
                        break;
                    }

                default:
                    {
                        Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo;
                        break;
                    }
            }

            // A maximum velocity that is missing, or not above the technical minimum, is ignored
            // and the current values stay unchanged; only one above the technical maximum throws.
            if (driveConfiguration.Axis.MaximumVelocity != null && driveConfiguration.Axis.MaximumVelocity > Params.CmmoBase.Runtime.Limits.Velocity.Technical.Minimum.Value)
            {
                if (driveConfiguration.Axis.MaximumVelocity > Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value)
                {
                    throw new ArgumentOutOfRangeException(@"driveConfiguration", string.Format(CultureInfo.InvariantCulture, @"Axis (MaximumVelocity={0}) must be less or equal than {1}", driveConfiguration.Axis.MaximumVelocity, Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value));
                }

                // Derived velocities: for a maximum of 1000, the search, record-table and
                // manual-move velocities become 50 (5%) and the correction velocity becomes 300
                // (30%).
                Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value = driveConfiguration.Axis.MaximumVelocity.Value * 0.05;
                Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value = driveConfiguration.Axis.MaximumVelocity.Value * 0.05;
                Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity.Value = 0.3 * driveConfiguration.Axis.MaximumVelocity.Value;
                Params.CmmoBase.Plugin.ManualMove.Velocity.Value = driveConfiguration.Axis.MaximumVelocity.Value * 0.05;
            }

            // Acceleration works like velocity: a missing value or one at or below the technical
            // minimum skips this whole block, including the controller gains and the quick-stop
            // value nested inside it.
            if (driveConfiguration.Axis.MaximumAcceleration != null && driveConfiguration.Axis.MaximumAcceleration > Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value)
            {
                if (driveConfiguration.Axis.MaximumAcceleration > Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value)
                {
                    throw new ArgumentOutOfRangeException(@"driveConfiguration", string.Format(CultureInfo.InvariantCulture, @"Axis (MaximumAcceleration={0}) must be less or equal than {1}", driveConfiguration.Axis.MaximumAcceleration, Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value));
                }

                // The default acceleration is derived from the technical minimum, the given
                // maximum and the unit's edit precision for "Acceleration"; if that unit key is
                // absent, the dictionary lookup throws.
                int decimals = DataManager.UnitTable[@"Acceleration"].EditPrecision;
                double min = Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value;
                double max = driveConfiguration.Axis.MaximumAcceleration.Value;
                double defaultValue = Acceleration.GetDefault(decimals, min, max);

                Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value = defaultValue;

                // Gains are copied only when all seven controller values are present; if even one
                // is missing, none of them is applied.
                if (driveConfiguration.Controller.CurrentControlGain != null && driveConfiguration.Controller.CurrentControlTimeConstant != null && driveConfiguration.Controller.SpeedControlGain != null && driveConfiguration.Controller.SpeedControlTimeConstant != null && driveConfiguration.Controller.SpeedControlFilter != null && driveConfiguration.Controller.PositionControlGain != null && driveConfiguration.Controller.PositionControlCorrectionSpeed != null)
                {
                    Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = driveConfiguration.Controller.CurrentControlGain.Value;
                    Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant.Value = driveConfiguration.Controller.CurrentControlTimeConstant.Value;
                    Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.Value = driveConfiguration.Controller.SpeedControlGain.Value;
                    Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant.Value = driveConfiguration.Controller.SpeedControlTimeConstant.Value;
                    Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value = driveConfiguration.Controller.SpeedControlFilter.Value;
                    Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain.Value = driveConfiguration.Controller.PositionControlGain.Value;
                    // Overwrites the 30% correction velocity set in the velocity block whenever
                    // this block runs.
                    Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity.Value = driveConfiguration.Controller.PositionControlCorrectionSpeed.Value;
                }

                if (driveConfiguration.Axis.EmergencyStopAcceleration != null)
                {
                    Params.CmmoBase.Data.Axis.Setpoints.StopDecelerations.QuickStop.Value = driveConfiguration.Axis.EmergencyStopAcceleration.Value;
                }
            }
        }

        void ITornetorPlugInComponentDataCreator.Save()
        {
            // Writes all changes held by the data manager; nothing set through SetConfiguration or
            // Reset is stored until this is called.
            DataManager.StoreChanges();
        }

        /// <summary>
        /// Looks up the controller, motor and axis in order, writes their type IDs and the axis
        /// size, asks the data manager to refresh the configuration and stroke limits, and then
        /// range-checks and writes both workspace lengths. Each lookup that fails throws before any
        /// later step runs.
        /// </summary>
        private void SetBasicConfigurationValues(IDriveConfiguration driveConfiguration)
        {
            RepositoryFactory repositoryFactory = ((CmmoBaseDataManager)DataManager).RepositoryFactory;
            IControllerRepository controllerRepository = repositoryFactory.GetControllerRepository();
            Controller controller;
            // Requests for SapCacosId 11861 are answered with the controller stored under 13049;
            // every other ID is looked up as given.
            if (driveConfiguration.Controller.SapCacosId == 11861)
            {
                controller = controllerRepository.GetControllerBySapCacosId(13049);
            }
            else
            {
                controller = controllerRepository.GetControllerBySapCacosId(driveConfiguration.Controller.SapCacosId);
            }

            if (controller == null)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, @"Controller (SapCacosID={0}) not found in database.", driveConfiguration.Controller.SapCacosId));
            }

            // Only the controller with SapCacosId 13049 is accepted. The message reports the
            // requested ID, which can differ from the ID that was found.
            if (controller.SapCacosId != 13049)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, @"Controller (SapCacosID={0}) is not supported.", driveConfiguration.Controller.SapCacosId));
            }

            // The controller type ID takes the database Id, while the motor and axis type IDs
            // below are built from their SapCacosIds.
            Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = controller.Id;

            IMotorRepository motorRepository = repositoryFactory.GetMotorRepository();
            // The motor is searched for in the context of the controller found above, so this
            // lookup depends on the controller step running first.
            Motor motor = motorRepository.GetMotorBySapCacosId(controller, driveConfiguration.Motor.SapCacosId);
            if (motor == null)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, @"Motor (SapCacosID={0}) not found in database.", driveConfiguration.Motor.SapCacosId));
            }

            // The type ID is the SapCacosId shifted left by two bits, which multiplies it by four;
            // for example, an ID of 250 becomes 1000.
            Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = driveConfiguration.Motor.SapCacosId << 2;

            IAxisRepository axisRepository = repositoryFactory.GetAxisRepository();
            Axis axis = axisRepository.GetAxisBySapCacosId(driveConfiguration.Axis.SapCacosId);
            if (axis == null)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, @"Axis (SapCacosID={0}) not found in database.", driveConfiguration.Axis.SapCacosId));
            }

            // Uses the same encoding as the motor: the axis SapCacosId shifted left by two bits.
            Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = driveConfiguration.Axis.SapCacosId << 2;

            if (axis.Size != null)
            {
                // The database size is cast straight to the size enum, and the same value goes to
                // both the configuration and the wizard entries.
                Params.CmmoBase.Data.Configuration.Excm.Size.Value = (CMMOBaseVarsT.ExcmSizesEnum)axis.Size.Value;
                Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value = (CMMOBaseVarsT.ExcmSizesEnum)axis.Size.Value;
            }
            else
            {
                throw new NullReferenceException(string.Format(CultureInfo.InvariantCulture, @"Axis size invalid"));
            }

            // Sent before the length checks below, which read the wizard workspace limits only
            // after these commands have run.
            DataManager.SendCommand(@"UpdateConfiguration", new CommandEventArgs(true));
            DataManager.SendCommand(@"UpdateStrokeLimits", CommandEventArgs.Empty);

            // Length1 must lie within the X workspace limits, with both bounds inclusive.
            if (driveConfiguration.Axis.Length1 < Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum.Value || driveConfiguration.Axis.Length1 > Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum.Value)
            {
                throw new ArgumentOutOfRangeException(string.Format(CultureInfo.InvariantCulture, @"Length1 = {0} is out of range.", driveConfiguration.Axis.Length1));
            }

            // Length2 is required: a null value throws, just as an out-of-range value does.
            if (driveConfiguration.Axis.Length2 != null)
            {
                if (driveConfiguration.Axis.Length2 < Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum.Value || driveConfiguration.Axis.Length2 > Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum.Value)
                {
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.InvariantCulture, @"Length2 = {0} is out of range.", driveConfiguration.Axis.Length2));
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException(string.Format(CultureInfo.InvariantCulture, @"Length2 is missing."));
            }

            // Both workspace lengths are written only after both have passed their checks.
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value = driveConfiguration.Axis.Length1;
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value = driveConfiguration.Axis.Length2.Value;
        }
    }
}
