/*
 * Calculator function that reads a single data type operand as an int and returns
 * MapFHPPObject.CalculatePNUValue for it, adding no conversion of its own.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FHPPObject
{
	/// <summary>
	/// Map data type to its PNU value (MapToPNUValueFHPPObject(int dataType)).
	/// </summary>
	public class MapToPNUValueFHPPObject : MapFHPPObject
	{
		#region Constructors

		public MapToPNUValueFHPPObject(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// MaxOperands returns this value, so exactly one operand is accepted.
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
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
				return "MapToPNUValueFHPPObject";
			}
		}

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			// The operand is read through IntValue as the data type code.
			int dataType = Operands[0].Var.Value.IntValue;
			return MapFHPPObject.CalculatePNUValue(ServiceProvider, dataType);
		}

		#endregion
	}
}
