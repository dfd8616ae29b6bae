/*
 * Exposes a one-operand calculation. Calculate reads the operand as an integer device value and
 * returns whatever CalculatePnuValue of the base MapFhppObject produces for that value and the
 * service provider.
 */
using Zallevia.Common.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.FHPPObject
{
    /// <summary>
    /// Calculator to map a device value to a PNU value (with 1 parameter).
    /// </summary>
    internal class MapToPnuValueFhppObject : MapFhppObject
    {
        #region Constructors
        public MapToPnuValueFhppObject(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
        #endregion

        #region implements FunctionCalc
        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            // Tied to RequiredOperands, so the single required operand is also the most that are
            // allowed.
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MapToPnuValueFhppObject"; }
        }

        protected override Variant Calculate()
        {
            // The operand is read through IntValue, so CalculatePnuValue always receives an int.
            int deviceValue = Operands[0].Var.Value.IntValue;

            return CalculatePnuValue(ServiceProvider, deviceValue);
        }
        #endregion
    }
}
