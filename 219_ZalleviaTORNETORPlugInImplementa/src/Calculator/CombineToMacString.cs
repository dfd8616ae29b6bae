using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Combine the provided high and low words into MAC address string.
	/// </summary>
	public class CombineToMacString : FunctionCalc
	{
		#region Methods

		/// <summary>
		/// Operand 0 holds the high word and operand 1 the low word. Each supplies three octets.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			Zallevia.EditorSDK.Data.Variant result;

			uint macHighWord = Operands[0].Var.Value.UIntValue;
			uint macLowWord = Operands[1].Var.Value.UIntValue;
			result = Merge(macHighWord, macLowWord);

			return result;
		}

		/// <summary>
		/// Only the lower 24 bits of each word are used, and the upper byte is ignored. For
		/// example, high 0x00123456 and low 0x00ABCDEF give "12-34-56-AB-CD-EF".
		/// </summary>
		public static string Merge(uint macHighWord, uint macLowWord)
		{
			uint mac0 = (macHighWord >> 16) & 0x000000FF;
			uint mac1 = (macHighWord >> 8) & 0x000000FF;
			uint mac2 = macHighWord & 0x000000FF;
			uint mac3 = (macLowWord >> 16) & 0x000000FF;
			uint mac4 = (macLowWord >> 8) & 0x000000FF;
			uint mac5 = macLowWord & 0x000000FF;

			return string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", mac0, mac1, mac2, mac3, mac4, mac5);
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
		/// Operation ("CombineToMacString").
		/// </summary>
		protected override string Operation
		{
			get { return "CombineToMacString"; }
		}

		#endregion
	}
}
