/*
 * Computes a maximum acceleration, either for a motor on its own or for an axis driven through a
 * ratio. The axis form starts from the axis's own acceleration limit. Where the stroke-limited
 * axial force from ForceLimits.GetLimitedMaximumAxialForce divided by the moved mass gives less,
 * it lowers that limit. It then converts the result with the ratio, differently for linear and
 * rotary axes, so the working stroke can change the result.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Limits
{
    public class AccelerationLimits
    {
        #region public static methods

        public static double GetMaximumAcceleration(Motor motor)
        {
            // A stored MaximumAcceleration is used as it is; otherwise it is derived from torque
            // over rotor inertia, scaled by 10000 and by 60/(2π). Example: torque 2 and inertia 4
            // give 60*2/4*10000/(2π) ≈ 47746. Both values must then be set, or .Value throws.
            if (motor.MaximumAcceleration == null)
            {
                return 60 * motor.MaximumTorque.Value / motor.RotorMomentOfInertia.Value *
                    10000 / (2 * Math.PI);
            }
            else
            {
                return motor.MaximumAcceleration.Value;
            }
        }

        /// <summary>
        /// As GetMaximumAcceleration above, in the form the CMMP-AS calls it with the axis setup (it doesn't enter the
        /// acceleration limit).
        /// </summary>
        public static double GetMaximumAcceleration(Axis axis, double weight, double gearExternal, double ratio,
           double siWorkingStroke, Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup)
        {
            return GetMaximumAcceleration(axis, weight, gearExternal, ratio, siWorkingStroke);
        }

        public static double GetMaximumAcceleration(Axis axis, double weight, double gearExternal, double ratio, 
           double siWorkingStroke)
        {
            // The axis limit scaled by 1000 stays the ceiling; maxAcceleration2 starts equal to it
            // so that the Min below returns it unchanged when no force limit applies.
            var maxAcceleration = axis.MaximumAcceleration.Value * 1000;
            double maxAcceleration2; 
            maxAcceleration2 = maxAcceleration;

            // Skipped when there is no axial force or the weight is zero, which also keeps the
            // rotary branch from dividing by zero.
            if (axis.MaximumAxialForce != null && axis.MaximumAxialForce.Value != 0 && weight != 0)
            {

                 var maximumAxialForceLimited = ForceLimits.GetLimitedMaximumAxialForce(axis, siWorkingStroke); 

                if (!axis.Linear)
                {
                    var totalWeightKg = weight * 0.0001;
                    maxAcceleration2 = maximumAxialForceLimited / (totalWeightKg) * gearExternal * 1000;
                }

                else
                {
                    // A zero guidance mass leaves the ceiling in place instead of dividing by the
                    // weight alone.
                    if (axis.MassGuidance.Value != 0)
                    {
                        maxAcceleration2 = maximumAxialForceLimited / (axis.MassGuidance.Value + weight) * 1000;
                    }
                }
            }

            maxAcceleration2 = Math.Min(maxAcceleration2, maxAcceleration);

            // Example: 10 with ratio 2 gives 10*60*2 = 1200 on a linear axis and 10/(2π)*60*2/1000
            // ≈ 0.191 on a rotary one.
            if (axis.Linear)
            {
                maxAcceleration2 = maxAcceleration2 * 60 * ratio;
            }
            else
            {
                maxAcceleration2 = maxAcceleration2 / (2 * Math.PI) * 60 * ratio / 1000;
            }

            return maxAcceleration2;
        }
        #endregion
    }
}
