/*
 * Exposes a two-operand calculation that reads both operands as integers and passes them, together
 * with the service provider, to CalculateDeviceValue of the base MapFhppObject. Whatever that
 * method returns becomes the result unchanged.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.FHPPObject
{
    internal class MapToDeviceValueFhppObject : MapFhppObject
    {
        #region Constructors
        public MapToDeviceValueFhppObject(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region implements FunctionCalc
        protected override int RequiredOperands
        {
            get { return 2; }
        }

        protected override int MaxOperands
        {
            // Tied to RequiredOperands, so changing the required count also changes the maximum.
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToDeviceValueFhppObject"; }
        }

        protected override Variant Calculate()
        {
            // Operand order is fixed: the first operand is taken as the trigger and the second as
            // the type.
            int trigger = Operands[0].Var.Value.IntValue;
            int type = Operands[1].Var.Value.IntValue;

            return CalculateDeviceValue(ServiceProvider, trigger, type);
        }
        #endregion
    }
}
