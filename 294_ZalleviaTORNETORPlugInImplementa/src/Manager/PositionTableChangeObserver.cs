using System;
using System.Collections;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
	/// <summary>
	/// Represents a class that observes all task record items for changes
	/// </summary>
	public class PositionTableChangeObserver : IDisposable
	{
		private ICMAXVarsT parameters;
		private CMAXTranslationTable translations;
		private int axisIndex;

		private ArrayList adapters = new ArrayList();
		/// <summary>
		/// Creates an instance of a PositionTableChangeObserver object.
		/// </summary>
		/// <param name="parameters">
		/// Specifies the plug-in global data.
		/// </param>
		/// <param name="translations">
		/// Specifies the translation table.
		/// </param>
		/// <param name="axisIndex">
		/// Specifies the index of the controller axis.
		/// </param>
		public PositionTableChangeObserver(ICMAXVarsT parameters, CMAXTranslationTable translations, int axisIndex)
		{
			// The references are only held, and are read through later on each call rather than at
			// construction.
			this.parameters = parameters; 
			this.translations = translations; 
			this.axisIndex = axisIndex;

			// Adapters are created once from the table contents at this point, so items added to
			// the position table afterwards get no adapter.
			RegisterChangedAdapters();
		}

		/// <summary>
		/// Sets the changed state of all position table items in the collection
		/// </summary>
		public void SetChanged()
		{
			// Marks every table item of the axis, regardless of whether its value differs; the
			// temporary item is not included.
			foreach (CMAXVarsT.ITypePositionTableItemT positiontableitem in parameters.CMAX.Axis[axisIndex].PositionTable)
			{
				positiontableitem.Changed.Value = true;
			}
		}

		/// <summary>
		/// Applies default values that dependent controller accounting for revision numbers 
		/// </summary>
		public void InitializeDefaultValues()
		{
			// Includes the adapter for the temporary item as well as those for all table items.
			foreach (PositionTableChangeAdapter adapter in adapters)
			{
				adapter.InitializeDefaultValues();
			}
		}

		private void RegisterChangedAdapters()
		{
			foreach (CMAXVarsT.ITypePositionTableItemT positiontableitem in parameters.CMAX.Axis[axisIndex].PositionTable)
			{
				AddChangeAdapter(new PositionTableChangeAdapter(translations, axisIndex, positiontableitem));
			}
			// The temporary item gets its own adapter after the table items, so it also receives
			// default values.
			AddChangeAdapter(new PositionTableChangeAdapter(translations, axisIndex, parameters.CMAX.Axis[axisIndex].TempPositionTableItem));
		}

		private void AddChangeAdapter(PositionTableChangeAdapter adapter)
		{
			// The parameter set is assigned before the adapter is stored so every listed adapter
			// can reach it.
			adapter.Parameters = parameters;
			adapters.Add(adapter);
		}

		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by the instance.
		/// </summary>
		public void Dispose()
		{
			foreach(PositionTableChangeAdapter adapter in adapters) 
			{
				// Afterwards SetChanged and InitializeDefaultValues can no longer be used on this
				// instance.
				adapter.Parameters = null;
			}

			parameters = null;
		}

		#endregion
	}
}
