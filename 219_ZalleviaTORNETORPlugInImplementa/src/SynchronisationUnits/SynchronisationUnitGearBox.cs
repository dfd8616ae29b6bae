/*
 * Wraps a gearbox's numerator and denominator variables in a synchronisation unit and renders them
 * as "numerator:denominator". Two constructors accept either a GearboxPanel, which supplies its
 * own label key, or a Gearbox plus an explicit key. Rendering reads each variable's StringValue
 * directly by name from a variable collection rather than going through SynchronizedVariable's own
 * rendering.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
	public class SynchronisationUnitGearBox : SynchronisationUnit
	{
		
		#region (public) Construction

		public SynchronisationUnitGearBox(GearboxPanel gearbox)
			: base(gearbox.LabelTranslationKey, null)
		{

			// Index 0 must be the numerator and index 1 the denominator; both render methods rely
			// on that order.
			SynchronizedVariable[] synchVar = new SynchronizedVariable[2];
			synchVar[0] = new SynchronizedVariable(gearbox.NumeratorValueVar, null, SyncAction.NoAction);
			synchVar[1] = new SynchronizedVariable(gearbox.DenominatorValueVar, null, SyncAction.NoAction);

			this.AddSynchronizedVariables(synchVar);
			this.ShowDetails = true;
		}

		public SynchronisationUnitGearBox(Gearbox gearbox, string translationKey)
			: base(translationKey, null)
		{

			SynchronizedVariable[] synchVar = new SynchronizedVariable[2];
			synchVar[0] = new SynchronizedVariable(gearbox.NumeratorValueVar, null, SyncAction.NoAction);
			synchVar[1] = new SynchronizedVariable(gearbox.DenominatorValueVar, null, SyncAction.NoAction);

			this.AddSynchronizedVariables(synchVar);
			this.ShowDetails = true;
		}
		#endregion

		#region (public) Methods

		/// <summary>
		/// Looks up both registered names in GlobalVariablesClone and joins their string values,
		/// for example 3 and 2 give "3:2".
		/// </summary>
		public override string GetDeviceValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			SynchronizedVariable[] synchVars = this.GetSynchronizedVariables();

			return plugin.DrivesDataManager.GlobalVariablesClone[synchVars[0].VariableName].Value.StringValue + ":" + plugin.DrivesDataManager.GlobalVariablesClone[synchVars[1].VariableName].Value.StringValue;
		}

		/// <summary>
		/// Same join as GetDeviceValue, but read from the service provider's GlobalVariables, so
		/// DrivesDataManager must be a PlugInServiceProvider.
		/// </summary>
		public override string GetDisplayValue(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			SynchronizedVariable[] synchVars = this.GetSynchronizedVariables();

			return ((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[synchVars[0].VariableName].Value.StringValue + ":" + ((PlugInServiceProvider)plugin.DrivesDataManager).GlobalVariables[synchVars[1].VariableName].Value.StringValue;

		}
		#endregion

	}
}
