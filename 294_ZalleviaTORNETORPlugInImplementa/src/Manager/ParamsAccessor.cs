using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Class that gets the plug-ins global data via service provider instance
	/// </summary>
	public class ParamsAccessor
	{
		/// <summary>
		/// Servive provider interface
		/// </summary>
		/// <param name="serviceProvider">
		/// The reference to the service provider interface instance
		/// </param>
		/// <returns>
		/// The reference to the interface for the plug-ins global data
		/// </returns>
		public static ICMAXVarsT GetParams(IEditorServiceProvider serviceProvider)
		{
			// Reads the provider's global variables on every call; nothing is cached.
			return (ICMAXVarsT)serviceProvider.GlobalVariables;
		}

		/// <summary>
		/// Servive provider interface
		/// </summary>
		/// <param name="globalVariables">
		/// The reference to the variable collection instance
		/// </param>
		/// <returns>
		/// The reference to the interface for the plug-ins global data
		/// </returns>
		public static ICMAXVarsT GetParams(VariableCollection globalVariables)
		{
			// Overload for callers that already hold the collection; the cast throws if it is of
			// another type.
			return (ICMAXVarsT)globalVariables;
		}
	}
}
