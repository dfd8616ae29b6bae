/*
 * Turns a drive configuration object into values in the shared Params tree and exposes the
 * plugin's identity and lifecycle calls. Initialize finds the plugin folder from the plugin's own
 * assembly, then initializes and opens the module through the IDevicePlugInModule interface.
 * SetConfiguration passes the request to SetConfigurationFromHgo, which checks controller, motor,
 * gear, axis and mounting kit against the data manager's repositories, writes each accepted item
 * into Params, and throws on any unsupported or out-of-range entry. Save stores the changes
 * through the data manager, and Reset sets the selection ids back to fixed values. The comm, data
 * and GUI managers come from the three Create overrides. Params is written step by step, so an
 * exception part way through leaves the earlier writes in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CMMXBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TornetorProjectGenerator.Contracts;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt
{
    /// <summary>
    /// Implementation of the PlugIn CMMS-ST.
    /// </summary>
    public class CmmsStPlugIn : CmmxBasePlugIn, ITornetorPlugInComponentDataCreator
    {
        /// <summary>
        /// Assembly of the plugin.
        /// </summary>
        private readonly Assembly _assembly;

        /// <summary>
        /// Configuration settings for this instance.
        /// </summary>
        private CmmsStPlugInConfiguration _cmmsStConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmsStPlugIn" /> class.
        /// </summary>
        public CmmsStPlugIn()
        {
            // Passes the fixed family name to the base class before anything else in the
            // constructor runs.
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMMS-ST");
            // Uses the assembly that defines the runtime type, so a subclass would get its own
            // assembly's location and version.
            _assembly = Assembly.GetAssembly(GetType());
        }

        /// <summary>
        /// Gets the data manager for managing the data of the plugin.
        /// </summary>
        public new CmmsStDataManager DataManager
        {
            // The cast works because CreateDataManager returns a CmmsStDataManager. If that
            // override returned another type, every read of this property would throw
            // InvalidCastException.
            get { return (CmmsStDataManager)base.DataManager; }
        }

        /// <summary>
        ///     Gets the configuration of the plugin.
        /// </summary>
        public override CmmxPlugInConfiguration Configuration
        {
            // Creates the configuration on first read and stores it. Later reads return the same
            // instance, so changes made through it persist.
            get { return _cmmsStConfiguration ?? (_cmmsStConfiguration = new CmmsStPlugInConfiguration()); }
        }

        /// <summary>
        ///     Gets SapCacosIds of controllers this plugin can handle.
        /// </summary>
        public int[] SupportedControllerSapCacosIds
        {
            get
            {
                // Each read of the property queries the repository again and builds a new array.
                var returnedIds = new List<int>();

                // The using block disposes the factory once the list is read. The filter string
                // and the flag are passed exactly as written.
                using (var repositoryFactory = new RepositoryFactory("CMMS-ST%", true))
                {
                    IControllerRepository repository = repositoryFactory.GetControllerRepository();
                    List<Controller> controllers = repository.GetRelatedControllers();

                    foreach (Controller controller in controllers)
                    {
                        // Controllers without a SapCacosId are skipped, so the array can be
                        // shorter than the controller list. Duplicate ids are kept.
                        if (controller.SapCacosId.HasValue)
                        {
                            returnedIds.Add(controller.SapCacosId.Value);
                        }
                    }
                }

                return returnedIds.ToArray();
            }
        }

        /// <summary>
        ///     Gets the short plugin family name.
        /// </summary>
        public string PlugInFamilyName
        {
            // Reading this creates the configuration through Configuration if it does not exist
            // yet.
            get { return Configuration.DeviceFamilyShortName; }
        }

        /// <summary>
        ///     Gets the application version of the plugin.
        /// </summary>
        public Version PlugInVersion
        {
            get
            {
                // The version is read from the assembly metadata each time, not cached.
                Version plugInVersion = _assembly.GetName().Version;
                return plugInVersion;
            }
        }

        /// <summary>
        ///     Initializes the plugin and loads default data for a new drive instance.
        /// </summary>
        /// <param name="componentPath">The component path.</param>
        /// <param name="componentName">The component name.</param>
        public void Initialize(string componentPath, string componentName)
        {
            // Module initialization runs only when the assembly reports a location. OpenPlugIn
            // further down runs in either case. The folder is the location with the module file
            // name removed, e.g. C:\p\X.dll with module X.dll gives C:\p\.
            if (_assembly.Location != null)
            {
                string pluginPath = _assembly.Location.Replace(_assembly.ManifestModule.Name, string.Empty);
                // An empty image array and index 0 are passed by ref to InitializePlugIn.
                var images = new Image[0];
                // GuiActivated is cleared before InitializePlugIn runs, so the initialization sees
                // it as false.
                GuiActivated = false;
                ((IDevicePlugInModule)this).InitializePlugIn(componentPath, pluginPath, componentName, ref images, 0);
            }

            ((IDevicePlugInModule)this).OpenPlugIn(null, string.Empty, null, null, null, null, null, null);
        }

        /// <summary>
        /// Reset Drive configuration.
        /// </summary>
        public void Reset()
        {
            // Only the controller id, the motor and axis selections, the gear id and the external
            // gear flag are reset. Load voltage, mounting kit, limits and homing keep their
            // current values. The gear id 6 is the same value SetConfigurationFromHgo uses when no
            // gear is given.
            Params.Cmmx.Configuration.Controller.Id.Value = -1;

            Params.Cmmx.Axis.Configuration.Motor.IsConfigured.Value = false;
            Params.Cmmx.Axis.Configuration.Motor.Id.Value = -1;
            Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value = 6;
            Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value = false;
            Params.Cmmx.Axis.Configuration.Axis.Id.Value = -1;

            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value = false;
        }

        /// <summary>
        /// Changes the component path.
        /// </summary>
        /// <param name="newComponentPath">The new component path.</param>
        /// <param name="newComponentName">The new component name.</param>
        public void ChangeComponentPath(string newComponentPath, string newComponentName)
        {
            // One argument variable is reused for both commands and passed by ref. The path
            // command is sent before the name command, and the variable is not read after either
            // call.
            object argument;

            argument = newComponentPath;
            ((IDevicePlugInModule)this).SendPlugInCommand(ePlugInCommando.ChangeComponentPath, ref argument);

            argument = newComponentName;
            ((IDevicePlugInModule)this).SendPlugInCommand(ePlugInCommando.ChangeComponentName, ref argument);
        }

        /// <summary>
        /// Sets the new configuration.
        /// </summary>
        /// <param name="driveConfiguration">The new drive configuration.</param>
        public void SetConfiguration(IDriveConfiguration driveConfiguration)
        {
            // Any exception from the validation inside SetConfigurationFromHgo reaches the caller
            // unchanged.
            SetConfigurationFromHgo(driveConfiguration);
        }

        /// <summary>
        /// Saves changed data.
        /// </summary>
        public void Save()
        {
            // Changes made by SetConfiguration or Reset stay only in Params until this is called.
            DataManager.StoreChanges();
        }

        /// <summary>
        ///     Creates the device specific comm manager.
        /// </summary>
        /// <returns>The device specific comm manager.</returns>
        protected override CommManager CreateCommManager()
        {
            // Overrides the base factory so the base class gets the device-specific comm manager.
            return new CmmsStCommManager(this);
        }

        /// <summary>
        ///     Creates the device specific data manager.
        /// </summary>
        /// <returns>The device specific data manager.</returns>
        protected override DataManager CreateDataManager()
        {
            // The DataManager property above relies on this returning a CmmsStDataManager.
            return new CmmsStDataManager(this);
        }

        /// <summary>
        /// Creates the device specific GUI manager.
        /// </summary>
        /// <returns>The device specific GUI manager.</returns>
        protected override GUIManager CreateGuiManager()
        {
            // Overrides the base factory so the base class gets the device-specific GUI manager.
            return new CmmsStGuiManager(this);
        }

        /// <summary>
        /// Checks the sections of the request in a fixed order: controller, extension and fieldbus,
        /// motor, gear, axis, axis setup, mounting kit, environment, velocity and acceleration
        /// limits, fieldbus mapping, stop decelerations and homing. Each section is written to
        /// Params right after it passes, so the order decides which values are already set when a
        /// later check throws.
        /// </summary>
        private void SetConfigurationFromHgo(IDriveConfiguration driveConfiguration)
        {
            if (driveConfiguration == null)
            {
                throw new ArgumentNullException("driveConfiguration");
            }

            RepositoryFactory repositoryFactory = DataManager.RepositoryFactory;

            // Set before any validation, so it stays true even if the controller check below
            // throws.
            Params.Cmmx.Axis.Configuration.Exists.Value = true;

            Controller controller = repositoryFactory.GetControllerRepository().GetControllerBySapCacosId(driveConfiguration.Controller.SapCacosId);
            // A controller that is missing or not supported by the repository aborts the call with
            // NotSupportedException. Only Exists has been written at this point.
            if (controller == null || !repositoryFactory.GetControllerRepository().IsControllerSupported(controller))
            {
                throw new NotSupportedException(string.Format("Controller not supported. ID: {0}", driveConfiguration.Controller.SapCacosId));
            }

            // For the load voltage below, only a value of exactly 24 selects CVL_24. A null value
            // or any other number, e.g. 36, selects CVL_48.
            Params.Cmmx.Configuration.Controller.Id.Value = controller.Id;

            // controller load voltage
            if (driveConfiguration.Controller.LoadVoltage.HasValue && driveConfiguration.Controller.LoadVoltage.Value == 24)
            {
                Params.Cmmx.Configuration.Controller.LoadVoltage.Value = ConfigurationLoadVoltageEnum.CVL_24;
            }
            else
            {
                Params.Cmmx.Configuration.Controller.LoadVoltage.Value = ConfigurationLoadVoltageEnum.CVL_48;
            }

            // controller extension
            if ((driveConfiguration.Controller.Extension == ControllerExtension.None
                && driveConfiguration.Controller.Fieldbus == Fieldbus.Plug_In)
                || (driveConfiguration.Controller.Extension != ControllerExtension.None
                && driveConfiguration.Controller.Fieldbus != Fieldbus.Plug_In))
            {
                // Extension and fieldbus must match. No extension needs a fieldbus other than
                // Plug_In, and any extension needs Plug_In. For example, None with CAN passes,
                // while None with Plug_In throws.
                throw new NotSupportedException(string.Format("Invalid controller interface.\nExtension: {0}\nFieldbus: {1}", driveConfiguration.Controller.Extension, driveConfiguration.Controller.Fieldbus));
            }

            // motor
            Motor motor = repositoryFactory.GetMotorRepository().GetMotorBySapCacosId(controller, driveConfiguration.Motor.SapCacosId);
            // The motor is looked up within the accepted controller, so the same motor id can fail
            // under a different controller.
            if (motor == null || !repositoryFactory.GetMotorRepository().IsMotorSupported(motor))
            {
                throw new NotSupportedException(string.Format("Motor not supported. SapCacosId: {0}", driveConfiguration.Motor.SapCacosId));
            }

            Params.Cmmx.Axis.Configuration.Motor.IsConfigured.Value = true;
            Params.Cmmx.Axis.Configuration.Motor.Id.Value = motor.Id;
            // When the motor has no pole-pair count, the previous Params value is left as it was.
            if (motor.PolePairs.HasValue)
            {
                Params.Cmmx.Axis.Configuration.Motor.PolePairs.Value = motor.PolePairs.Value;
            }

            Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value = motor.Brake;
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value = motor.HasEncoder;
            Params.Cmmx.Axis.Configuration.Motor.IsCalibrateEncoderSupported.Value = motor.CalibrateEncoderSupported;
            // A null simulation flag is written as false. The store-encoder flag on the next line
            // is set to true for every motor.
            Params.Cmmx.Axis.Configuration.Motor.IsSimulationSupported.Value = motor.SimulationSupported ?? false;
            Params.Cmmx.Axis.Configuration.Motor.IsStoreEncoderSupported.Value = true;
            
            // Defaults used when the request has no gear: gear id 6 and a 1:1 factor.
            int gearId = 6;
            long numerator = 1;
            long denominator = 1;
            // Loads the default gear record. It is only used by the mounting kit search below, and
            // its factor is not read, so the ratio stays 1:1 from the locals.
            Gear gear = DataManager.RepositoryFactory.GetMotorRepository().GetGearByDataId(gearId);
            // A null gear or a GtrDatId of 0 keeps the defaults. Any other id must resolve to a
            // supported gear, or the call throws.
            if (driveConfiguration.Gear != null && driveConfiguration.Gear.GtrDatId != 0)
            {
                // Replaces the default gear, so the mounting kit search below uses this gear
                // instead.
                gear = repositoryFactory.GetMotorRepository().GetGearByCacosId(driveConfiguration.Gear.GtrDatId);
                if (gear == null || !repositoryFactory.GetMotorRepository().IsGearSupported(gear))
                {
                    throw new NotSupportedException(string.Format("Gear not supported. ID: {0}", driveConfiguration.Gear.GtrDatId));
                }
                gearId = gear.DataId;
                numerator = gear.Factor.Numerator;
                denominator = gear.Factor.Denominator;
            }
            Params.Cmmx.Axis.Configuration.Motor.Gear.Id.Value = gearId;
            Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Numerator.Value = numerator;
            Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Denominator.Value = denominator;
            // Both terms are cast to double before dividing, so a 3/2 gear gives 1.5 rather than
            // the integer result 1.
            Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value = (double)numerator / (double)denominator;

            // axis
            Axis axis = repositoryFactory.GetAxisRepository().GetAxisBySapCacosId(driveConfiguration.Axis.SapCacosId);
            // A missing or unsupported axis throws. The controller, motor and gear values are
            // already in Params at this point.
            if (axis == null || !repositoryFactory.GetAxisRepository().IsAxisSupported(axis))
            {
                throw new NotSupportedException(string.Format("Axis not supported. ID: {0}", driveConfiguration.Axis.SapCacosId));
            }
            Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value = true;
            Params.Cmmx.Axis.Configuration.Axis.Id.Value = axis.Id;
            Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value = axis.Unlimited;
            Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value = axis.IsUserDefinedAxis;
            Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value = axis.Linear;
            // A null simulation flag on the axis is written as false.
            Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value = axis.SimulationSupported.HasValue ? axis.SimulationSupported.Value : false;
            // The working stroke comes from the request's Length1, not from the axis record.
            Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value = driveConfiguration.Axis.Length1;
            // When the axis record has no feed constant, the display ratio is 1.
            Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value = axis.FeedConstant.HasValue ? axis.FeedConstant.Value : 1;
            // Every call resets the external gear to not present with a 1:1 factor and clears
            // parallel mounting, whatever values were there before.
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value = false;
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Numerator.Value = 1;
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Denominator.Value = 1;
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value = 1;
            Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value = false;
            
            // A missing setup is treated as a standard axis.
            var axisSetup = driveConfiguration.Axis.Setup != null ? driveConfiguration.Axis.Setup.Value : AxisSetup.StandardAxis;
            switch (axisSetup)
            {
                // A parallel axis setup is rejected here.
                case AxisSetup.ParallelAxis:
                    throw new NotSupportedException(string.Format(
                            CultureInfo.InvariantCulture, "Axis Setup '{0}' is not supported.", axisSetup));
                // A setup with a connection shaft maps to WCS.
                case AxisSetup.AxisWithConnectionShaft:

                    Params.Cmmx.Axis.Configuration.Axis.Setup.Value = AxisSetupEnum.WCS;
                    break;

                // StandardAxis and any value without its own case map to STD_AXIS.
                default:

                    Params.Cmmx.Axis.Configuration.Axis.Setup.Value = AxisSetupEnum.STD_AXIS;
                    break;
            }

            // A connection-shaft setup needs a ConnectingShaft object. This is checked after Setup
            // has already been written to Params.
            if(driveConfiguration.Axis.ConnectingShaft == null
                && axisSetup == AxisSetup.AxisWithConnectionShaft)
            {
                throw new ArgumentException(String.Format(
                    "driveConfiguration.Axis.Setup has value '{0}', " +
                    "driveConfiguration.Axis.ConnectingShaft must not be 'null'."
                    , axisSetup));
            }

            // mounting kit
            var mountingKitConnectionShaftId = 6;
            // The default id 6 is kept when no compatible kit matches and the request is allowed
            // to go unmatched.
            var mountingKitId = 6;
            // The whole block runs only when the request has a mounting kit. Without one, the
            // mounting kit id, the connection shaft kit id and the shaft length in Params keep
            // their previous values.
            if (driveConfiguration.MountingKit != null)
            {
                IMountingKitRepository mountingKitRepository = DataManager.RepositoryFactory.GetMountingKitRepository();
                // Compatibility depends on the accepted motor and axis and on the current gear,
                // which is the default gear record when the request has none.
                List<MountingKit> mountingKits = mountingKitRepository.GetCompatibleMountingKits(motor, axis, gear);

                var isMountingKitSet = false;
                // The first kit whose SapCacosID matches the requested id wins, and the search
                // stops there.
                foreach (MountingKit mountingKit in mountingKits)
                {
                    if (mountingKit.SapCacosID == driveConfiguration.MountingKit.SapCacosId)
                    {
                        mountingKitId = mountingKit.Id;
                        isMountingKitSet = true;
                        break;
                    }
                }

                // An unmatched kit id throws only when it is nonzero and the setup is standard. An
                // id of 0, or a connection-shaft setup, keeps id 6.
                if (!isMountingKitSet
                    && driveConfiguration.MountingKit.SapCacosId != 0
                    && axisSetup == AxisSetup.StandardAxis)
                {
                    throw new ArgumentException(String.Format(
                        "driveConfiguration.MountingKit.SapCacosId has value '{0}', " +
                        "driveConfiguration.MountingKit.SapCacosId."
                        , driveConfiguration.MountingKit.SapCacosId
                        ));
                }

                Params.Cmmx.Axis.Configuration.MountingKit.Id.Value = mountingKitId;

                if (axisSetup == AxisSetup.AxisWithConnectionShaft)
                {
                    // The repository returns the axis's connection-shaft kit or a default one. Its
                    // id is used below whether or not the request names a shaft.
                    MountingKit mountingKitConnectionShaft = mountingKitRepository.GetConnectionShaftOrDefaultMountingKitConnectionShaft(axis);
                    if (driveConfiguration.Axis.ConnectingShaft != null)
                    {
                        // When the shaft kit has a SapCacosID, the requested shaft must carry the
                        // same id, e.g. kit 120 against a request of 130 throws.
                        if (mountingKitConnectionShaft.SapCacosID != null
                            && mountingKitConnectionShaft.SapCacosID != driveConfiguration.Axis.ConnectingShaft.SapCacosId)
                        {
                            throw new ArgumentException(String.Format(
                                "driveConfiguration.Axis.ConnectingShaft.SapCacosId has value '{0}', " +
                                "driveConfiguration.Axis.ConnectingShaft.SapCacosId is invalid."
                                , driveConfiguration.Axis.ConnectingShaft.SapCacosId
                                ));
                        }

                        // When the kit's id is 6, only a requested shaft id of 0 is accepted.
                        if (mountingKitConnectionShaft.Id == 6
                            && driveConfiguration.Axis.ConnectingShaft.SapCacosId != 0)
                        {
                            throw new ArgumentException(String.Format(
                                "driveConfiguration.Axis.ConnectingShaft.SapCacosId has value '{0}', " +
                                "driveConfiguration.Axis.ConnectingShaft.SapCacosId is invalid."
                                , driveConfiguration.Axis.ConnectingShaft.SapCacosId
                                ));
                        }
                    }

                    mountingKitConnectionShaftId = mountingKitConnectionShaft.Id;
                }

                // Setups other than a connection-shaft setup write the default id 6.
                Params.Cmmx.Axis.Configuration.MountingKitConnectionShaft.Id.Value = mountingKitConnectionShaftId;

                if (driveConfiguration.Axis.ConnectingShaft != null)
                {
                    // The request's shaft length goes through Convert.ToInt32. Without a
                    // ConnectingShaft, the length is written as -1.
                    Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value = Convert.ToInt32(driveConfiguration.Axis.ConnectingShaft.Length);
                }
                else
                {
                    Params.Cmmx.Axis.Configuration.Axis.ConnectionShaftLength.Value = -1;
                }
            }

            // The total load is written even when the mounting kit block was skipped.
            Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.Value = driveConfiguration.Axis.Load;
            if (driveConfiguration.Axis.MountingPosition != null)
            {
                // Any mounting position other than Horizontal is written as Vertical.
                Params.Cmmx.Axis.ApplicationData.Environment.Orientation.Value = driveConfiguration.Axis.MountingPosition.Value == Orientation.Horizontal
                    ? ApplicationDataOrientationEnum.Horizontal
                    : ApplicationDataOrientationEnum.Vertical;
            }
            // The polarity is changed only when the request supplies it.
            if (driveConfiguration.Axis.IsRotationPolarityInverted != null)
            {
                Params.Cmmx.Axis.ApplicationData.Environment.PolarityInverse.Value
                    = driveConfiguration.Axis.IsRotationPolarityInverted.Value;
            }

            if (driveConfiguration.Axis.LimitSwitch != null)
            {
                // NC maps to NC, and any other switch type maps to NO.
                Params.Cmmx.Axis.LimitSettings.SwitchType.Value = driveConfiguration.Axis.LimitSwitch.Value == SwitchType.NC
                    ? ConfigurationSwitchTypeEnum.NC
                    : ConfigurationSwitchTypeEnum.NO;
            }

            // The velocity is applied here only when it is strictly above the application minimum.
            // Equal or lower values skip this block without an error.
            if (driveConfiguration.Axis.MaximumVelocity != null
                && driveConfiguration.Axis.MaximumVelocity > Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value)
            {
                var velocityValue = (double)driveConfiguration.Axis.MaximumVelocity.Value;
                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value = velocityValue;
                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity.Value = velocityValue;
                // Raises or lowers the application maximum to the requested velocity, which later
                // velocity checks read.
                Params.Cmmx.Axis.Limits.Application.Velocity.Maximum.Value = velocityValue;
                // The correction speed is only lowered, never raised, e.g. a velocity of 200
                // against a correction speed of 300 sets it to 200. The homing velocity is reset
                // after this.
                if (velocityValue < Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value)
                {
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value =
                        velocityValue;
                }

                ((CmmxBaseDefaultsManager)DefaultsManager).ResetHomingVelocity();
            }
            if (driveConfiguration.Axis.MaximumAcceleration != null)
            {
                // The acceleration must lie within the application minimum and maximum, both
                // inclusive. A value outside throws, and the velocity changes above stay in place.
                if (driveConfiguration.Axis.MaximumAcceleration.Value >= Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value
                    && driveConfiguration.Axis.MaximumAcceleration.Value <= Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value)
                {
                    var accelerationValue = (double)driveConfiguration.Axis.MaximumAcceleration.Value;
                    Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration.Value = accelerationValue;
                    Params.Cmmx.Axis.LimitSettings.GeneralLimitations.ValidAcceleration.Value = accelerationValue;
                    // Each stop deceleration is lowered on its own, based on its own value. For
                    // example, an acceleration of 5000 against a LimitSwitch value of 8000 sets
                    // the LimitSwitch value to 5000.
                    if (accelerationValue < Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch.Value)
                    {
                        Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop.Value)
                    {
                        Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal.Value)
                    {
                        Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal.Value = accelerationValue;
                    }
                    ((CmmxBaseDefaultsManager)DefaultsManager).ResetHomingAcceleration();
                
                    // Direct mode and jog mode acceleration and deceleration, and the current
                    // default acceleration, are each lowered to the requested value only when they
                    // are higher, as with the stop decelerations. The homing acceleration reset
                    // just above runs before these are lowered.
                    if (accelerationValue < Params.Cmmx.Axis.Controller.DirectMode.Acceleration.Value)
                    {
                        Params.Cmmx.Axis.Controller.DirectMode.Acceleration.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.Controller.DirectMode.Deceleration.Value)
                    {
                        Params.Cmmx.Axis.Controller.DirectMode.Deceleration.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.Controller.JogMode.Acceleration.Value)
                    {
                        Params.Cmmx.Axis.Controller.JogMode.Acceleration.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.Controller.JogMode.Deceleration.Value)
                    {
                        Params.Cmmx.Axis.Controller.JogMode.Deceleration.Value = accelerationValue;
                    }
                    if (accelerationValue < Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value)
                    {
                        Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value = accelerationValue;
                    }

                }
                else
                {
                    // The message reports the rejected value together with the bounds it was
                    // checked against.
                    throw new ArgumentException(String.Format(
                        "driveConfiguration.Axis.MaximumAcceleration has value '{0}', " +
                        "driveConfiguration.Axis.MaximumAcceleration is out of range. " +
                        "Valid min: {1}, Valid max: {2}"
                        , driveConfiguration.Axis.MaximumAcceleration.Value
                        , Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value
                        , Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value
                        ));
                }
            }

            // DCOP
            if (driveConfiguration.Axis.MaximumVelocity != null)
            {
                // Runs for any non-null velocity, including values at or below the minimum that
                // the block above skipped. So these two limits always follow the request, while
                // the application maximum and the correction speed do not.
                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value =
                    (double)driveConfiguration.Axis.MaximumVelocity;
                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.ValidVelocity.Value =
                    (double)driveConfiguration.Axis.MaximumVelocity;
            }

            // CAN and Plug_In both select the EthernetCAN slot but differ in control interface.
            // Plug_In becomes IO. Any other fieldbus throws after most of Params has already been
            // written.
            switch (driveConfiguration.Controller.Fieldbus)
            {
                case Fieldbus.CAN:
                
                    Params.Cmmx.Configuration.OptionSlot0.Value = ConfigurationOptionSlotEnum.EthernetCAN;
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value = ApplicationDataControlInterfaceEnum.CANOpen;
                    break;
                case Fieldbus.EtherCAT:

                    Params.Cmmx.Configuration.OptionSlot0.Value = ConfigurationOptionSlotEnum.EtherCAT;
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value = ApplicationDataControlInterfaceEnum.EtherCAT;
                    break;
                case Fieldbus.PROFIBUS:

                    Params.Cmmx.Configuration.OptionSlot0.Value = ConfigurationOptionSlotEnum.PROFIBUS;
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value = ApplicationDataControlInterfaceEnum.PROFIBUS;
                    break;
                case Fieldbus.Plug_In:
                    Params.Cmmx.Configuration.OptionSlot0.Value = ConfigurationOptionSlotEnum.EthernetCAN;
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value = ApplicationDataControlInterfaceEnum.IO;
                    break;
                default:
                    throw new NotSupportedException(string.Format("Fieldbus not supported. ID: {0}", driveConfiguration.Controller.Fieldbus));
            }

            // basic stop parameters
            if (driveConfiguration.Axis.EmergencyStopAcceleration != null)
            {
                // Checked against the same acceleration bounds as MaximumAcceleration. An accepted
                // value replaces all three stop decelerations, overriding any lowering done in the
                // acceleration block.
                if (driveConfiguration.Axis.EmergencyStopAcceleration >= Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value
                    && driveConfiguration.Axis.EmergencyStopAcceleration <= Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value)
                {
                    Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop.Value = driveConfiguration.Axis.EmergencyStopAcceleration.Value;
                    Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch.Value = driveConfiguration.Axis.EmergencyStopAcceleration.Value;
                    Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal.Value = driveConfiguration.Axis.EmergencyStopAcceleration.Value;
                }
                else
                {
                    throw new ArgumentException(String.Format(
                        "driveConfiguration.Axis.EmergencyStopAcceleration has value '{0}', " +
                        "driveConfiguration.Axis.EmergencyStopAcceleration is out of range. " +
                        "Valid min: {1}, Valid max: {2}"
                        , driveConfiguration.Axis.EmergencyStopAcceleration.Value
                        , Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value
                        , Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value
                        ));
                }
            }

            // homing
            if (driveConfiguration.Axis.HomingMethod != null)
            {
                // The raw request value is cast to the enum without a range check. A value with no
                // case below leaves the destination and direction as they were.
                Params.Cmmx.Axis.Homing.Method.Value = (AxisHomingMethodEnum)driveConfiguration.Axis.HomingMethod.Value;
                switch (Params.Cmmx.Axis.Homing.Method.Value)
                {
                    case AxisHomingMethodEnum.CalibrationTo_0__Neg_End_POS: //-18
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.HomePosition;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenPos;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__Neg_End_NEG: //-17
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.HomePosition;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenNeg;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__Pos_End_POS:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.StopperHomePosition;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenPos;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__Pos_End_NEG:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.StopperHomePosition;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenNeg;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__In_Place_POS: 
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.CenterReferenceTravel;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenPos;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__In_Place_NEG: 
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.CenterReferenceTravel;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenNeg;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__LimitSwitch_POS:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.LimitSwitch;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenPos;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__LimitSwitch_NEG:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.LimitSwitch;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenNeg;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__IndexPulse_POS:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.IndexPulse;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenPos;
                        break;
                    case AxisHomingMethodEnum.CalibrationTo_0__IndexPulse_NEG:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.IndexPulse;
                        Params.Cmmx.Axis.Homing.Direction.Value = AxisHomingDirectionEnum.HomingThenNeg;
                        break;
                    // Only the destination is set here, and the previous homing direction is kept.
                    case AxisHomingMethodEnum.CalibrationTo_0__Current_Pos:
                        Params.Cmmx.Axis.Homing.Destination.Value = AxisHomingDestinationEnum.CurrentPosition;
                        break;
                }
                // The zero point is applied only when a homing method was also given. A zero point
                // on its own is ignored.
                if (driveConfiguration.Axis.AxisZeroPoint != null)
                {
                    Params.Cmmx.Axis.Homing.AxisZeroPoint.Value = driveConfiguration.Axis.AxisZeroPoint.Value;
                }
            }
        }
    }
}
