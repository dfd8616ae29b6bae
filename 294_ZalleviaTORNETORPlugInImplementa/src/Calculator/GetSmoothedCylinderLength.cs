/*
 * Chooses a cylinder length from two candidate lengths and passes it, together with the cylinder
 * type, to CMAXLogic.GetSmoothedLength.
 */
using System;

using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator
{
    public class GetSmoothedCylinderLength
        : FunctionCalc
    {
        protected override string Operation
        {
            get { return "GetSmoothedCylinderLength"; }
        }

        protected override int RequiredOperands
        {
            get { return 4; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override Variant Calculate()
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = (CMAXVarsT.CylinderTypeEnum)Operands[0].Var.Value.IntValue;
            double cylinderLength = Operands[1].Var.Value.DoubleValue;
            double cylinderLengthA = Operands[2].Var.Value.DoubleValue;
            // The first length wins when it is positive, then the second when it is positive, and
            // otherwise the length is 0.
            double length = cylinderLength > 0 ? cylinderLength : cylinderLengthA > 0 ? cylinderLengthA : 0;

            if (!Operands[3].Var.Value.BoolValue)
            {
                // When operand 3 is false, the second length replaces the first if they differ by
                // more than 5: 100 and 108 give 108, but 100 and 103 keep 100.
                length = cylinderLengthA > 0 && Math.Abs(length - cylinderLengthA) > 5 ? cylinderLengthA : length;
            }

            return CMAXLogic.GetSmoothedLength(cylinderType, length);
        }
    }
}
