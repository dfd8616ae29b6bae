using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Is the specified firmware supporting M3 controllers.
	/// </summary>
	public class IsM3Controller : FunctionCalc
	{
		#region Methods

		/// <summary>
		/// Passes the string form of operand 0 to CmmpAsLogic, which decides whether it denotes an
		/// M3 controller.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			return Managers.CmmpAsLogic.IsM3Controller(Operands[0].Var.ToString());
		}

		/// <summary>
		/// Required number of operands (1).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Maximum number of operands (1).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Operation ("IsM3Controller").
		/// </summary>
		protected override string Operation
		{
			get { return "IsM3Controller"; }
		}

		#endregion
	}
}
