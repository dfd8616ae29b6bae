/*
 * Adapts the shared drive component set validator to the CMMT-AS family by returning this family's
 * own enumeration entries for motor types and encoder protocols. The base class receives the
 * component service unchanged and gets its concrete motor and encoder entries from these
 * overridden properties.
 */
using static Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using Zallevia.Tool.Drives.DriveConfiguration.Logic;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DriveConfiguration
{
    public class CmmtAsDriveComponentSetValidator : DriveComponentSetValidator
    {
        public CmmtAsDriveComponentSetValidator(IDriveComponentService service) : base(service)
        {
        }

        protected override EnumEntry MotorTypeStepperEnumEntry => MotorType.MotorTypeStepper;

        protected override EnumEntry MotorTypeServoEnumEntry => MotorType.MotorTypeServo;

        protected override EnumEntry MotorTypeEmcaEnumEntry => MotorType.MotorTypeEmca;

        /// <summary>
        /// Four encoder protocols are supplied here: Nikon, EnDat 2.1, EnDat 2.2 and Hiperface. The
        /// incremental, BiSS-C and none entries that the configured motor maps are not among them.
        /// </summary>
        protected override EnumEntry EncoderTypeEnccNikonEnumEntry => ENCC_EncoderTypes.ENCC_Nikon;

        protected override EnumEntry EncoderTypeEnccEnDat21EnumEntry => ENCC_EncoderTypes.ENCC_EnDat21;

        protected override EnumEntry EncoderTypeEnccEnDat22EnumEntry => ENCC_EncoderTypes.ENCC_EnDat22;

        protected override EnumEntry EncoderTypeEnccHiperfaceEnumEntry => ENCC_EncoderTypes.ENCC_Hiperface;
    }
}
