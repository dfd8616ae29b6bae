using System;
using System.Collections;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Represents the manager class for data change notification of the plug-in.
	/// </summary>
	public class ParameterChangeObserver : IDisposable
	{
		private IEditorServiceProvider serviceProvider;

		/// <summary>
		/// Keyed by parameter full name; one adapter is shared by every page that watches the same
		/// parameter.
		/// </summary>
		private Hashtable adapters = new Hashtable();

		/// <summary>
		/// Initializes a new instance of the <see cref="ParameterChangeObserver"/> class
		/// </summary>
		/// <param name="serviceProvider">
		/// Provides access to an object that provides editor specific services.
		/// </param>
		public ParameterChangeObserver(IEditorServiceProvider serviceProvider)
		{
			this.serviceProvider = serviceProvider;
		}

		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by the instance.
		/// </summary>
		public void Dispose()
		{
			// release references of hold child adapters
			foreach(IParameterChangeAdapter adapter in adapters.Values) 
			{
				adapter.ServiceProvider = null;
			}

			// release references of this object
			serviceProvider = null;
		}

		#endregion

		/// <summary>
		/// Adds another parameter adapter
		/// </summary>
		/// <param name="adapter">
		/// The parameter adapter to add
		/// </param>
		public void AddChangeAdapter(IParameterChangeAdapter adapter)
		{
			// A second registration of the same full name is ignored and keeps the first adapter
			// and its change state.
			if (!adapters.Contains(adapter.Fullname))
			{
				adapter.ServiceProvider = serviceProvider;
				adapters.Add(adapter.Fullname, adapter);
			}
		}

		/// <summary>
		/// Resets the change state of the parameter specified by its full name.
		/// </summary>
		/// <param name="fullname">
		/// The full name of the parameter to reset
		/// </param>
		public void ResetDataChanged(string fullname)
		{
			((IParameterChangeAdapter)adapters[fullname]).ResetDataChanged();
		}
		/// <summary>
		/// Sets the change state of the parameter specified by its full name.
		/// </summary>
		/// <param name="fullname">
		/// The full name of the parameter to set
		/// </param>
		public void SetDataChanged(string fullname)
		{
			((IParameterChangeAdapter)adapters[fullname]).SetDataChanged();
		}
		/// <summary>
		/// Gets the change state of the parameter specified by its full name.
		/// </summary>
		/// <param name="fullname">
		/// The full name of the parameter to query
		/// </param>
		/// <returns>
		/// True if the parameter has changed, otherwise false.
		/// </returns>
		public bool IsDataChanged(string fullname)
		{
			// Unknown names report unchanged, whereas ResetDataChanged and SetDataChanged fail
			// when the name was never added.
			if (adapters.Contains(fullname))
			{
				return ((IParameterChangeAdapter)adapters[fullname]).DataChanged;
			}
			return false;
		}
	}
}
