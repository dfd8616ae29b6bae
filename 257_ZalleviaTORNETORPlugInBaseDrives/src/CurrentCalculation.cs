/*
 * Caps a drive's maximum and rated current by limits derived from the axis mechanics and the motor
 * data. GetMechanicCurrent is the entry point and updates both ref values in place. For each value
 * it computes a mechanic current, with the DbAchse mechanic type picking the torque formula. It
 * then adds the current needed to decelerate the motor, raises the result to minCurrent, adds a 30
 * or 10 percent margin, and keeps the smaller of that and the caller's value, rounded to two
 * decimals.
 */
using System;


namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    [Obsolete("Use Zallevia.TORNETOR.PlugInBase.Drives.Limits.CurrentLimits instead")]
    public class CurrentCalculation
    {
        
        /// <summary>
        /// Leaves both values untouched for a LinearDirectDrive motor or an axis whose AxisNumber
        /// is -1. Example: with maxCurrent 10 and a computed limit of 8.456, maxCurrent becomes
        /// 8.46; with a computed limit of 12 it stays 10.
        /// </summary>
        public static void GetMechanicCurrent(ref double maxCurrent, ref double ratedCurrent, AxisData axisData, MotorData motorData, double gearRatio, double maxAcceleration, double minCurrent, bool gearCorrection)
        {
            if((motorData.Motortype != MotorData.Motortypes.LinearDirectDrive) && (axisData.AxisNumber != -1))
            { 
                maxCurrent = Math.Round(Math.Min(maxCurrent, GetMaxMechanicCurrent(axisData, motorData, gearRatio, maxAcceleration, minCurrent, gearCorrection)), 2);
                ratedCurrent = Math.Round(Math.Min(ratedCurrent, GetNennMechanicCurrent(axisData, motorData, gearRatio, minCurrent, gearCorrection)), 2);
            }
        }
        /// <summary>
        /// Calculates the maximal Current for this axis and configuration
        /// </summary>
        private static double GetMaxMechanicCurrent(AxisData axisData, MotorData motorData, double gearRatio, double maxAcceleration, double minCurrent, bool gearCorrection)
        {
            int mecType = axisData.DbAchse.MEC_TYP;
            double maxmomentKupp = axisData.DbAchse.M_MAX_K;
            double k_t = motorData.TorqueConstant;
            double maxCurrent = 0;

            // Mechanic types 2, 4, 5, 6 and 7 start from the coupling moment M_MAX_K, divided by
            // k_t and gearRatio. Any other type starts at 0.
            switch(mecType)
            {
                case 4:
                case 5:
                case 6:
                    maxCurrent = maxmomentKupp / (k_t * gearRatio);
                    break;
                case 2:
                case 7:
                    maxCurrent = maxmomentKupp / (k_t * gearRatio);
                    break;
                default:
                    break;
            }

            double J_m = motorData.RotationInertia;
            // J_achse stays 0, so only the motor inertia enters the load moment.
            double J_achse = 0;
            double maxmomentLoad = 0.0;

            // Type 5 converts through the spindle pitch with a factor of 2π. Types 4 and 6 convert
            // through the effective diameter with a factor of 2. Types 2 and 7 use gearRatio and
            // acceleration directly, and other types add no load moment.
            switch(mecType)
            {
                case 5:
                    double s_spindel = axisData.DbAchse.SPINDEL_ST;
                    maxmomentLoad = (J_m + J_achse) * 2 * Math.PI * gearRatio * maxAcceleration / s_spindel;
                    break;
                case 4:
                case 6:
                    double d_wirk = axisData.DbAchse.WIRK_DURCH;
                    maxmomentLoad = (J_m + J_achse) * 2 * gearRatio * maxAcceleration / d_wirk;
                    break;
                case 2:
                case 7:
                    maxmomentLoad = (J_m + J_achse) * gearRatio * maxAcceleration;
                    break;
                default:
                    break;
            }

            //Add current for deceleration of motor and axis
            double max_abbrem_moment = motorData.Mro + motorData.Mrn * motorData.DrehMax;
            // The deceleration moment is Mro plus Mrn times DrehMax. Both moments become current
            // by dividing by k_t.
            maxCurrent += (maxmomentLoad +max_abbrem_moment)/ k_t ;

            // minCurrent is a floor applied before the margin, so the smallest possible result is
            // minCurrent * 1.1 or minCurrent * 1.3. Example: a computed 2 with minCurrent 3 and
            // gearCorrection true gives 3.9.
            if(maxCurrent < minCurrent)
                maxCurrent = minCurrent;

            if(gearCorrection)
                maxCurrent *= 1.3;
            else
                maxCurrent *= 1.1;

            return maxCurrent;
        }


        /// <summary>
        /// Rated-current counterpart of the maximum-current method. It uses steady forces instead
        /// of acceleration, then applies the same deceleration term, floor and margin.
        /// </summary>
        private static double GetNennMechanicCurrent(AxisData axisData, MotorData motorData, double gearRatio, double minCurrent, bool gearCorrection)
        {
            int mecType = axisData.DbAchse.MEC_TYP;
            double k_t = motorData.TorqueConstant;
            double nennCurrent = 0;

            double forcePermanentLoad = axisData.DbAchse.F_DAUER;
            double friction = axisData.DbAchse.REIB_Z1;
            double forceLoad = axisData.MaximumForce;

            double momentAxis;

            // Type 5 passes F_DAUER plus REIB_Z1 through the spindle pitch. Types 4 and 6 apply
            // MaximumForce at half the effective diameter. Types 2 and 7 take MaximumForce as the
            // moment and scale by ERMB_I. Other types contribute only the deceleration term.
            switch(mecType)
            {
                case 5:
                    double spindelPitch = axisData.DbAchse.SPINDEL_ST;
                    // Example: pitch 0.01, F_DAUER 900 and REIB_Z1 100 give 0.01 * 1000 / 2π ≈
                    // 1.59.
                    momentAxis = spindelPitch * (forcePermanentLoad + friction) / (2 * Math.PI);
                    nennCurrent = momentAxis / (k_t * gearRatio);
                    break;

                case 4:
                case 6:
                    double d_wirk = axisData.DbAchse.WIRK_DURCH;
                    momentAxis = d_wirk * forceLoad / 2;
                    nennCurrent = momentAxis / (k_t * gearRatio);
                    break;

                case 2:
                case 7:
                    double ermbi = axisData.DbAchse.ERMB_I;
                    momentAxis = forceLoad;
                    nennCurrent = momentAxis / (k_t * gearRatio) * ermbi;
                    break;

                default:
                    break;
            }
            //Current for deceleration of motor and axis
            double max_abbrem_moment  = motorData.Mro + motorData.Mrn * motorData.DrehMax;
            nennCurrent += max_abbrem_moment/k_t;

            if(nennCurrent < minCurrent)
                nennCurrent = minCurrent;
            if(gearCorrection)
                nennCurrent *= 1.3;
            else
                nennCurrent *= 1.1;

            return nennCurrent;
        }

    }
}
