/*
 * Calculator function that reads an offset value and a data type as ints, in that operand order,
 * and passes both to MapFHPPObject.CalculateDeviceValue, returning its result unchanged.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FHPPObject
{
	/// <summary>
	/// Map offset value to one of the specific data types (MapToDeviceValueFHPPObject(int offsetValue, int dataType)).
	/// </summary>
	public class MapToDeviceValueFHPPObject : MapFHPPObject
	{
		#region Constructors

		public MapToDeviceValueFHPPObject(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// MaxOperands returns this same value, so exactly two operands are accepted; swapping them
		/// would pass the data type as the value.
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 2;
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
				return "MapToDeviceValueFHPPObject";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			int value = Operands[0].Var.Value.IntValue;
			int dataType = Operands[1].Var.Value.IntValue;

			return MapFHPPObject.CalculateDeviceValue(ServiceProvider, value, dataType);
		}

		#endregion
	}
}
