/*
 * Turns the AnalogMonitor, Scaling.DeviceValue and NumericOverflowBound variables of one analog
 * output into a synchronisation unit and renders them as comma-separated "translation + value"
 * text. Both renderings walk the same three registered variables in order. The scaling entry at
 * index 1 is not rendered by its own variable: GetScalingValue reads the AnalogMonitor value, maps
 * it to an output type and formats the matching Scaling variable with that type's unit.
 * GetDeviceValue reads from DrivesDataManager.GlobalVariablesClone, while GetDisplayValue reads
 * from the service provider's GlobalVariables.
 */
using System;
using System.Text;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
	public class SynchronisationUnitAnalogOutput : SynchronisationUnit
	{
		/// <summary>
		/// Kept so GetScalingValue can reach the monitor and per-type scaling variable names after
		/// construction.
		/// </summary>
		private CMMPASVarsT.ITypeAnalogOutputT m_analogOutput;

		public SynchronisationUnitAnalogOutput(string translationKey, CMMPASVarsT.ITypeAnalogOutputT analogOutput)
			:
			base(translationKey, null)
		{
			m_analogOutput = analogOutput;

			// The order matters: both render methods treat index 1 specially, so the scaling entry
			// must stay second.
			SynchronizedVariable[] synchVar = new SynchronizedVariable[3];
			synchVar[0] = new SynchronizedVariable(analogOutput.AnalogMonitor.FullName, null, SyncAction.NoAction);
			synchVar[1] = new SynchronizedVariable(analogOutput.Scaling.DeviceValue.FullName, null, SyncAction.NoAction);
			synchVar[2] = new SynchronizedVariable(analogOutput.NumericOverflowBound.FullName, null, SyncAction.NoAction);

			this.AddSynchronizedVariables(synchVar);
			this.ShowDetails = true;
		}

		public override string GetDeviceValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			StringBuilder stringBuilder = new StringBuilder();
			SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

			for (int i = 0; i < synchVar.Length; i++)
			{
				string tmp;
				// Index 1 (Scaling.DeviceValue) is replaced by the type-dependent scaling value;
				// the other two use their own variable's rendering.
				if (i == 1)
				{
					// Scaling-Wert
					tmp = this.GetScalingValue(plugin, plugin.DrivesDataManager.GlobalVariablesClone);
				}
				else
				{
					// alle anderen
					tmp = synchVar[i].GetDeviceValue(plugin);
				}

				// The separator goes before every entry except the first, giving for example "A:
				// x, B: y, C: z" with no trailing comma.
				if (stringBuilder.Length > 0)
					stringBuilder.Append(", ");

				stringBuilder.Append(synchVar[i].GetTranslation(plugin) + tmp);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Reads the AnalogMonitor integer from the given collection, casts it to AnalogMonitorEnum
		/// and maps it to an AnalogOutput.Type. Only the six listed types produce text; any other
		/// type leaves the result as an empty string.
		/// </summary>
		private string GetScalingValue(DrivesPlugin plugin, VariableCollection variableCollection)
		{
			// default
			string scalingValue = string.Empty;
			switch (AnalogOutput.GetAnalogOutputType((CMMPASVarsT.AnalogMonitorEnum)variableCollection[m_analogOutput.AnalogMonitor.FullName].Value.IntValue))
			{

				case AnalogOutput.Type.Velocity:
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.Velocity.FullName, "Velocity");
					break;
				case AnalogOutput.Type.Position:
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.Position.FullName, "Position");
					break;
				case AnalogOutput.Type.Current:
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.Current.FullName, "Current");
					break;
				case AnalogOutput.Type.Degree:
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.Degree.FullName, "Degree");
					break;
				case AnalogOutput.Type.Voltage:
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.Voltage.FullName, "Voltage");
					break;
				case AnalogOutput.Type.VoltageFixed:
					// VoltageFixed reads its own scaling variable but is formatted with the
					// "Voltage" unit type.
					scalingValue = this.GetValue(plugin, variableCollection, m_analogOutput.Scaling.VoltageFixed.FullName, "Voltage");
					break;
			}

			return scalingValue;
		}

		private string GetValue(DrivesPlugin plugin, VariableCollection variableCollection, string variableName, string unitType)
		{
			// Looks up the unit by name in the service provider's UnitTable, so DrivesDataManager
			// must be a PlugInServiceProvider or the cast throws.
			UnitType ut = ((PlugInServiceProvider)plugin.DrivesDataManager).UnitTable[unitType];
			Variable v = variableCollection[variableName];

			// Formats the value with the unit's DisplayFormatString and appends a space and the
			// translated unit text, for example "<value> <unit>".
			return v.Value.ToString(ut.DisplayFormatString, Zallevia.EditorSDK.Data.VariantFormat.DefaultFormat) + " " + ut.TranslatedText;
		}

		/// <summary>
		/// Same layout as GetDeviceValue, but the scaling value and the other entries come from
		/// GlobalVariables instead of the clone.
		/// </summary>
		public override string GetDisplayValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			StringBuilder stringBuilder = new StringBuilder();
			SynchronizedVariable[] synchVar = this.GetSynchronizedVariables();

			for (int i = 0; i < synchVar.Length; i++)
			{
				string tmp;
				if (i == 1)
				{
					// Scaling-Wert
					tmp = this.GetScalingValue(plugin, ((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables);
				}
				else
				{
					// alle anderen
					tmp = synchVar[i].GetDisplayValue(plugin);
				}

				if (stringBuilder.Length > 0)
					stringBuilder.Append(", ");

				stringBuilder.Append(synchVar[i].GetTranslation(plugin) + tmp);
			}

			return stringBuilder.ToString();

		}
	}
}
