/*
 * Gives function calculators access to editor services: a derived class passes an
 * IEditorServiceProvider to the constructor, which stores it for the read-only ServiceProvider
 * property.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators
{
	#region Using statements

	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;

	#endregion

	public abstract class EnhancedFunctionCalc : FunctionCalc
	{
		#region Member Variables

		private IEditorServiceProvider _serviceProvider;

		#endregion

		#region Properties

		protected IEditorServiceProvider ServiceProvider
		{
			get { return _serviceProvider; }
		}

		#endregion

		#region Constructors

		protected EnhancedFunctionCalc(IEditorServiceProvider serviceProvider)
		{
			// The provider is kept as given, even null, and nothing reassigns the field
			// afterwards.
			_serviceProvider = serviceProvider;
		}

		#endregion
	}
}
