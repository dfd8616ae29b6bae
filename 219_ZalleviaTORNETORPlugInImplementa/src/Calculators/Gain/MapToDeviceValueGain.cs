using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Gain
{
    /// <summary>
    /// This class converts a given display value to its corresponding device value.
	/// 
	/// Input: Gain value
	/// 
	/// Output: Device Value
    /// </summary>    
	class MapToDeviceValueGain : MapGain
	{		
		public MapToDeviceValueGain(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        /// <summary>
        /// The gain formula lives in MapGain.CalculateDeviceValue. This method only supplies the
        /// operand as a double.
        /// </summary>
        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

			return CalculateDeviceValue(value); 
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
			get { return "MapToDeviceValueGain"; }
        }
    }
}
