/*
 * Caps an axis's maximum axial force with a buckling limit that falls as the working stroke grows.
 * The cap applies to linear axes of mechanical type 5; every other axis gets MaximumAxialForce
 * unchanged. The current and acceleration limits both take their force from here.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Limits
{
    public class ForceLimits
    {
        #region public static methods

        /// <summary>
        /// Gets the limited max axial force of an axis as a function of the working stroke.
        /// </summary>
        /// <param name="siWorkingStroke">The si working stroke.</param>
        /// <returns></returns>
        public static double GetLimitedMaximumAxialForce(Axis axis, double siWorkingStroke)
        {
            // The stroke is scaled by 1000 and added to NullLength to give the length in the
            // denominator.
            if (axis.Linear
               && axis.MechanicalType == 5)
            {
                var workingStrokeUm = siWorkingStroke * 1000;
                double equation1 = axis.EulersBucklingLoad.Value * Math.Pow(Math.PI, 3) *
                    axis.EModuleSteel.Value * Math.Pow(axis.EffectiveDiameter.Value, 4);
                double equation2 = 64 * axis.SafetyBucklingLoad.Value *
                    Math.Pow(axis.NullLength.Value + workingStrokeUm, 2);

                // The limit goes with 1/(NullLength+stroke)², so doubling that length quarters it;
                // the Min lets it only lower MaximumAxialForce.
                var maximumAxialForceLimited = equation1 / equation2;
                return Math.Min(axis.MaximumAxialForce.Value, maximumAxialForceLimited);
            }
            
            else
            {
                return axis.MaximumAxialForce.Value;
            }
                
        }

        #endregion public static methods
    }
}
