namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK;
    using static CMXRC2VarsT;
    using Zallevia.Common;

    /// <summary>
    /// Calculates whether the value is within the lower and upper value for the limits of the gear ratio
    /// </summary>
    public class IsPositionWithinLimits : FunctionCalc
    {
        /// <summary>
        /// Calculates the value  
        /// </summary>
        /// <returns>returns true, if the the value is whithin the limits, else false</returns>
        protected override Variant Calculate()
        {
            // Operand 0 must be the axis parameter set, operand 1 the position to check.
            ITypeAxisParametersT axisParams = (ITypeAxisParametersT) Operands[0].Var;
            double value = Operands[1].Var.Value.DoubleValue;

            int gearRatioNumerator = axisParams.GearRatio.Numerator.Value;
            int gearRatioDenominator = axisParams.GearRatio.Denominator.Value;
            double feedFactor = axisParams.FeedFactor.Value;

            int resolutionFactor = 0;
            // Half of 2^32 increments, 2147483648, is the positive range of a signed 32-bit value.
            double maxIncrements = Math.Pow(2, 32) / 2;

            // The positive maximum is one increment less than the negative, so a value equal to
            // PositionMaximum gets 2147483647.
            if (value.Equals(axisParams.PositionMaximum.Value))
            {
                maxIncrements--;
            }

            // Any other controller type leaves resolutionFactor at 0, which makes the limit
            // infinite or NaN in CheckLimits.
            switch (axisParams.ControllerType.Value)
            {
                case ControllerTypeEnum.PAS:
                    resolutionFactor = 65536;
                    break;
                case ControllerTypeEnum.SAS:
                    resolutionFactor = 65536;
                    break;
                case ControllerTypeEnum.SST:
                    resolutionFactor = 65536;
                    break;
            }

            return CheckLimits(value, resolutionFactor, gearRatioNumerator, gearRatioDenominator, feedFactor, maxIncrements);
        }

        public static bool CheckLimits(double value,
            int resolutionFactor,
            int gearRatioNumerator,
            int gearRatioDenominator,
            double feedFactor,
            double maxIncrements)
        {
            //Lower and Upper Limit of Value (Are equal to the absolute values)
            //(Max Default Positioning Range) / (Resolution Factor) * (Gear Ratio Denominator / Gear Ratio Numerator) * Feed Factor
            double limitValue = maxIncrements / resolutionFactor * gearRatioDenominator / gearRatioNumerator * feedFactor;//((FG->Res-Faktor * G->ueber/ G->unter)
 
            // Absolute values are compared, so the same limit applies to negative positions.
            if (Math.Abs(value) > Math.Abs(limitValue))
            {
                return false;
            }
            return true;
        } 

        protected override string Operation
        {
            get
            {
                return "IsPositionWithinLimits";
            }
        }

        protected override int RequiredOperands
        {
            get
            {
                return 2;
            }
        }

        protected override int MaxOperands
        {
            get
            {
                return this.RequiredOperands;
            }
        }
    }
}
