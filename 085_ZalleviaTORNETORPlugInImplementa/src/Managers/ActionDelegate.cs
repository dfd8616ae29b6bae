using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers {
	/// <summary>
	/// A delegate for action methods. With no or minimal parameters and no
	/// return value.
	/// </summary>
	public delegate void ActionDelegate(SuspendedVariableTable suspendedVariables);


	/// <summary>
	/// A delegate for action methods with axis index parameter. With no or
	/// minimal parameters and no return value.
	/// </summary>
	public delegate void AxisActionDelegate(SuspendedVariableTable suspendedVariables, int axisIndex);
}
