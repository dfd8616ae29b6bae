using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	/// <summary>
	/// Implements the IAction interface to be used in Synchron- and AsynchronCommunication
	/// </summary>
	public class AxisDelegateAction : IAction
	{
		#region Member variables

		/// <summary>
		/// The axis index is fixed at construction, so one instance always acts on the same axis.
		/// </summary>
		private readonly AxisActionDelegate _actionDelegate;
		private readonly int _axisIndex;

		#endregion

		/// <summary>
		/// Constructor
		/// This delegate action will be executed when IAction is executed.
		/// </summary>
		/// <param name="actionDelegate">Delegate to execute.</param>
		/// <param name="axisIndex">Index of Axis for access</param>
		public AxisDelegateAction(AxisActionDelegate actionDelegate, int axisIndex)
		{
			_actionDelegate = actionDelegate;
			// The index is not range-checked here; an invalid axis only shows up inside the
			// delegate.
			_axisIndex = axisIndex;
		}

		/// <summary>
		/// IAction method to Execute action.  This is called by the Synchron- or AsynchronCommunication object.
		/// </summary>
		/// <param name="suspendedVariables"></param>
		public void Execute(SuspendedVariableTable suspendedVariables)
		{
			// The stored axis index is appended so the delegate matches the axis-independent
			// IAction signature.
			_actionDelegate(suspendedVariables, _axisIndex);
		}
	}
}
