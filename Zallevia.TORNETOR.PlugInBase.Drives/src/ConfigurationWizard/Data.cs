// The drive plug-ins' parameter file creation reads a configuration of the drive system.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data
{
    /// <summary>A drive configuration: the components chosen for a drive system.</summary>
    public class Configuration
    {
        public Configuration()
        {
            AxisOptions = new AxisOptions();
        }

        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller Controller { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor Motor { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Gear MotorGear { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Axis Axis { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.MountingKit MountingKit { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.MountingKit MountingKitConnectionShaft { get; set; }
        public AxisOptions AxisOptions { get; set; }

        /// <summary>The unit systems the configuration's values are shown in.</summary>
        public enum LinearMeasurementSystems
        {
            SI,
            Imperial,
            // the CMMS-ST's names
            Millimetre = SI,
            Inch = Imperial,
            // the EMCA's name
            US = Imperial,
            // the CMMP-AS's names
            MM = SI,
            IN = Imperial
        }

        /// <summary>The unit system the configuration's linear values are shown in.</summary>
        public LinearMeasurementSystems LinearMeasurementSystem { get; set; }

        /// <summary>The id of the controller (null: none); setting it looks the controller up in the repository factory.</summary>
        public int? ControllerId
        {
            get { return Controller != null ? Controller.Id : (int?)null; }
            set
            {
                Controller = value.HasValue && RepositoryFactory != null
                    ? RepositoryFactory.GetControllerRepository().GetControllerById(value.Value)
                    : null;
            }
        }

        /// <summary>Looks the motor up again for the configuration's controller (after the controller changed).</summary>
        public void ReloadMotor()
        {
            if (Motor != null && Controller != null && RepositoryFactory != null)
            {
                Motor = RepositoryFactory.GetMotorRepository().GetMotorById(Controller, Motor.Id);
            }
        }

        /// <summary>Whether the configuration is the wizard's copy, not yet taken by the project.</summary>
        public bool Uncommitted { get; set; }

        public enum RotativeMeasurementSystems
        {
            Angular,
            AngularInSeconds,
            // the CMMS-ST's names
            Degree = Angular,
            Revolution = AngularInSeconds,
            // the EMCA's names (as its system of measurements: degrees in SI, revolutions in US units)
            SI = Degree,
            US = Revolution,
            // the CMMP-AS's names
            Deg = Degree,
            U = Revolution
        }

        /// <summary>How the axis moves its load: along a line or around an axis.</summary>
        public enum AxisConstructionType
        {
            Linear,
            Rotative
        }

        /// <summary>The plug-ins' own data of the configuration (e.g. the controller's option slot), by the plug-in's key.</summary>
        public System.Collections.Generic.Dictionary<string, IConfigurationData> Data { get; private set; } =
            new System.Collections.Generic.Dictionary<string, IConfigurationData>();

        /// <summary>The database the wizard's panels choose from.</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory RepositoryFactory { get; set; }

        /// <summary>The search of the wizard's panels for a device by the user's input.</summary>
        public DeviceBrokerFactory DeviceBrokerFactory
        {
            get { return RepositoryFactory != null ? new DeviceBrokerFactory(RepositoryFactory) : null; }
        }

        /// <summary>Load voltage of the controller (V).</summary>
        public double LoadVoltage { get; set; }

        public double WorkingStroke { get; set; }
        public bool Unlimited { get; set; }
        public double FeedConstant { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction MotorGearRatio { get; set; }
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup AxisSetup { get; set; }

        /// <summary>The data of the motor when the user defines it himself (Motor.IsUserDefinedMotor).</summary>
        public UserDefinedMotor UserDefinedMotor { get; set; } = new UserDefinedMotor();

        /// <summary>The bounds of the working stroke the wizard accepts, per unit system (the plug-in sets them).</summary>
        public double MinimumLinearWorkingStrokeMetric { get; set; }
        public double MaximumLinearWorkingStrokeMetric { get; set; }
        public double MinimumLinearWorkingStrokeImperial { get; set; }
        public double MaximumLinearWorkingStrokeImperial { get; set; }
        public double MinimumRotativeWorkingStrokeRevolution { get; set; }
        public double MaximumRotativeWorkingStrokeRevolution { get; set; }
        public double MinimumRotativeWorkingStrokeDegree { get; set; }
        public double MaximumRotativeWorkingStrokeDegree { get; set; }

        /// <summary>The plug-in's calculation of the longest working stroke from motor gear, external gear, feed constant and axis type.</summary>
        public Func<Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction, double, AxisConstructionType, double> CalculateMaximumWorkingStroke { get; set; }

        /// <summary>Whether nothing is chosen yet (a new device): no controller, motor or axis.</summary>
        public bool Virgin
        {
            get { return Controller == null && Motor == null && Axis == null; }
        }

        /// <summary>
        /// Takes the project's configuration (the ids of its components, looked up in the repository factory; an id the
        /// database doesn't hold leaves that component empty) and the values of its axis.
        /// </summary>
        public void Load(int controllerId, double loadVoltage, int motorId, int gearId,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction gearRatio, int axisId, double workingStroke,
                         bool unlimited, double feedConstant, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction externalGear,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup,
                         bool enableClosedLoopHardwareMotorSettings, double? unmountedUnitConfigurationStringNumber,
                         int axisOptionMounting, int? axisOptionsExternalEncoderId)
        {
            Controller = RepositoryFactory.GetControllerRepository().GetControllerById(controllerId);
            Motor = Controller != null ? RepositoryFactory.GetMotorRepository().GetMotorById(Controller, motorId) : null;
            MotorGear = gearId != 0 ? RepositoryFactory.GetMotorRepository().GetGearById(gearId) : null;
            Axis = RepositoryFactory.GetAxisRepository().GetAxisById(axisId);
            MountingKit = axisOptionMounting != 0 ? RepositoryFactory.GetMountingKitRepository().GetMountingKitById(axisOptionMounting) : null;
            LoadVoltage = loadVoltage;
            MotorGearRatio = gearRatio;
            WorkingStroke = workingStroke;
            Unlimited = unlimited;
            FeedConstant = feedConstant;
            AxisSetup = axisSetup;
            AxisOptions = new AxisOptions { ExternalGear = externalGear };
        }

        /// <summary>
        /// As Load above, in the CMMP-AS's form: the components by their ids (with the configuration's load voltage and axis
        /// setup), the motor gear's ratio, and the external gear and the parallel mounting of the motor (null: none).
        /// </summary>
        public void Load(int controllerId, int motorId, int gearId, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction gearRatio,
                         int axisId, double workingStroke, bool unlimited, double feedConstant,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction externalGear,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction parallelMount)
        {
            Load(controllerId, LoadVoltage, motorId, gearId, gearRatio, axisId, workingStroke, unlimited, feedConstant, externalGear,
                 AxisSetup, false, null, 0, null);
            AxisOptions.ParallelMount = parallelMount;
        }

        /// <summary>Length of the motor cable (m).</summary>
        public double MotorCableLength { get; set; }

        /// <summary>Length of the connecting shaft (null: none).</summary>
        public double? ConnectionShaftLength { get; set; }

        /// <summary>
        /// As Load, from the project generator's configuration: the repository factory to look the components up in, the
        /// motor cable, the motor gear by its data id, and the connecting shaft's mounting kit and length.
        /// </summary>
        public void Load(Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory repositoryFactory, int controllerId,
                         double loadVoltage, int motorId, double motorCableLength, int gearDataId,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction gearRatio, int axisId, double workingStroke,
                         bool unlimited, double feedConstant, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction externalGear,
                         Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup,
                         bool enableClosedLoopHardwareMotorSettings, double? connectionShaftLength, int mountingKitId,
                         int mountingKitConnectionShaftId)
        {
            RepositoryFactory = repositoryFactory;
            Load(controllerId, loadVoltage, motorId, 0, gearRatio, axisId, workingStroke, unlimited, feedConstant, externalGear,
                 axisSetup, enableClosedLoopHardwareMotorSettings, connectionShaftLength, mountingKitId, null);
            MotorGear = repositoryFactory.GetMotorRepository().GetGearByDataId(gearDataId);
            MountingKitConnectionShaft = mountingKitConnectionShaftId != 0
                ? repositoryFactory.GetMountingKitRepository().GetMountingKitById(mountingKitConnectionShaftId)
                : null;
            MotorCableLength = motorCableLength;
            ConnectionShaftLength = connectionShaftLength;
        }

        /// <summary>A copy the wizard changes (the original stays until the change is taken).</summary>
        public Configuration Clone()
        {
            var copy = (Configuration)MemberwiseClone();
            copy.AxisOptions = new AxisOptions { ExternalGear = AxisOptions != null ? AxisOptions.ExternalGear : null, ParallelMount = AxisOptions != null ? AxisOptions.ParallelMount : null };
            copy.Data = new System.Collections.Generic.Dictionary<string, IConfigurationData>();
            foreach (var entry in Data)
            {
                var cloneable = entry.Value as ICloneable;
                copy.Data.Add(entry.Key, cloneable != null ? (IConfigurationData)cloneable.Clone() : entry.Value);
            }
            return copy;
        }
    }

    /// <summary>A motor the user defines himself, by its data.</summary>
    public class UserDefinedMotor
    {
        public UserDefinedMotor()
        {
            MotorData = new MotorData();
            MeasuringSystem = new MeasuringSystem();
            TemperatureMonitoring = new TemperatureMonitoring();
        }

        public string MotorName { get; set; }

        public MotorData MotorData { get; set; }

        public MeasuringSystem MeasuringSystem { get; set; }

        public TemperatureMonitoring TemperatureMonitoring { get; set; }

        /// <summary>The file of the motor (its folder where the motor is new).</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement.UserDefinedMotorDocument Document { get; set; }
    }

    /// <summary>The data of a user-defined motor.</summary>
    public class MotorData
    {
        /// <summary>V.</summary>
        public double NominalVoltage { get; set; }
        public double MaximumTorque { get; set; }
        public double MaximumCurrent { get; set; }
        public double RatedCurrent { get; set; }
        public double VelocityLimit { get; set; }
        public double TorqueConstant { get; set; }
        public double MotorResistance { get; set; }
        public double MotorInductance { get; set; }
        public double RotorMomentOfInertia { get; set; }
        public int PolePairs { get; set; }
    }

    /// <summary>The encoder of a user-defined motor.</summary>
    public class MeasuringSystem
    {
        public enum EncoderTypes
        {
            Analogue,
            Digital,
            SinCos,
            SerialEnDat21,
            SerialEnDat22,
            SerialHiperface
        }

        public enum PowerSupplies
        {
            P5V,
            P12V
        }

        public EncoderTypes EncoderType { get; set; }
        public PowerSupplies PowerSupply { get; set; }
        public int LineCount { get; set; }
        public bool WithABTrack { get; set; }
        public bool WithIndexTrack { get; set; }
        public bool Yaskawa { get; set; }
        public bool WithReferencePulse { get; set; }
        public bool WithZ0Track { get; set; }
        public bool WithZ1Track { get; set; }
    }

    /// <summary>The temperature monitoring of a user-defined motor.</summary>
    public class TemperatureMonitoring
    {
        public enum Sensors
        {
            NotActive,
            Switch,
            Thermistor
        }

        public enum SwitchTypes
        {
            OpenConductOver,
            ClosedConductOver
        }

        public enum AnalogueSensorTypes
        {
            KTY81_822xx,
            KTY81_821xx,
            KTY83_1xx,
            KTY84_1xx,
            UserDefined
        }

        public Sensors Sensor { get; set; }
        public SwitchTypes SwitchType { get; set; }
        public AnalogueSensorTypes SensorType { get; set; }
        public int OvertemperatureMotor { get; set; }
        public bool MotorTemperatureWarningActive { get; set; }
        public int MotorTemperatureWarning { get; set; }
        public bool ShortCircuitMonitoringActive { get; set; }
        public int ShortCircuitMonitoring { get; set; }
        public bool WireBreakMonitoringActive { get; set; }
        public int WireBreakMonitoring { get; set; }
        public int Resistance25 { get; set; }
        public int Resistance100 { get; set; }
    }

    /// <summary>Data a plug-in keeps in a configuration (Configuration.Data) beside the components.</summary>
    public interface IConfigurationData
    {
    }

    /// <summary>Creates the device searches of the configuration wizard's panels.</summary>
    public class DeviceBrokerFactory
    {
        private readonly Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory repositoryFactory;

        public DeviceBrokerFactory(Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.ControllerDeviceBroker GetControllerDeviceBroker()
        {
            return new Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.ControllerDeviceBroker(repositoryFactory);
        }
    }

    /// <summary>The options of the configuration's axis.</summary>
    public class AxisOptions
    {
        /// <summary>The gear outside the axis (null: none).</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction ExternalGear { get; set; }

        /// <summary>The parallel mounting of the motor (its ratio; null: none).</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.Fraction ParallelMount { get; set; }
    }

    /// <summary>A controller/motor/axis unit sold as one (its order code Identcode and OMS id).</summary>
    public class OmsSystem
    {
        public string OmsId { get; set; }
        public string Identcode { get; set; }
        public int? ControllerIdentificationId { get; set; }
        public int? MotorIdentificationId { get; set; }
        public int? AxisMotorUnitId { get; set; }
        /// <summary>Stroke in mm.</summary>
        public double Length { get; set; }
    }
}
