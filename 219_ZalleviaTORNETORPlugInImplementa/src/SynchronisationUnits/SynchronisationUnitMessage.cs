/*
 * Represents one row of the controller's message list as a synchronisation unit holding that row's
 * Reaction variable. The label is not taken from a translation key (the base receives "");
 * GetTranslation builds it at render time from the row's Id and translated ErrorGroup.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
	public class SynchronisationUnitMessage : SynchronisationUnit
	{

		/// <summary>
		/// Index into Messages.List; the constructor and GetTranslation both use it, so it must be
		/// a valid row for both parameter sets.
		/// </summary>
		private int row;

		public SynchronisationUnitMessage(ICMMPASVarsT parameters, CMMPASTranslationTable translations, int row)
			:
			base("", null)
		{

			SynchronizedVariable[] synchVar = new SynchronizedVariable[1];
			synchVar[0] = new SynchronizedVariable(translations.ControllerMessagesReaction.ID, parameters.CmmpAs.Controller.Messages.List[row].Reaction.FullName, null, SyncAction.NoAction);

			this.AddSynchronizedVariables(synchVar);
			this.row = row;
			this.ShowDetails = true;
		}

		/// <summary>
		/// Returns "id. group:", for example id 5 and a translated group "Motor" give "5. Motor:".
		/// The cast to CmmpAsDataManager throws if the plugin's DrivesDataManager is of another
		/// type.
		/// </summary>
		public override string GetTranslation(DrivesPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			CmmpAsDataManager manager = (CmmpAsDataManager)plugin.DrivesDataManager;

			int id = manager.Params.CmmpAs.Controller.Messages.List[row].Id.Value;

			string group = manager.Params.CmmpAs.Controller.Messages.List[row].ErrorGroup.TextValue;
			string groupTranslated = ((PlugInServiceProvider)plugin.DataManager).TransTable.Translate(group);

			return (id + ". " + groupTranslated + ":");
		}
	}
}
