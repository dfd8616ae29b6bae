using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// Determines whether the given device type name denotes a controller that supports a memory card.
    /// </summary>
	class MemoryCardSupport : FunctionCalc
	{		
        /// <summary>
        /// Takes one operand, the device type name, and returns the boolean from
        /// CmmpAsLogic.IsM3OrM0Controller as the result variant.
        /// </summary>
        protected override Variant Calculate()
        {
            string deviceTypeName = Operands[0].Var.Value.StringValue;

            return CmmpAsLogic.IsM3OrM0Controller(deviceTypeName);
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return RequiredOperands; }
        }

        protected override string Operation
        {
            get { return "MemoryCardSupport"; }
        }
    }
}
