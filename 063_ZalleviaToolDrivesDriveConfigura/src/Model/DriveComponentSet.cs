/*
 * Holds one drive configuration. The constructor stores numeric ids for the servo drive, motor,
 * axis, mounting kit, three gears and a connection shaft, and Initialize resolves those ids into
 * component objects through the component service. Gears and RelevantGear derive views over the
 * three gear slots. The remaining properties are value-container wrappers for motor, axis and gear
 * parameters plus factory delegates for creating them; the class only stores both. Initialize must
 * run before the component properties are read, unless they are assigned directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.Model
{
    public class DriveComponentSet
    {
        /// <summary>
        /// Keyed by component name. The values are the boxed int ids fixed in the constructor, and
        /// only Initialize reads them.
        /// </summary>
        private readonly Dictionary<string, object> _ids;

        /// <summary>
        /// A null argument falls back to its parameter's default. Gear and connection-shaft ids
        /// that are zero or negative are also replaced by 6, while the first four ids keep zero or
        /// negative values. Example: new DriveComponentSet(12, null, 3, 0, -1) stores ServoDrive
        /// 12, Motor 0, Axis 3, MountingKit 0 and Gear1 6, and the other gears and the shaft keep
        /// 6.
        /// </summary>
        public DriveComponentSet(int? servoDrive = 0, int? motor = 0, int? axis = 0, int? mountingKit = 0, int? gear = 6,
            int? internalGear = 6, int? externalGear = 6, int? connectionShaft = 6)
        {
            if (!servoDrive.HasValue)
            {
                servoDrive = 0;
            }

            if (!motor.HasValue)
            {
                motor = 0;
            }

            if (!axis.HasValue)
            {
                axis = 0;
            }

            if (!mountingKit.HasValue)
            {
                mountingKit = 0;
            }

            if (!gear.HasValue)
            {
                gear = 6;
            }

            if (!internalGear.HasValue)
            {
                internalGear = 6;
            }

            if (!externalGear.HasValue)
            {
                externalGear = 6;
            }

            if (!connectionShaft.HasValue)
            {
                connectionShaft = 6;
            }

            // Gear1, Gear2 and Gear3 hold the gear, internalGear and externalGear arguments, in
            // that order.
            _ids = new Dictionary<string, object>
            {
                {"ServoDrive", servoDrive.Value},
                {"Motor", motor.Value},
                {"Axis", axis.Value},
                {"MountingKit", mountingKit.Value},
                {"Gear1", gear > 0 ? gear : 6},
                {"Gear2", internalGear > 0 ? internalGear : 6},
                {"Gear3", externalGear > 0 ? externalGear : 6},
                {"ConnectionShaft", connectionShaft > 0 ? connectionShaft : 6}
            };
        }

        /// <summary>
        /// Each id is turned into its string form and looked up by interface type, with
        /// string.Empty as the second argument; the connection shaft is resolved as an
        /// IMountingKit. Every call overwrites all eight component properties, including any values
        /// assigned directly before.
        /// </summary>
        public void Initialize(IDriveComponentService service)
        {
            ServoDrive = service.FindById<IController>(_ids["ServoDrive"].ToString(), string.Empty);
            Motor = service.FindById<IMotor>(_ids["Motor"].ToString(), string.Empty);
            Axis = service.FindById<IAxis>(_ids["Axis"].ToString(), string.Empty);
            MountingKit = service.FindById<IMountingKit>(_ids["MountingKit"].ToString(), string.Empty);
            Gear1 = service.FindById<IGear>(_ids["Gear1"].ToString(), string.Empty);
            Gear2 = service.FindById<IGear>(_ids["Gear2"].ToString(), string.Empty);
            Gear3 = service.FindById<IGear>(_ids["Gear3"].ToString(), string.Empty);
            ConnectionShaft = service.FindById<IMountingKit>(_ids["ConnectionShaft"].ToString(), string.Empty);
        }

        public IController ServoDrive { get; set; }
        public IMotor Motor { get; set; }
        public IAxis Axis { get; set; }
        public IMountingKit MountingKit { get; set; }
        public IMountingKit ConnectionShaft { get; set; }
        public IGear Gear3 { get; set; }
        public IGear Gear1 { get; set; }
        public IGear Gear2 { get; set; }

        /// <summary>
        /// Builds a new list on each access with Gear1, Gear2 and Gear3 in that order, dropping
        /// null slots, so callers get between zero and three gears.
        /// </summary>
        public IEnumerable<IGear> Gears =>
            new List<IGear> {Gear1, Gear2, Gear3}.Where(g => g != null).ToList();

        /// <summary>
        /// Returns the first gear, in Gears order, whose IdentificationId has a value other than 6
        /// or 10. Failing that, it returns the first gear whose id is 6, and otherwise null; gears
        /// with no id are never chosen. Example: ids 6, 10, 15 give the gear with 15, ids 10, 6
        /// give the gear with 6, and id 10 alone gives null. The getter rebuilds Gears for each of
        /// its up to three queries.
        /// </summary>
        public IGear RelevantGear
        {
            get
            {
                return Gears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value != 6 && g.IdentificationId.Value != 10).FirstOrDefault() != null ? 
                        Gears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value != 6 && g.IdentificationId.Value != 10).FirstOrDefault() : 
                        Gears.Where(g => g.IdentificationId.HasValue && g.IdentificationId.Value == 6).FirstOrDefault();
            }
        }

        /// <summary>
        /// Plain flags that this class neither sets nor computes.
        /// </summary>
        public bool IsCompleted { get; set; }
        public bool IsValid { get; set; }
        public bool IsSupported { get; set; }

        public ConfigValueContainerWrapper GearTrainNumerator { get; set; }
        public ConfigValueContainerWrapper GearTrainDenominator { get; set; }

        #region Drive

        // Motor
        public LockableConfigValueContainerWrapper MotorIdentCode { get; set; }
        public LockableConfigValueContainerWrapper MotorRatedCurrent { get; set; }
        public LockableConfigValueContainerWrapper MotorMaxCurrent { get; set; }
        public LockableConfigValueContainerWrapper MotorRatedVoltage { get; set; }
        public LockableConfigValueContainerWrapper MotorMaxRevolutions { get; set; }        
        public LockableConfigValueContainerWrapper MotorRatedVelocity { get; set; }
        public LockableConfigValueContainerWrapper MotorTorqueConstant { get; set; }
        public LockableConfigValueContainerWrapper MotorResistance { get; set; }
        public LockableConfigValueContainerWrapper MotorInductance { get; set; }
        public LockableConfigValueContainerWrapper MotorRotorInertia { get; set; }
        public LockableConfigValueContainerWrapper MotorPolePairs { get; set; }
        public LockableConfigValueContainerWrapper MotorEncoderProtocol { get; set; }
        public LockableConfigValueContainerWrapper MotorBrakeAvailable { get; set; }
        public LockableConfigValueContainerWrapper MotorTemperatureSensorTyp { get; set; }
        public LockableConfigValueContainerWrapper MotorTemperatureSensorCharacteristic { get; set; }
        public LockableConfigValueContainerWrapper MotorI2TTimeUser { get; set; }
        public LockableConfigValueContainerWrapper MotorType { get; set; }
        /// <summary>
        /// These last motor entries use the Internal wrapper types instead of the lockable type
        /// above, and their factories below return the same Internal types.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper MotorEncoderType { get; set; }
        public InternalLockableConfigValueContainerWrapper MotorMaxTorque { get; set; }
        public InternalLockableConfigValueContainerWrapper MotorRatedTorque { get; set; }
        public InternalLockableConfigValueContainerWrapper MotorEMKConstant { get; set; }
        public InternalConfigValueContainerWrapper ComputingTimeMeasuringSystem { get; set; }

        /// <summary>
        /// Each motor wrapper property has a factory here with the same name prefixed by create.
        /// The exception is ComputingTimeMeasuringSystem, whose factory is
        /// createMotorComputingTimeMeasuringSystem. The class stores these delegates without
        /// invoking them, so each wrapper stays null until it is assigned.
        /// </summary>
        public Func<LockableConfigValueContainerWrapper> createMotorIdentCode { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorRatedCurrent { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorMaxCurrent { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorRatedVoltage { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorMaxRevolutions { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorRatedVelocity { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorTorqueConstant { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorResistance { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorInductance { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorRotorInertia { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorPolePairs { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorEncoderProtocol { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorBrakeAvailable { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorTemperatureSensorTyp { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorTemperatureSensorCharacteristic { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorI2TTimeUser { get; set; }
        public Func<LockableConfigValueContainerWrapper> createMotorType { get; set; }
        public Func<InternalLockableConfigValueContainerWrapper> createMotorEncoderType { get; set; }
        public Func<InternalLockableConfigValueContainerWrapper> createMotorMaxTorque { get; set; }
        public Func<InternalLockableConfigValueContainerWrapper> createMotorRatedTorque { get; set; }
        public Func<InternalLockableConfigValueContainerWrapper> createMotorEMKConstant { get; set; }
        public Func<InternalConfigValueContainerWrapper> createMotorComputingTimeMeasuringSystem { get; set; }

        // Axis
        public WriteableConfigValueContainerWrapper AxisUserUnit { get; set; }
        /// <summary>
        /// Sits with the axis values but uses the internal lockable wrapper type, the type that
        /// CreateFeedConstant returns.
        /// </summary>
        public InternalLockableConfigValueContainerWrapper FeedConstant { get; set; }
        public ReadableConfigValueContainerWrapper AxisIdentCode { get; set; }
        public ReadableConfigValueContainerWrapper AxisSetup { get; set; }
        public ReadableConfigValueContainerWrapper AxisWorkingStroke { get; set; }
        public ConfigValueContainerWrapper AxisWorkingStrokeMM { get; set; }
        public ConfigValueContainerWrapper AxisWorkingStrokeU { get; set; }
        public ConfigValueContainerWrapper Unlimited { get; set; }

        /// <summary>
        /// These axis factories drop the Axis prefix of the properties they match by name and type.
        /// For example, CreateSetup returns the wrapper type of AxisSetup, and CreateUserUnit
        /// returns that of AxisUserUnit.
        /// </summary>
        public Func<ReadableConfigValueContainerWrapper> CreateAxisIdentCode { get; set; }
        public Func<ReadableConfigValueContainerWrapper> CreateSetup { get; set; }
        public Func<ConfigValueContainerWrapper> CreateUnlimited { get; set; }
        public Func<WriteableConfigValueContainerWrapper> CreateUserUnit { get; set; }
        public Func<ReadableConfigValueContainerWrapper> CreateWorkingStroke { get; set; }
        public Func<ConfigValueContainerWrapper> CreateWorkingStrokeMM { get; set; }
        public Func<ConfigValueContainerWrapper> CreateWorkingStrokeU { get; set; }
        public Func<InternalLockableConfigValueContainerWrapper> CreateFeedConstant { get; set; }

        // Gear
        public LockableConfigValueContainerWrapper GearRatioNumerator { get; set; }
        public LockableConfigValueContainerWrapper GearRatioDenominator { get; set; }

        // Mechanic
        public LockableConfigValueContainerWrapper AxisInternalGearRatioNumerator { get; set; }        
        public LockableConfigValueContainerWrapper AxisInternalGearRatioDenominator { get; set; }
        public LockableConfigValueContainerWrapper AxisExternalGearRatioNumerator { get; set; }
        public LockableConfigValueContainerWrapper AxisExternalGearRatioDenominator { get; set; }

        /// <summary>
        /// Three numerator and denominator factory pairs, one per gear slot, all returning the
        /// lockable wrapper type. No property carries the Gear1, Gear2 or Gear3 names, so the class
        /// itself does not tie these factories to the ratio properties above.
        /// </summary>
        public Func<LockableConfigValueContainerWrapper> CreateGear1Numerator { get; set; }
        public Func<LockableConfigValueContainerWrapper> CreateGear1Denominator { get; set; }
        public Func<LockableConfigValueContainerWrapper> CreateGear2Numerator { get; set; }
        public Func<LockableConfigValueContainerWrapper> CreateGear2Denominator { get; set; }
        public Func<LockableConfigValueContainerWrapper> CreateGear3Numerator { get; set; }
        public Func<LockableConfigValueContainerWrapper> CreateGear3Denominator { get; set; }

        /// <summary>
        /// These return the plain ConfigValueContainerWrapper type used by GearTrainNumerator and
        /// GearTrainDenominator.
        /// </summary>
        public Func<ConfigValueContainerWrapper> CreateGearTrainNumerator { get; set; }
        public Func<ConfigValueContainerWrapper> CreateGearTrainDenominator { get; set; }

        #endregion // Drive
    }    
}
