using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators
{
    /// <summary>
    /// This class converts a given device value to its corresponding display value.
    /// Converting of Velocity Independent Value (Resonance Frequency or the Vibration Reduction Frequency)
	///
	/// Input: Device Value
	/// 
	/// Output: Display Value
    /// </summary>
	class MapToDisplayValueVelocityIndependent : EnhancedFunctionCalc
	{
        public MapToDisplayValueVelocityIndependent(IEditorServiceProvider serviceProvider) : base(serviceProvider)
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
			get { return "MapToDisplayValueVelocityIndependent"; }
        }

        protected override Variant Calculate()
        {
            long deviceValue = Operands[0].Var.Value.LongValue;

			return CalculateDisplayValue(ServiceProvider, deviceValue); 
        }

		/// <summary>
		/// This is the inverse of MapToDeviceValueVelocityIndependent, which uses the same scale of
		/// 4096.
		/// </summary>
		public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
		{
			// The rounding precision is taken from the "Velocity" unit entry.
			Zallevia.EditorSDK.Unit.UnitType unit = serviceProvider.UnitTable["Velocity"];
			// The 4096d literal keeps the division in floating point. For example, 10240 / 4096
			// gives 2.5.
			double result = deviceValue / 4096d;

			return Math.Round(result, unit.EditPrecision); 
		}
	}
}
