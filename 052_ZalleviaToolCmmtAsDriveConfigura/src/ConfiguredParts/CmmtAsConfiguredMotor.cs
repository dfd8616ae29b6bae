/*
 * Specialises the shared configured motor for CMMT-AS. It maps each encoder type, encoder protocol
 * and temperature sensor variant the base class distinguishes to this family's enumeration
 * entries. Encoder type entries come from the internal enumerations, while protocol and sensor
 * entries come from the public ones. The internal motor type is fixed, and GetNewObject recreates
 * this subclass with the same motor and service.
 */
using Zallevia.Drives.Configuration.Contract;
using static Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using static Zallevia.Tool.CmmtAs.CommonLib.InternalEnumerations;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts
{
    public class CmmtAsConfiguredMotor : ConfiguredMotor
    {
        public CmmtAsConfiguredMotor(IMotor motor, IDriveComponentService service) : base(motor, service)
        {
        }

        /// <summary>
        /// Always servo, whatever motor was passed to the constructor.
        /// </summary>
        protected override EnumEntry InternalMotorType => Enumerations.MotorType.MotorTypeServo;

        /// <summary>
        /// Single-turn, multi-turn, relative and none are the four encoder type configurations this
        /// motor can resolve to.
        /// </summary>
        protected override EnumEntry EncoderTypeSingleTurnEnumEntry => EncoderTypeConfiguration.SingleTurn;

        protected override EnumEntry EncoderTypeMultiTurnEnumEntry => EncoderTypeConfiguration.MultiTurn;

        protected override EnumEntry EncoderTypeRelativeEnumEntry => EncoderTypeConfiguration.Relative;

        protected override EnumEntry EncoderTypeNoneEnumEntry => EncoderTypeConfiguration.None;

        /// <summary>
        /// Seven protocols are mapped: none, EnDat 2.2, EnDat 2.1, Hiperface, Nikon, incremental
        /// and BiSS-C.
        /// </summary>
        protected override EnumEntry EncoderProtocolEnccNone => ENCC_EncoderTypes.ENCC_None;

        protected override EnumEntry EncoderProtocolEnccEndat22 => ENCC_EncoderTypes.ENCC_EnDat22;

        protected override EnumEntry EncoderProtocolEnccEndat21 => ENCC_EncoderTypes.ENCC_EnDat21;

        protected override EnumEntry EncoderProtocolEnccHiperface => ENCC_EncoderTypes.ENCC_Hiperface;

        protected override EnumEntry EncoderProtocolEnccNikon => ENCC_EncoderTypes.ENCC_Nikon;

        protected override EnumEntry EncoderProtocolEnccIncrement => ENCC_EncoderTypes.ENCC_Increment;

        protected override EnumEntry EncoderProtocolEnccBissC => ENCC_EncoderTypes.ENCC_BissC;

        /// <summary>
        /// Motor temperature can come from a PTC sensor or from the encoder, or be marked as not
        /// connected.
        /// </summary>
        protected override EnumEntry TemperatureSensorTypePTC => TemperatureSensorType.TEMPSENSOR_TYPE_PTC;

        protected override EnumEntry TemperatureSensorTypeEncoder => TemperatureSensorType.TEMPSENSOR_TYPE_ENCODER;

        protected override EnumEntry TemperatureSensorTypeNotConnected => TemperatureSensorType.TEMPSENSOR_TYPE_NOT_CONNECTED;

        /// <summary>
        /// Copies keep the CMMT-AS overrides because the motor and service are handed to a new
        /// instance of this class.
        /// </summary>
        protected override ConfiguredMotor GetNewObject() => new CmmtAsConfiguredMotor(Motor, _service);
    }
}
