using System;
using System.Text;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	/// <summary>
	/// Holds the implementation of a <see cref="SynchronisationUnit"/> dealing with a Default value 
	/// </summary>
	public class SyncUnitDefaults : SynchronisationUnit
	{
		/// <summary>
		/// The variable name of the value to set to default
		/// </summary>
		private readonly string m_defaultVariable;

		/// <summary>
		/// Determines if the value should be set to default
		/// </summary>
		private readonly BoolVar m_isDefaultVar;

		/// <summary>
		/// An array of all translation keys appended to the label
		/// </summary>
		private readonly string[] m_pathTranslationKeys;

		/// <summary>
		/// the value panel whose value is synchronized
		/// </summary>
		private readonly ValuePanel m_valuePanel;

		/// <summary>
		/// Indicates if the Synchronized Variables have already been initialized
		/// </summary>
		private bool initialized;

		/// <summary>
		/// Initializes a new instance of the <see cref="SyncUnitDefaults"/> class.
		/// </summary>
		/// <param name="valuePanel">The always syncroniszing value panel.</param>
		/// <param name="isDefaultVar">The variable if the value of the device equals its default value.</param>
		/// <param name="defaultVariable">The default variable if any.</param>
		/// <param name="pathTranslationKeys">The path translation keys.</param>
		public SyncUnitDefaults(ValuePanel valuePanel, BoolVar isDefaultVar, string defaultVariable,
								string[] pathTranslationKeys)
			: base(string.Empty, new SynchronizedVariable[] { } )
		{
			m_valuePanel = valuePanel;
			m_isDefaultVar = isDefaultVar;
			m_defaultVariable = defaultVariable;
			// Cloned so later changes to the caller's array do not alter the label built in
			// GetTranslation.
			m_pathTranslationKeys = (string[]) pathTranslationKeys.Clone();
		}

		/// <summary>
		/// This methods returns the translation for the SyncUnit
		/// </summary>
		/// <param name="plugin"><see cref="DrivesPlugin"/> which contains the translations</param>
		/// <returns>Formatted String for display in the Synchronize Dialog representing the Unit</returns>
		public override string GetTranslation(DrivesPlugin plugin)
		{
			if (null == plugin)
			{
				throw new ArgumentNullException("plugin");
			}

			string label = plugin.DrivesDataManager.GetTranslation(m_valuePanel.LabelTranslationKey);

			label += " (";

			// The flag is false before the first key and true afterwards, so the separator goes
			// only between keys, e.g. "Label (A - B)"; with no keys the result is "Label ()".
			bool first = false;

			foreach (string tableEntryKey in m_pathTranslationKeys)
			{
				if (first)
				{
					label += " - ";
				}
                
				label += plugin.DrivesDataManager.GetTranslation(tableEntryKey);
				first = true;
			}

			label += ")";
			return label;
		}

		/// <summary>
		/// Returns a value of the Variable to display in the SyncDialog
		/// </summary>
		/// <param name="plugin"><see cref="DrivesPlugin"/> holding the variables</param>
		/// <returns>Formatted String of the variable's value for the SyncDialogs ListBox</returns>
		public override string GetDisplayValue(DrivesPlugin plugin)
		{
			if (null == plugin)
			{
				throw new ArgumentNullException("plugin");
			}

			StringBuilder value = new StringBuilder();
			SynchronizedVariable variable = this.GetSynchronizedVariable(plugin.DrivesDataManager.GlobalVariablesClone,
			                                                             plugin.DrivesDataManager.GlobalVariables);
			// The two lookups swap the roles of the live and cloned collections, so each side
			// picks the value variable when its own default flag is cleared and the default
			// variable otherwise.
			SynchronizedVariable displayVariable = this.GetSynchronizedVariable(plugin.DrivesDataManager.GlobalVariables,
			                                                                    plugin.DrivesDataManager.GlobalVariablesClone);

			if (null != displayVariable)
			{
				string displayValue = displayVariable.GetDisplayValue(plugin);

				// Shows the project value only when the two sides resolve to different variables
				// or the values differ; otherwise an empty string is returned.
				if ((variable != displayVariable)
					|| (displayValue != displayVariable.GetDeviceValue(plugin)))
				{
					value.Append(displayValue);
				}
			}
			return value.ToString();
		}

		/// <summary>
		/// Returns a value of the Variable to display in the SyncDialog
		/// </summary>
		/// <param name="plugin"><see cref="DrivesPlugin"/> holding the variables</param>
		/// <returns>Formatted String of the variable's value for the SyncDialogs ListBox</returns>
		public override string GetDeviceValue(DrivesPlugin plugin)
		{
			if (null == plugin)
			{
				throw new ArgumentNullException("plugin");
			}

			// The variables are added once, on the first device value request, and only when the
			// cloned collection says the value is not at default; a later change of that flag does
			// not add them.
			if (!initialized)
			{
				if ((null != m_isDefaultVar)
					&& (!plugin.DrivesDataManager.GlobalVariablesClone[m_isDefaultVar.FullName].Value.BoolValue))
				{
					// The hidden variable carries the default flag along so it is synchronized
					// together with the value.
					AddSynchronizedVariables(new SynchronizedVariable[] {
											 new SynchronizedVariable(
					                         	m_valuePanel.ValueVar,
					                         	m_valuePanel.UnitType),
											 new HiddenSynchronizedVariable(
					                         	m_isDefaultVar.FullName) });
				}

				initialized = true;
			}

			StringBuilder value = new StringBuilder();
			SynchronizedVariable variable = this.GetSynchronizedVariable(plugin.DrivesDataManager.GlobalVariables,
			                                                             plugin.DrivesDataManager.GlobalVariablesClone);
			SynchronizedVariable displayVariable = this.GetSynchronizedVariable(plugin.DrivesDataManager.GlobalVariablesClone,
			                                                                    plugin.DrivesDataManager.GlobalVariables);

			if (null != displayVariable)
			{
				string deviceValue = displayVariable.GetDeviceValue(plugin);
				// Mirror of GetDisplayValue with the collections swapped: the device value is
				// shown only when it differs from the project side.
				if ((variable != displayVariable)
					|| (deviceValue != displayVariable.GetDisplayValue(plugin)))
				{
					value.Append(deviceValue);
				}
			}
			return value.ToString();
		}

		/// <summary>
		/// Gets the synchronized variable.
		/// </summary>
		/// <returns>the Synchronized Variable</returns>
		private SynchronizedVariable GetSynchronizedVariable(VariableCollection variableCollection, VariableCollection compareVariableCollection)
		{
			// Returns the value variable when this collection's default flag is cleared, the
			// default variable when only the compare collection's flag is cleared, and null when
			// both are at default or there is no flag variable.
			if ((null != m_isDefaultVar) && (!variableCollection[m_isDefaultVar.FullName].Value.BoolValue))
				return new SynchronizedVariable(
					m_valuePanel.ValueVar,
					m_valuePanel.UnitType);
			else if ((null != compareVariableCollection) && (null != m_isDefaultVar) && (!compareVariableCollection[m_isDefaultVar.FullName].Value.BoolValue))
				return new SynchronizedVariable(
					m_defaultVariable,
					m_valuePanel.UnitType);
			return null;
		}
	}
}
