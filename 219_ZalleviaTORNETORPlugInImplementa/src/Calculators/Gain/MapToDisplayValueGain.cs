using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Gain
{
    /// <summary>
    /// This class converts a given device value to its corresponding display value.
	/// 
	/// Input: Gain value
	/// 
	/// Output: Display Value
    /// </summary>    
	class MapToDisplayValueGain : MapGain
	{		
       public MapToDisplayValueGain(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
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
			get { return "MapToDisplayValueGain"; }
        }

        /// <summary>
        /// The device value is read as an int. The gain formula lives in
        /// MapGain.CalculateDisplayValue.
        /// </summary>
        protected override Variant Calculate()
        {
            int value = Operands[0].Var.Value.IntValue;

            return CalculateDisplayValue(value); 
        }
    }
}
