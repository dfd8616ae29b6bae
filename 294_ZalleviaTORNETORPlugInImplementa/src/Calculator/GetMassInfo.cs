/*
 * Rates a load against mass bounds and returns a MassStatusEnum value as an int. Calculate reads
 * seven operands and converts imperial load and pressure to metric. It then gets the bounds one of
 * two ways. Linear unit systems compute them from diameter, pressure and fitting angle. Rotation
 * unit systems look them up in a three-row diameter table with linear interpolation. Both paths
 * end in the same five-band classification.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    /// <summary>
    /// Mass calculator.
    /// </summary>
    internal class GetMassInfo : FunctionCalc
    {
        #region fields

        /// <summary>
        /// Rows must stay in ascending diameter order, because the lookup walks them front to back
        /// and keeps the last smaller row as the lower neighbour. Each row gives the diameter, then
        /// MinLow, MinOk, MaxOk and MaxHigh, in the order the interpolation also passes them.
        /// </summary>
        private readonly IList<IMassLimitsItem> _rotativMassLimits = new List<IMassLimitsItem>();

        #endregion
        #region ctor

        public GetMassInfo()
        {
            _rotativMassLimits.Add(new MassLimitsItem(25, 13, 15, 300, 345));
            _rotativMassLimits.Add(new MassLimitsItem(40, 51, 60, 1200, 1380));
            _rotativMassLimits.Add(new MassLimitsItem(63, 255, 300, 6000, 6900));
        }

        #endregion
        #region FunctionCalc overrides

        protected override string Operation
        {
            get { return "GetMassInfo"; }
        }

        protected override int RequiredOperands
        {
            get { return 7; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            // Operand order is unit system, diameter, fitting angle in degrees, two load parts, a
            // doubling flag and pressure.
            var systemOfUnits = (CMAXVarsT.SystemOfUnitsTableEnum)Operands[0].Var.Value.IntValue;
            var diameter = Operands[1].Var.Value.DoubleValue;
            var fittingPosition = Operands[2].Var.Value.DoubleValue;
            var caseLoad = Operands[3].Var.Value.DoubleValue;
            var payload = Operands[4].Var.Value.DoubleValue;
            var accountDouble = Operands[5].Var.Value.BoolValue;
            var pressure = Operands[6].Var.Value.DoubleValue;

            // With the flag set the diameter is scaled by √2, so 20 becomes about 28.28. Both
            // paths then use this value as the diameter and the summed load as the value being
            // rated.
            var totalMass = accountDouble ? diameter * System.Math.Sqrt(2) : diameter;
            var selectedLoad = caseLoad + payload;
            // Only the two imperial cases rescale anything, and the diameter is never converted.
            switch (systemOfUnits)
            {
                case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
                    selectedLoad = selectedLoad * 0.45359237;       //lb to kg
                    pressure = pressure * 0.068948;                 //psi to bar
                    break;
                case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
                    break;
                case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
                    selectedLoad = selectedLoad * 2.926396563;      //lb in^2 to kg cm^2
                    pressure = pressure * 0.068948;                 //psi to bar
                    break;
                case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
                    break;
            }
            switch (systemOfUnits)
            {
                case CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric:
                case CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial:
                    return MassInfo(totalMass, pressure, fittingPosition, selectedLoad);
                case CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric:
                case CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial:
                    return MassInfo(_rotativMassLimits, totalMass, selectedLoad);
                // An unlisted unit system skips rating and reports MassOkOk.
                default:
                    return (int)CMAXVarsT.MassStatusEnum.MassOkOk;
            }
        }

        #endregion
        #region private methods

        /// <summary>
        /// A diameter that matches a row uses that row, and one between two rows gets bounds
        /// interpolated from its neighbours. Below the first row the first row applies, and above
        /// the last row the last row applies, with no extrapolation.
        /// </summary>
        private int MassInfo(IEnumerable<IMassLimitsItem> massLimits, double diameter, double totalMass)
        {
            IMassLimitsItem nextLowerMassLimit = null;
            foreach (var massLimit in massLimits)
            {
                //round to 2 digits for diameter comparison
                var diameterDiff = (int)((massLimit.Diameter - diameter) * 100);
                if (diameterDiff == 0)
                {
                    return MassInfo(massLimit, totalMass);
                }
                if (diameterDiff > 0)
                {
                    if (nextLowerMassLimit != null)
                    {
                        // For example, diameter 32 lies between rows 25 and 40 with factor 7/15,
                        // giving MinLow about 30.73, MinOk 36, MaxOk 720 and MaxHigh 828.
                        var diameterFactor = (diameter - nextLowerMassLimit.Diameter) / (massLimit.Diameter - nextLowerMassLimit.Diameter);
                        var interpolatedMinLow =  nextLowerMassLimit.MinLow + diameterFactor * (massLimit.MinLow - nextLowerMassLimit.MinLow);
                        var interpolatedMinOk =  nextLowerMassLimit.MinOk + diameterFactor * (massLimit.MinOk - nextLowerMassLimit.MinOk);
                        var interpolatedMaxOk = nextLowerMassLimit.MaxOk + diameterFactor * (massLimit.MaxOk - nextLowerMassLimit.MaxOk);
                        var interpolatedMaxHigh = nextLowerMassLimit.MaxHigh + diameterFactor * (massLimit.MaxHigh - nextLowerMassLimit.MaxHigh);
                        var interpolatedMassLimit = new MassLimitsItem(diameter, interpolatedMinLow, interpolatedMinOk, interpolatedMaxOk, interpolatedMaxHigh);
                        return MassInfo(interpolatedMassLimit, totalMass);
                    }
                    // Reached only on the first row, when the diameter is smaller than every row.
                    return MassInfo(massLimit, totalMass);
                }
                nextLowerMassLimit = massLimit;
            }
            // Every row was smaller, so the largest row applies, and the constructor's three rows
            // keep this non-null.
            return MassInfo(nextLowerMassLimit, totalMass);
        }

        /// <summary>
        /// MinOk is d²·p·0.0008, and MaxOk is d²·p·0.008 reduced by up to two thirds as |sin| of
        /// the angle grows. The outer bounds are 0.86 × MinOk and 1.25 × MaxOk. With d 20, p 6 and
        /// angle 90 this gives 1.6512, 1.92, 6.4 and 8; at angle 0 MaxOk is 19.2.
        /// </summary>
        private int MassInfo(double diameter, double pressure, double fittingPosition, double totalMass)
        {
            var minOk = diameter*diameter*pressure*0.008*0.1;
            var maxOk = diameter*diameter*pressure*0.008*(1-System.Math.Abs(System.Math.Sin(fittingPosition*System.Math.PI/180))*2/3);
            var minLow = minOk*0.86;
            var maxHigh = maxOk*1.25;
            var massLimit = new MassLimitsItem(diameter, minLow, minOk, maxOk, maxHigh);
            return MassInfo(massLimit, totalMass);
        }

        /// <summary>
        /// Bounds are checked from lowest to highest, which assumes MinLow ≤ MinOk ≤ MaxOk ≤
        /// MaxHigh. Lower bounds are exclusive and upper ones inclusive, so a load equal to MinOk
        /// is MassOkOk and one equal to MaxHigh is MassOkHigh.
        /// </summary>
        private int MassInfo(IMassLimitsItem item , double totalMass)
        {
            if (totalMass < item.MinLow)
            {
                return (int) CMAXVarsT.MassStatusEnum.MassNokLow;
            }
            if (totalMass < item.MinOk)
            {
                return (int) CMAXVarsT.MassStatusEnum.MassOkLow;
            }
            if (totalMass <= item.MaxOk)
            {
                return (int)CMAXVarsT.MassStatusEnum.MassOkOk;
            }
            if (totalMass <= item.MaxHigh)
            {
                return (int)CMAXVarsT.MassStatusEnum.MassOkHigh;
            }
            return (int) CMAXVarsT.MassStatusEnum.MassNokHigh;
        }

        #endregion
    }
}
