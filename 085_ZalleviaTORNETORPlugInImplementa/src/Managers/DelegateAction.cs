using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	#region Delegate

	/// <summary>
	/// Axisindependent delegate handler
	/// </summary>
	/// <param name="suspendedVars"></param>
	public delegate void ActionDelegate(SuspendedVariableTable suspendedVars);

	/// <summary>
	/// Action delegate with selectable axis
	/// </summary>
	/// <param name="suspendedVars"></param>
	/// <param name="axisIndex"></param>
	public delegate void AxisActionDelegate(SuspendedVariableTable suspendedVars, int axisIndex);

	#endregion

	/// <summary>
	/// Implements the IAction interface to be used in Synchron- and AsynchronCommunication
	/// </summary>
	public class DelegateAction : IAction
	{
		#region Member variables

		/// <summary>
		/// Only the delegate is stored; the action carries no state of its own, so anything the
		/// delegate needs must be captured by it or passed in the suspended variable table.
		/// </summary>
		private readonly ActionDelegate _actionDelegate;

		#endregion

		/// <summary>
		/// Constructor
		/// The Action delegate will be executed when IAction is executed.
		/// </summary>
		/// <param name="actionDelegate">Delegate to execute.</param>
		public DelegateAction(ActionDelegate actionDelegate)
		{
			// No null check is made here; a null delegate is accepted and only fails when Execute
			// runs.
			_actionDelegate = actionDelegate;
		}

		/// <summary>
		/// IAction method to Execute action.  This is called by the Synchron- or AsynchronCommunication object.
		/// </summary>
		/// <param name="suspendedVariables"></param>
		public void Execute(SuspendedVariableTable suspendedVariables)
		{
			// Invoked synchronously on whatever thread the communication object uses to run the
			// action.
			_actionDelegate(suspendedVariables);
		}
	}
}
