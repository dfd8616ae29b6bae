/*
 * Feeds the shared DriveComponentsValidator the CMMT-AS enumeration entries for its motor types
 * and ENCC encoder types. Each override returns one fixed EnumEntry, and the validation itself
 * stays in the base class.
 */
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.DriveComponents
{
    public class CmmtAsDriveComponentsValidator : DriveComponentsValidator
    {
        public CmmtAsDriveComponentsValidator(IDriveComponentService service) : base(service)
        {

        }

        /// <summary>
        /// Three motor types are mapped: stepper, servo and EMCA.
        /// </summary>
        protected override EnumEntry MotorTypeStepperEnumEntry => MotorType.MotorTypeStepper;

        protected override EnumEntry MotorTypeServoEnumEntry => MotorType.MotorTypeServo;

        protected override EnumEntry MotorTypeEmcaEnumEntry => MotorType.MotorTypeEmca;

        /// <summary>
        /// Four ENCC encoder types are mapped: Nikon, EnDat 2.1, EnDat 2.2 and Hiperface.
        /// </summary>
        protected override EnumEntry EncoderTypeEnccNikonEnumEntry => ENCC_EncoderTypes.ENCC_Nikon;

        protected override EnumEntry EncoderTypeEnccEnDat21EnumEntry => ENCC_EncoderTypes.ENCC_EnDat21;

        protected override EnumEntry EncoderTypeEnccEnDat22EnumEntry => ENCC_EncoderTypes.ENCC_EnDat22;

        protected override EnumEntry EncoderTypeEnccHiperfaceEnumEntry => ENCC_EncoderTypes.ENCC_Hiperface;
    }
}
