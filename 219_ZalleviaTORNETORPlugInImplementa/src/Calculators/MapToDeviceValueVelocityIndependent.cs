using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// This class converts a given display value to its corresponding device value.
	/// value * (2^16/16) (converting the double to integer)
	/// 
	/// Input: Velocity Independent (Resonance Frequency or the Vibration Reduction Frequency)
	/// 
	/// Output: Device Value
    /// </summary>    
	class MapToDeviceValueVelocityIndependent : FunctionCalc
	{		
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
			get { return "MapToDeviceValueVelocityIndependent"; }
        }

        /// <summary>
        /// Uses a fixed scale of 4096 with no unit or factor lookup.
        /// </summary>
        protected override Variant Calculate()
        {
            double value = Operands[0].Var.Value.DoubleValue;

			return CalculateDeviceValue(value); 
        }

		public static long CalculateDeviceValue(double displayValue)
		{
			// Truncates toward zero. For example, 2.5 * 4096 gives 10240, and 0.0001 * 4096 gives
			// 0.
			return (long)(displayValue * 4096);
		}
    }
}
