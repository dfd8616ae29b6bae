/*
 * Copies a motor's database record into the configuration motor variables, using a fixed fallback
 * for each nullable field the record leaves empty. The commutation angle and velocities come from
 * the record only when a controller is given and all four pre-control values are present;
 * otherwise all three are set to zero. The velocity conversion reads the controller encoder
 * resolution already stored in Params, so that value must be set before this call.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class ConfigurationHelper
    {
        /// <summary>
        /// This class should only contain static methods.
        /// </summary>
        private ConfigurationHelper()
        { }

        /// <summary>
        /// The controller argument is only tested for null; the encoder resolution is read from
        /// Params, not from it.
        /// </summary>
        public static void SetMotor(ICMMOBaseVarsT Params, Controller controller, Motor motor)
        {
            // S_Motor
            Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = motor.Id;
            // A missing motor type becomes 1 cast to MotorTypesEnum. The other fallbacks are 50
            // pole pairs, 1000 for both I2T values, 1.4 rated current, 0.0014 inductance, 2.3
            // resistance, and 0.09 for the nominal torque, which is taken from MaximumTorque.
            Params.CmmoBase.Data.Configuration.Motor.Type.Value = (CMMOBaseVarsT.MotorTypesEnum)(motor.MotorType.HasValue ? (short)motor.MotorType.Value : (short)1);
            Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value = (uint)(motor.PolePairs.HasValue ? motor.PolePairs.Value : 50);
            Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value = motor.I2TUp.HasValue ? motor.I2TUp.Value : 1000;
            Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value = motor.I2TDown.HasValue ? motor.I2TDown.Value : 1000;
            Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value = motor.RatedCurrent.HasValue ? motor.RatedCurrent.Value : 1.4;
            Params.CmmoBase.Data.Configuration.Motor.Inductance.Value = motor.MotorInductor.HasValue ? motor.MotorInductor.Value : 0.0014;
            Params.CmmoBase.Data.Configuration.Motor.Resistance.Value = motor.MotorResistor.HasValue ? motor.MotorResistor.Value : 2.3;
            Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.Value = motor.Brake;
            Params.CmmoBase.Data.Configuration.Motor.HasEncoder.Value = motor.HasEncoder;
            Params.CmmoBase.Data.Configuration.Motor.NominalTorque.Value = motor.MaximumTorque.HasValue ? motor.MaximumTorque.Value : 0.09;

            // Preliminary control (current refeed / pre-control)
            if(controller != null &&
                motor.PreliminaryControlAngle.HasValue &&
                motor.PreliminaryControlEMKConstant.HasValue &&
                motor.PreliminaryControlMinimumVelocity.HasValue &&
                motor.PreliminaryControlMaximumVelocity.HasValue)
            {
                Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value = System.Convert.ToInt32(motor.PreliminaryControlAngle.Value);
                // The velocity is divided by 60 and multiplied by the encoder resolution. For
                // example, 600 with a resolution of 4000 gives 600 / 60 = 10, and 10 × 4000 =
                // 40000.
                Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value = System.Convert.ToInt32((motor.PreliminaryControlMinimumVelocity.Value / 60) * Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value);
                Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value = System.Convert.ToInt32((motor.PreliminaryControlMaximumVelocity.Value / 60) * Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value);
            }
            else
            {
                // Setting zeros here overwrites values left by an earlier motor, so an incomplete
                // record never keeps old commutation settings.
                Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value = 0;
                Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value = 0;
                Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value = 0;
            }
        }
    }
}
