/*
 * Configures one device family's plug-in and lets an external generator build component data
 * without showing the GUI. The class overrides the base factory methods so the base creates
 * family-specific GUI, data, communication, defaults and print managers. It also implements the
 * component-data-creator interface: Initialize sets up the data manager that the other calls use;
 * Reset or SetConfiguration then apply a wizard configuration; Save stores the result.
 * SetConfiguration looks up controller, motor, gear, axis and mounting kits in repositories. It
 * applies the resulting wizard configuration through the ApplyConfigurationChanges command, then
 * writes derived velocity, acceleration and interface values into the shared Params tree.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TornetorProjectGenerator.Contracts;


#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// This class implements the basic data container for the CMMO-ST Service Tool DLL.
    /// </summary>
    public sealed class CmmoStPlugIn : CmmoBasePlugIn, ITornetorPlugInComponentDataCreator, IDisposable
    {
        #region Class members

        /// <summary>
        /// The Controller specific configuration options.
        /// </summary>
        private CmmoStPlugInConfiguration _configuration;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmoStPlugIn"/> class.
        /// </summary>
        public CmmoStPlugIn()
            : base()
        {
            // The family name is set once at construction, before any of the interface methods
            // run.
            this.SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMMO-ST");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Controller specific configuration.
        /// </summary>
        public CmmoStPlugInConfiguration Configuration
        {
            // Lazily creates the configuration on first access, so Initialize can set the access
            // context without prior setup; the same instance is returned afterwards.
            get { return this._configuration ?? (this._configuration = new CmmoStPlugInConfiguration()); }
        }

        /// <summary>
        /// Gets the CMMO-ST specific <see cref="CmmoStDataManager"/>.
        /// </summary>
        public new CmmoStDataManager DataManager
        {
            // Hides the base property with a typed view. The cast depends on CreateDataManager
            // below returning a CmmoStDataManager; any other type would make this throw
            // InvalidCastException.
            get { return (CmmoStDataManager)base.DataManager; }
        }

        /// <summary>
        /// Passed to the print manager in CreatePrintManager.
        /// </summary>
        public override String ControllerPattern
		{
			get { return "CMMO-ST-C5-1"; }
		}

        public override int EncoderResolution
		{
			get { return 2000; }
		}

        /// <summary>
        /// The CMMO-ST's are those of its axis limits page, its user limits.
        /// </summary>
        public override (Zallevia.EditorSDK.Data.DoubleVar Velocity, Zallevia.EditorSDK.Data.DoubleVar Acceleration) CommonRestrictions
        {
            // Returns the parameter objects themselves rather than their current values. These are
            // the same velocity and acceleration variables that SetConfiguration overwrites with
            // the drive's maximum velocity and acceleration.
            get { return (Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity, Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration); }
        }

		#endregion

		#region Methods

        /// <summary>
        /// Creates the CMMO-ST plugin specific <see cref="GUIManager"/>.
        /// </summary>
        /// <returns>A CMMO-ST plugin specific GUI Manager.</returns>
        protected override GUIManager CreateGuiManager()
        {
            return new CmmoStGuiManager();
        }

        /// <summary>
        /// Creates the CMMO-ST plugin specific <see cref="DataManager"/>.
        /// </summary>
        /// <returns>A CMMO-ST plugin specific Data Manager.</returns>
        protected override DataManager CreateDataManager()
        {
            return new CmmoStDataManager();
        }

        /// <summary>
        /// Creates the CMMO-ST plugin specific <see cref="CommManager"/>.
        /// </summary>
        /// <returns>A CMMO-ST plugin specific Communication Manager.</returns>
        protected override CommManager CreateCommManager()
        {
            return new CmmoStCommManager();
        }

        /// <summary>
        /// Creates a <see cref="DefaultsManager" />.
        /// </summary>
        /// <returns>The <see cref="DefaultsManager" />.</returns>
        protected override DefaultsManager CreateDefaultsManager()
        {
            // Unlike the other managers, the defaults manager receives this plug-in instance.
            return new CmmoStDefaultsManager(this);
        }

        protected override PrintManager CreatePrintManager()
        {
            // Builds the shared print manager from this family's controller pattern and device
            // family path.
            return new CmmoBasePrintManager(this.ControllerPattern, this.DeviceFamilyPath);
        }

        protected override void AfterDownload()
        {
            base.AfterDownload();
        }

        #endregion

        #region ITornetorPlugInComponentDataCreator implementation

        /// <summary>
        /// Gets the SAP Cacos Ids of the supported controllers with related identcode.
        /// </summary>
        int[] ITornetorPlugInComponentDataCreator.SupportedControllerSapCacosIds
        {
            get
            {
                var resultSapCacosIds = new List<int>();

                // Opens a repository factory filtered by the family name pattern ending in %. With
                // disposeConnection false, disposing the factory at the end of the using block is
                // told not to dispose the connection.
                using (RepositoryFactory repositoryFactory = new RepositoryFactory("CMMO-ST%", disposeConnection: false))
                {
                    IControllerRepository controllerRepository = repositoryFactory.GetControllerRepository();
                    List<Controller> controllers = controllerRepository.GetRelatedControllers();

                    foreach (Controller controller in controllers)
                    {
                        // Controllers without an id are skipped, so the returned array can be
                        // shorter than the controller list, or empty.
                        if (controller.SapCacosId != null)
                        {
                            resultSapCacosIds.Add(controller.SapCacosId.Value);
                        }
                    }
                }

                return resultSapCacosIds.ToArray();
            }
        }

        /// <summary>
        /// Gets the name of the plugin family.
        /// </summary>
        string ITornetorPlugInComponentDataCreator.PlugInFamilyName
        {
            get { return CmmoStPlugInConfiguration.DeviceFamilyShortName; }
        }

        /// <summary>
        /// Gets the version of the plugin.
        /// </summary>
        Version ITornetorPlugInComponentDataCreator.PlugInVersion
        {
            // Reports the assembly version of the code that is running, not any version stored in
            // component data.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// Initializes the new plugin component at the proper path.
        /// </summary>
        /// <param name="componentPath">The Path where is the component.</param>
        /// <param name="componentName">The unique name within the TORNETOR project.</param>
        void ITornetorPlugInComponentDataCreator.Initialize(string componentPath, string componentName)
        {
            // Determine the plugin directory.
            Assembly assembly = Assembly.GetAssembly(this.GetType());
            // Removes the manifest module's file name from the assembly location, leaving the
            // plug-in directory, which InitializePlugIn takes as its second argument.
            string myPath = assembly.Location.Replace(assembly.ManifestModule.Name, string.Empty);
            // InitializePlugIn takes the image array by ref, so an empty array is passed in place
            // of images.
            Image[] a_images = new Image[0];
            // The GUI is marked inactive because the generator drives the plug-in without a
            // visible editor.
            this.GuiActivated = false;

            // Init hard coded configuration.
            this.Configuration.DatabaseAccessContext = CmmoStPlugInConfiguration.AccessContext.TornetorProjectGenerator;

            // Init data manager and load settings.
            ((IDevicePlugInModule)this).InitializePlugIn(componentPath, myPath, componentName, ref a_images, 0);

            // Forcing GUI and settings initialization here, this is normally done in OpenPlugIn().
            ((IDevicePlugInModule)this).OpenPlugIn(null, componentName, null, null, null, null, null, null);
        }

        /// <summary>
        /// Creates or restores the component default.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The reset to component defaults failed.</exception>
        void ITornetorPlugInComponentDataCreator.Reset()
        {
            // New/Reset is done with wizard
            this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
            // These three flags suppress the confirmation prompt and request a full reset that
            // clears the position table. SetConfiguration sets the same flags before sending the
            // same command.
            this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
            // Sends a freshly constructed, unloaded wizard configuration, so the reset applies
            // whatever that empty configuration carries.
            this.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration()));
        }

        /// <summary>
        /// Changes the component path in the bufferd plugin data dictionary.
        /// </summary>
        /// <param name="newComponentPath">The name of the project.</param>
        /// <param name="newComponentName">The name of the new component directory.</param>
        void ITornetorPlugInComponentDataCreator.ChangeComponentPath(string newComponentPath, string newComponentName)
        {
            // SendPlugInCommand takes its argument by ref as object, so each string is first boxed
            // into an object local.
            object oNewComponentPath = newComponentPath;
            object oNewComponentName = newComponentName;
            ((IDevicePlugInModule)this).SendPlugInCommand(ePlugInCommando.pluginSetPath, ref oNewComponentPath);
            ((IDevicePlugInModule)this).SendPlugInCommand(ePlugInCommando.pluginSetName, ref oNewComponentName);
        }

        /// <summary>
        /// Sets the configuration for the device based on the drive configuration.
        /// </summary>
        /// <param name="driveConfiguration">The drive configuration.</param>
        void ITornetorPlugInComponentDataCreator.SetConfiguration(IDriveConfiguration driveConfiguration)
        {
            // Only the argument itself is checked here; its nested members such as Controller,
            // Motor and Axis are dereferenced later without checks.
            if (driveConfiguration == null)
            {
                throw new ArgumentNullException("driveConfiguration");
            }

            // Mapping runs before any parameter is changed, so unsupported hardware throws
            // NotSupportedException while Params is still untouched.
            var wizardConfiguration = this.MapDriveConfigurationToWizardConfiguration(driveConfiguration);

            this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
            this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
            // The wizard configuration is applied first. The assignments that follow override the
            // values it set in the same parameters.
            this.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(wizardConfiguration));

            // ChangingConfiguration stays true while load, polarity, input type and control
            // interface are written, and is cleared before the limit values are set.
            this.Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = true;

            this.Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = driveConfiguration.Axis.Load;

            // CMMO has two possible Limit Directions, normal and inverted.
            if (driveConfiguration.Axis.IsRotationPolarityInverted != null)
            {
                this.Params.CmmoBase.Data.ApplicationData.Settings.PolarityInverse.Value = driveConfiguration.Axis.IsRotationPolarityInverted.Value;
            }

            if (driveConfiguration.Axis.HomingSwitch != null)
            {
                this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = driveConfiguration.Axis.HomingSwitch == SwitchType.NormallyOpen
                                                                                      ? CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.ToggleSwitchNormallyOpen
                                                                                      : CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.ToggleSwitchNormallyClosed;
            }
            else
            {
                this.Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value = CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.NotAssigned;
            }

            // Only when the identified bus protocol is NotAvailable is the control interface taken
            // from the requested fieldbus. Any other protocol value yields DigitalIO, regardless
            // of the fieldbus.
            switch (this.Params.CmmoBase.Data.Identification.BusProtocol.Value)
            {
                case CMMOBaseVarsT.BusProtocolsEnum.NotAvailable:
                    switch (driveConfiguration.Controller.Fieldbus)
                    {
                        case Fieldbus.CanOpen:
                            this.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.CAN;
                            break;
                        // DeviceNet and any unlisted fieldbus both map to NotAvailable; only
                        // CanOpen and EtherCat get a matching interface.
                        case Fieldbus.DeviceNet:
                            this.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.NotAvailable;
                            break;
                        case Fieldbus.EtherCat:
                            this.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.EtherCAT;
                            break;
                        default:
                            this.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.NotAvailable;
                            break;
                    }
                    break;
                default:
                    this.Params.CmmoBase.Data.ApplicationData.ControlInterface.Value = CMMOBaseVarsT.ControlInterfacesEnum.DigitalIO;
                    break;
            }

            this.Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value = false;

            // Set limits of drive
            if (driveConfiguration.Axis.MaximumVelocity != null
                && driveConfiguration.Axis.MaximumVelocity > this.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Minimum.Value)
            {
                if (driveConfiguration.Axis.MaximumVelocity > this.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value)
                {
                    throw new ArgumentOutOfRangeException("driveConfiguration", string.Format(CultureInfo.InvariantCulture, "Axis (MaximumVelocity={0}) must be less or equal than {1}", driveConfiguration.Axis.MaximumVelocity, this.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value));
                }

                this.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = driveConfiguration.Axis.MaximumVelocity.Value;
                // Example for a maximum velocity of 500: search, direct-mode, record-default, jog
                // and manual velocities become 25 (5 percent), both maximum offsets 50 (10
                // percent), and correction velocity 150 (30 percent).
                this.Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value = (driveConfiguration.Axis.MaximumVelocity.Value * 0.05);
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Velocity.Value = (driveConfiguration.Axis.MaximumVelocity.Value * 0.05);
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.MaximumOffset.Value = (driveConfiguration.Axis.MaximumVelocity.Value * 0.1);
                this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value = (driveConfiguration.Axis.MaximumVelocity.Value * 0.05);
                this.Params.CmmoBase.Data.Controller.RecordTable.MaximumOffsetVelocity.Value = (driveConfiguration.Axis.MaximumVelocity.Value * 0.1);
                this.Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.CorrectionVelocity.Value = (0.3 * driveConfiguration.Axis.MaximumVelocity.Value);
                this.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = driveConfiguration.Axis.MaximumVelocity.Value * 0.05;
                this.Params.CmmoBase.Data.Controller.JogMode.Crawling.Velocity.Value = (this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value * 0.25);
                this.Params.CmmoBase.Plugin.ManualMove.Velocity.Value = driveConfiguration.Axis.MaximumVelocity.Value * 0.05;
            }

            // Same rules as the velocity block: null or a value not above the technical minimum
            // skips it, and a value above the technical maximum throws.
            if (driveConfiguration.Axis.MaximumAcceleration != null
                && driveConfiguration.Axis.MaximumAcceleration > this.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value)
            {
                if (driveConfiguration.Axis.MaximumAcceleration > this.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value)
                {
                    throw new ArgumentOutOfRangeException("driveConfiguration", string.Format(CultureInfo.InvariantCulture, "Axis (MaximumAcceleration={0}) must be less or equal than {1}", driveConfiguration.Axis.MaximumAcceleration, this.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value));
                }

                this.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value = driveConfiguration.Axis.MaximumAcceleration.Value;
                // Example for a maximum acceleration of 10000: quick stop delay becomes 7000 and
                // homing maximum acceleration 1000.
                this.Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.QuickStop.Value = (driveConfiguration.Axis.MaximumAcceleration.Value * 0.7);
                this.Params.CmmoBase.Data.Axis.Homing.Parameters.MaxAcceleration.Value = (driveConfiguration.Axis.MaximumAcceleration.Value * 0.1);
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Acceleration.Value = (driveConfiguration.Axis.MaximumAcceleration.Value * 0.05);
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.BasisAcceleration.Value = (driveConfiguration.Axis.MaximumAcceleration.Value * 0.1);

                // The default acceleration is computed from the unit table's edit precision for
                // Acceleration, the technical minimum and the requested maximum. It then replaces
                // the direct-mode positioning and velocity-mode accelerations written just above.
                var accuracy = this.DataManager.UnitTable["Acceleration"].EditPrecision;
                var minimum = this.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value;
                var maximum = driveConfiguration.Axis.MaximumAcceleration.Value;
                var defaultAcceleration = Defaults.Acceleration.GetDefault(accuracy, minimum, maximum);

                this.Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Acceleration.Value = defaultAcceleration;
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.PositioningMode.Deceleration.Value = defaultAcceleration;
                this.Params.CmmoBase.Data.Controller.DirectMode.Record.VelocityMode.BasisAcceleration.Value = defaultAcceleration;
                this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value = defaultAcceleration;
                this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Deceleration.Value = defaultAcceleration;
                // Jog acceleration is the record-default acceleration, raised to the technical
                // minimum if it falls below it.
                this.Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value = Math.Max(this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value, this.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value);
            }
        }

        /// <summary>
        /// Stores the changes by the generator.
        /// </summary>
        void ITornetorPlugInComponentDataCreator.Save()
        {
            // Persists the changes made through the other interface calls, which only modify the
            // in-memory Params.
            this.DataManager.StoreChanges();
        }
        #endregion

        #region Configuration Data

        /// <summary>
        /// Maps the drive configuration to wizard configuration.
        /// </summary>
        /// <param name="driveConfiguration">The drive configuration.</param>
        /// <returns>Configuration.</returns>
        /// <exception cref="System.NotSupportedException">
        /// Controller (SapCacosID={0}) is not supported.
        /// or
        /// Motor (SapCacosID={0}) is not supported.
        /// or
        /// MotorGear (SapCacosID={0}, GtrDatId={1}) is not supported.
        /// or
        /// Axis (SapCacosID={0}) is not supported.
        /// </exception>
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration MapDriveConfigurationToWizardConfiguration(IDriveConfiguration driveConfiguration)
        {
            // Builds a wizard configuration from the drive description. Each lookup either yields
            // a supported repository entity or throws, and every id is finally passed to
            // Configuration.Load.
            var configuration = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration();

            // Uses the data manager's repository factory, so Initialize must have run first.
            RepositoryFactory repositoryFactory = this.DataManager.RepositoryFactory;

            // Controller
            IControllerRepository repositoryController = repositoryFactory.GetControllerRepository();
            Controller controller = repositoryController.GetControllerBySapCacosId(driveConfiguration.Controller.SapCacosId);

            if (controller == null)
            {
                // A controller that is missing and one that is not supported both produce the same
                // message.
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Controller (SapCacosID={0}) is not supported.", driveConfiguration.Controller.SapCacosId));
            }

            if (!repositoryController.IsControllerSupported(controller))
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Controller (SapCacosID={0}) is not supported.", driveConfiguration.Controller.SapCacosId));
            }

            // Motor
            double loadVoltage = controller.LoadVoltage ?? 0;

            IMotorRepository repositoryMotor = repositoryFactory.GetMotorRepository();
            // Motor lookup is scoped to the controller found above, so the same motor id can fail
            // for a different controller.
            Motor motor = repositoryMotor.GetMotorBySapCacosId(controller, driveConfiguration.Motor.SapCacosId);

            if (motor == null)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Motor (SapCacosID={0}) is not supported.", driveConfiguration.Motor.SapCacosId));
            }

            if (!repositoryMotor.IsMotorSupported(motor))
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Motor (SapCacosID={0}) is not supported.", driveConfiguration.Motor.SapCacosId));
            }

            // Cable
            double cableLength = 50;

            if (driveConfiguration.MotorCable != null
                && driveConfiguration.MotorCable.Length > 0)
            {
                cableLength = driveConfiguration.MotorCable.Length;
            }

            // Motor Gear
            const int NoDataId = 6;
            int motorGearDataId = NoDataId;
            Fraction motorGearRatio = new Fraction(1, 1);

            // The gear starts as the repository entry for NoDataId with a 1:1 ratio. It is
            // replaced only when a gear with a nonzero GtrDatId is given; a gear with GtrDatId 0
            // keeps these defaults.
            Gear repositoryGear = repositoryMotor.GetGearByDataId(motorGearDataId);

            {
                if (driveConfiguration.Gear != null)
                {
                    //// if GtrDatId is set choose gear by GtrDatId
                    if (driveConfiguration.Gear.GtrDatId != 0)
                    {
                        // Looks up the gear by GtrDatId, not by the gear's own SapCacosId,
                        // although both appear in the error text.
                        repositoryGear = repositoryMotor.GetGearByCacosId(driveConfiguration.Gear.GtrDatId);

                            if (repositoryGear == null)
                            {
                                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "MotorGear (SapCacosID={0}, GtrDatId={1}) is not supported.", driveConfiguration.Gear.SapCacosId, driveConfiguration.Gear.GtrDatId));
                            }

                            if (!repositoryMotor.IsGearSupported(repositoryGear))
                            {
                                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "MotorGear (SapCacosID={0}, GtrDatId={1}) is not supported.", driveConfiguration.Gear.SapCacosId, driveConfiguration.Gear.GtrDatId));
                            }

                        motorGearDataId = repositoryGear.DataId;
                        // Copies the repository gear factor as the ratio; a factor of 3 over 1
                        // gives Fraction(3, 1).
                        motorGearRatio = new Fraction(repositoryGear.Factor.Numerator, repositoryGear.Factor.Denominator);
                    }
                }
            }

            IAxisRepository axisRepository = repositoryFactory.GetAxisRepository();
            Axis axis = axisRepository.GetAxisBySapCacosId(driveConfiguration.Axis.SapCacosId);

            if (axis == null)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Axis (SapCacosID={0}) is not supported.", driveConfiguration.Axis.SapCacosId));
            }

            if (!axisRepository.IsAxisSupported(axis))
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Axis (SapCacosID={0}) is not supported.", driveConfiguration.Axis.SapCacosId));
            }

            // A missing feed constant is passed on as 0; Length1 is taken from the request
            // unchanged.
            double axisFeedConstant = axis.FeedConstant ?? 0;
            double axisLength1 = driveConfiguration.Axis.Length1;

            // A null setup is treated as NormalSetup. In the switch, NotSupported throws and every
            // value other than ConnectingShaft maps to NormalSetup.
            var axisSetup = driveConfiguration.Axis.Setup ?? Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.NormalSetup;

            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetupValue;

            switch (axisSetup)
            {
                case Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.NotSupported:
                    throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Axis Setup '{0}' is not supported.", axisSetup));
                case Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.ConnectingShaft:
                    axisSetupValue = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.ConnectingShaft;
                    break;
                case Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.NormalSetup:
                default:
                    axisSetupValue = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup.NormalSetup;
                    break;
            }

            // A connecting-shaft setup must come with a ConnectingShaft description, because its
            // id and length are used below.
            if (driveConfiguration.Axis.ConnectingShaft == null && axisSetup == Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.ConnectingShaft)
            {
                throw new ArgumentException(string.Format("driveConfiguration.Axis.Setup has value '{0}', driveConfiguration.Axis.ConnectingShaft must not be 'null'.", axisSetup));
            }

            // No Connection shaft, No Mounting Kit
            int mountingKitConnectionShaftId = NoDataId;
            // Both kit ids stay at NoDataId unless the searches below find a match.
            int mountingKitId = NoDataId;

            if (driveConfiguration.MountingKit != null)
            {
                IMountingKitRepository mountingKitRepository = repositoryFactory.GetMountingKitRepository();
                // Compatibility depends on the motor, the axis and the gear chosen above, which
                // may be the default NoDataId gear.
                List<MountingKit> compatibleMountingKits = mountingKitRepository.GetCompatibleMountingKits(motor, axis, repositoryGear);

                bool isMountingKitFound = false;
                // The first compatible kit whose id equals the requested one wins; later matches
                // are ignored.
                foreach (var mountingKit in compatibleMountingKits)
                {
                    if (mountingKit.SapCacosID == driveConfiguration.MountingKit.SapCacosId)
                    {
                        mountingKitId = mountingKit.Id;
                        isMountingKitFound = true;
                        break;
                    }
                }

                // An unmatched kit throws only for a nonzero requested id under NormalSetup. An id
                // of 0, or a connecting-shaft setup, silently keeps NoDataId.
                if (isMountingKitFound == false && driveConfiguration.MountingKit.SapCacosId != 0 && axisSetup == Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.NormalSetup)
                {
                        throw new ArgumentException(string.Format("driveConfiguration.MountingKit.SapCacosId has value '{0}', driveConfiguration.MountingKit.SapCacosId.", driveConfiguration.MountingKit.SapCacosId));
                }
            }

            if (axisSetup == Zallevia.TornetorProjectGenerator.Contracts.AxisSetup.ConnectingShaft)
            {
                IMountingKitRepository mountingKitRepository = repositoryFactory.GetMountingKitRepository();
                // The repository returns either the axis's connection shaft kit or a default kit;
                // its Id is used whether or not a shaft description was checked.
                MountingKit mountingKitConnectionShaft = mountingKitRepository.GetConnectionShaftOrDefaultMountingKitConnectionShaft(axis);

                if (driveConfiguration.Axis.ConnectingShaft != null)
                {
                        // A kit with a non-null id must match the requested shaft id exactly.
                        if (mountingKitConnectionShaft.SapCacosID != null &&
                            mountingKitConnectionShaft.SapCacosID != driveConfiguration.Axis.ConnectingShaft.SapCacosId)
                        {
                            throw new ArgumentException(string.Format("driveConfiguration.Axis.ConnectingShaft.SapCacosId has value '{0}', driveConfiguration.Axis.ConnectingShaft.SapCacosId is invalid.", driveConfiguration.Axis.ConnectingShaft.SapCacosId));
                        }

                        // When the default kit with id NoDataId comes back, only a requested shaft
                        // id of 0 is accepted.
                        if (mountingKitConnectionShaft.Id == NoDataId && driveConfiguration.Axis.ConnectingShaft.SapCacosId != 0)
                        {
                            throw new ArgumentException(string.Format("driveConfiguration.Axis.ConnectingShaft.SapCacosId has value '{0}', driveConfiguration.Axis.ConnectingShaft.SapCacosId is invalid.", driveConfiguration.Axis.ConnectingShaft.SapCacosId));
                        }
                    }
                    
                mountingKitConnectionShaftId = mountingKitConnectionShaft.Id;
            }

            // Positional arguments must stay in the order Load expects. The shaft length is null
            // when no ConnectingShaft is given, which only happens under NormalSetup.
            configuration.Load(repositoryFactory, controller.Id, loadVoltage, motor.Id, cableLength, motorGearDataId, motorGearRatio, axis.Id, axisLength1, false, axisFeedConstant, null, axisSetupValue, false, driveConfiguration.Axis.ConnectingShaft?.Length, mountingKitId, mountingKitConnectionShaftId);

            return configuration;
        }
        #endregion
    }
}
