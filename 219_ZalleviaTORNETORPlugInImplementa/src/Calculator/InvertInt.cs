using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Invert the specified integer.
	/// </summary>
	public class InvertInt : FunctionCalc
	{
		#region Protected methods

		/// <summary>
		/// Operand 0 is the value and operand 1 is the invert flag. When the flag is set the sign
		/// is negated, for example 5 becomes -5.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			int value = Operands[0].Var.Value.IntValue;
			bool invert = Operands[1].Var.Value.BoolValue;

			// Negating int.MinValue wraps back to int.MinValue in an unchecked context.
			return invert ? (-1 * value) : (value);
		}

		/// <summary>
		/// Required number of operands (2).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Maximum number of operands (2).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Operation ("InvertInt").
		/// </summary>
		protected override string Operation
		{
			get { return "InvertInt"; }
		}

		#endregion
	}
}
