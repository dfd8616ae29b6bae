// The consistency check of the configured drive chain. ElectricDriveComponents.Validate hands each component container
// the errors and warnings kept under its key (ServoDrive, Motor, Axis, Gear1-3, MountingKit); the CMMT-AS validator (053)
// names the motor and encoder enumeration entries. Every finding is a warning, as the texts (the Validate* translations)
// ask the user to double check.
using System.Collections.Generic;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>The errors and warnings of a check, each list under the key of the component it concerns.</summary>
    public class ValidationResult
    {
        public Dictionary<string, List<string>> Errors { get; } = new Dictionary<string, List<string>>();

        public Dictionary<string, List<string>> Warnings { get; } = new Dictionary<string, List<string>>();

        public void AddWarning(string component, string text)
        {
            if (!Warnings.TryGetValue(component, out var list))
            {
                Warnings[component] = list = new List<string>();
            }

            list.Add(text);
        }
    }

    public abstract class DriveComponentsValidator
    {
        protected DriveComponentsValidator(IDriveComponentService service)
        {
            Service = service;
        }

        protected IDriveComponentService Service { get; }

        protected abstract EnumEntry MotorTypeStepperEnumEntry { get; }

        protected abstract EnumEntry MotorTypeServoEnumEntry { get; }

        protected abstract EnumEntry MotorTypeEmcaEnumEntry { get; }

        protected abstract EnumEntry EncoderTypeEnccNikonEnumEntry { get; }

        protected abstract EnumEntry EncoderTypeEnccEnDat21EnumEntry { get; }

        protected abstract EnumEntry EncoderTypeEnccEnDat22EnumEntry { get; }

        protected abstract EnumEntry EncoderTypeEnccHiperfaceEnumEntry { get; }

        /// <summary>
        /// Checks the configured chain: a connected motor without axis components (motor, gear, mounting kit) on an axis, a
        /// digital encoder slower than the motor, and a supply voltage below the motor's.
        /// </summary>
        public ValidationResult Validate(IElectricDriveComponents components)
        {
            var result = new ValidationResult();
            if (components == null)
            {
                return result;
            }

            var motorContainer = components.MotorConfigurationContainer;
            var axisContainer = components.AxisConfigurationContainer;
            var motor = motorContainer?.IsConfigured == true ? motorContainer.Motor : null;
            var axisConfigured = axisContainer?.IsConfigured == true;

            if (axisConfigured && motor == null && components.ServoDriveConfigurationContainer?.IsConfigured == true)
            {
                result.AddWarning("Motor", Translation.ValidateMotorGearMotorText);
            }

            if (axisConfigured && motor != null)
            {
                if (components.Gear1ConfigurationContainer?.IsConfigured != true)
                {
                    result.AddWarning("Gear1", Translation.ValidateMotorGearGearText);
                }

                if (components.MountingKitConfigurationContainer?.IsConfigured != true)
                {
                    result.AddWarning("MountingKit", Translation.ValidateMotorAxisGearMountingKitText);
                }
            }

            if (motor != null && IsServoMotor(motorContainer) && HasDigitalEncoder(motorContainer) &&
                motor.EncoderRotationSpeed.HasValue && motor.MaximumRotationSpeed.HasValue &&
                motor.EncoderRotationSpeed.Value < motor.MaximumRotationSpeed.Value)
            {
                result.AddWarning("Motor", Translation.ValidateServoDriveMotorEncoderText);
            }

            var controller = components.ServoDriveConfigurationContainer?.IsConfigured == true ? components.ServoDriveConfigurationContainer.ServoDrive : null;
            var supplyVoltage = controller?.LoadVoltage;
            if (motor != null && supplyVoltage.HasValue && motor.Voltage.HasValue && supplyVoltage.Value < motor.Voltage.Value)
            {
                result.AddWarning("ServoDrive", Translation.ValidateServoDriveMotorVoltageText);
            }

            return result;
        }

        private bool IsServoMotor(IMotorConfigurationContainer motorContainer)
        {
            var motorType = motorContainer.MotorType?.ObjectValue as EnumEntry;
            return motorType == null
                ? motorContainer.Motor?.MotorType == MotorType.Servo
                : Equals(motorType, MotorTypeServoEnumEntry) || Equals(motorType, MotorTypeEmcaEnumEntry);
        }

        private bool HasDigitalEncoder(IMotorConfigurationContainer motorContainer)
        {
            var encoderType = motorContainer.MotorEncoderType?.ObjectValue as EnumEntry;
            return new[] { EncoderTypeEnccNikonEnumEntry, EncoderTypeEnccEnDat21EnumEntry, EncoderTypeEnccEnDat22EnumEntry, EncoderTypeEnccHiperfaceEnumEntry }
                .Any(e => Equals(e, encoderType));
        }
    }

    /// <summary>Helpers of the drive-component containers.</summary>
    public static class DriveComponentsHelper
    {
    }
}
