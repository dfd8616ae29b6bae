/*
 * Turns a homing target and direction pair into the Id of the matching entry in the HomingMethod
 * list, or 0 when nothing matches. Calculate casts both integer operands to the enum types and
 * leaves the search to GetHomingMethod, which walks the list in its stored order.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    /// <summary>
    /// calculator to compute the EVAR HomingMethod from its Target and Direction components
    /// </summary>
    public class ConvertToHomingMethod : FunctionCalc
    {
        private readonly List<HomingMethod> _homingMethods;

        public ConvertToHomingMethod()
        {
            // Takes the list from HomingMethod.HomingMethods once per calculator instance, and
            // GetHomingMethod searches that list.
            _homingMethods = HomingMethod.HomingMethods;
        }

        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "ConvertToHomingMethod"; }
        }

        protected override Variant Calculate()
        {
            int target = Operands[0].Var.Value.IntValue;
            int direction = Operands[1].Var.Value.IntValue;
            var homingMethod = GetHomingMethod((CMMOBaseVarsT.HomingMethodTargetsEnum)target, (CMMOBaseVarsT.HomingMethodDirectionsEnum)direction);

            if(homingMethod == null)
            {
                // A pair that matches no entry is reported as 0 rather than as a null method.
                return 0;
            }

            return homingMethod.Id;
        }

        public HomingMethod GetHomingMethod(CMMOBaseVarsT.HomingMethodTargetsEnum target, CMMOBaseVarsT.HomingMethodDirectionsEnum direction)
        {
            foreach (HomingMethod method in _homingMethods)
            {
                // An entry with a null Direction matches its target in any direction. The first
                // match in list order wins, so such an entry placed before a directional entry for
                // the same target hides that directional entry.
                if(method.Target == target && (method.Direction == null || method.Direction == direction))
                {
                    return method;
                }
            }
            return null;
        }
    }
}
