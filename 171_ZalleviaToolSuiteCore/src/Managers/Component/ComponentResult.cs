namespace Zallevia.ToolSuite.Core.Managers.Component
{
	/// <summary>
	/// Represents the status of an operation with the <see cref="SuiteComponentManager"/>
	/// </summary>
	public enum ComponentResult
	{
		/// <summary>
		/// Successful operation
		/// </summary>
		Ok = 0 ,

		/// <summary>
		/// General error
		/// </summary>
		Error = 1,

		/// <summary>
		/// The <see cref="Component.TypeCode">TypeCode</see> is not valid
		/// </summary>
		InvalidTypeCode = 2 ,

		/// <summary>
		/// The required <see cref="Tool"/> for the respective type explicitly specified by the <see cref="Component.TypeCode">TypeCode</see> is not installed.
		/// </summary>
		ToolNotInstalled = 3 ,

		/// <summary>
		/// The <see cref="Tool"/> has already been created
		/// </summary>
		ToolAlreadyCreated = 4 ,

		/// <summary>
		/// The <see cref="Tool"/> has already been destroyed
		/// </summary>
		ToolAlreadyDestroyed = 5 ,

		/// <summary>
		/// The <see cref="Tool"/> could not be successfully created.
		/// </summary>
		UnableToCreateTool = 6 ,

		/// <summary>
		/// In order to perform the desired operation the <see cref="Component"/> must be present in the <see cref="ProjectModel.Project"/>.
		/// </summary>
		ComponentNotInProject = 7,

		/// <summary>
		/// The <see cref="Component"/> already exists in the <see cref="ProjectModel.Project"/>
		/// </summary>
		ComponentAlreadyInProject =8 ,

		/// <summary>
		/// The disconnection request was unsuccessful.
		/// </summary>
		UnableToDisconnect = 9,

		/// <summary>
		/// No Tools available
		/// </summary>
		NoToolAvailable = 10,

		/// <summary>
		/// The given <see cref="Tool"/> is not compatible with this <see cref="Component"/>'s type.
		/// </summary>
		ToolIncompatible = 11,
		// Values the component manager and the workflows use; their numbers are chosen because no file names them.
		NotCreated = 12,
		PlugInAlreadyStarted = 13,
		Canceled = 14,
		Exception = 15,
		PulginAlreadyStarted = 16,
	}
}
