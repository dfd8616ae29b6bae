using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Represents the base class for all managers handling some aspect of the CMAXVars
	/// </summary>
	public abstract class ParameterManager
	{
		/// <summary>
		/// Fixed at construction; 0 selects the X/ZR axis and 1 the Y axis, and the shown code does
		/// not check the range.
		/// </summary>
		private int m_AxisIndex;
		private IEditorServiceProvider m_ServiceProvider;

		/// <summary>
		/// Constructor that must be used by implementing parameter managers.
		/// </summary>
		/// <param name="serviceProvider">specifies the service provider</param>
		/// <param name="axisIndex">the index of the controller axis (0: X/ZR, 1: Y)</param>
		protected ParameterManager(IEditorServiceProvider serviceProvider, int axisIndex)
		{
			m_ServiceProvider = serviceProvider;
			m_AxisIndex = axisIndex;
		}

		/// <summary>
		/// Gets the service provider
		/// </summary>
		protected IEditorServiceProvider ServiceProvider
		{
			get { return m_ServiceProvider; }
		}
		/// <summary>
		/// Gets the collection of global variables
		/// </summary>
		protected VariableCollection GlobalVariables
		{
			// Same object as Params, untyped; read on each access, so it follows whatever
			// collection the provider holds now.
			get { return m_ServiceProvider.GlobalVariables; }
		}
		/// <summary>
		/// Gets the controller axis index (0: X/ZR, 1: Y)
		/// </summary>
		protected int AxisIndex
		{
			get { return m_AxisIndex; }
		}
		/// <summary>
		/// Gets the collection of variables.
		/// </summary>
		protected ICMAXVarsT Params
		{
			// Throws InvalidCastException if the global variables are not the plug-in's parameter
			// set.
			get { return (ICMAXVarsT)m_ServiceProvider.GlobalVariables; }
		}
		/// <summary>
		/// Gets the translation table.
		/// </summary>
		protected CMAXTranslationTable Translations
		{
			// Throws InvalidCastException if the provider's translation table is of another type.
			get { return (CMAXTranslationTable)m_ServiceProvider.TransTable; }
		}
	}
}
