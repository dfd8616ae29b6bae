/*
 * Looks up a homing method by the id in operand 2. It writes the method's target as the movement
 * mode into operand 0 and its search direction into operand 1. The method list is taken from
 * HomingMethod.HomingMethods when the calculator is constructed and is searched linearly on each
 * call.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
    public class SplitHomingMethod : Zallevia.EditorSDK.Data.FunctionCalc
    {
        private readonly List<HomingMethod> _homingMethods;

        public SplitHomingMethod()
        {
            _homingMethods = HomingMethod.HomingMethods; 
        }
        
        protected override int RequiredOperands
        {
            get
            {
                return 3;
            }
        }
        protected override int MaxOperands
        {
            get
            {
                return RequiredOperands;
            }
        }
        
        protected override string Operation
        {
            get
            {
                return "SplitHomingMethod";
            }
        }
        
        protected override Zallevia.EditorSDK.Data.Variant Calculate()
        {
            Zallevia.EditorSDK.Data.Variable movementMode = Operands[0].Var;
            Zallevia.EditorSDK.Data.Variable searchVelocityDirectionType = Operands[1].Var;
            var homingMethodToRead = Operands[2].Var.Value.IntValue;

            var homingMethod = GetHomingMethod(homingMethodToRead);

            // An unknown id returns false and leaves both outputs unchanged.
            if (homingMethod == null)
            {
                return false;
            }
            
            movementMode.Value = (int)homingMethod.Target;
            // A method with no direction writes 1 as the search direction.
            searchVelocityDirectionType.Value = homingMethod.Direction == null
                ? 1
                : (int)homingMethod.Direction.Value;
            

            return true;
        }
        
        /// <summary>
        /// Returns the first method whose Id matches, or null when none does.
        /// </summary>
        private HomingMethod GetHomingMethod(int id)
        {
            foreach (var hc in _homingMethods)
            {
                if (hc.Id == id)
                {
                    return hc;
                }
            }
            return null;
        }
    }
}
