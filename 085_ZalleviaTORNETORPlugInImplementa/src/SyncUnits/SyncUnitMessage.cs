/*
 * Sync unit for the reaction setting of one controller message row, with the sync action chosen by
 * the caller. Its label is built at display time from that row's error code and translated name.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitMessage : AxisSynchronisationUnit
    {
        /// <summary>
        /// Index into the messages list, kept so that GetTranslation reads the same row the
        /// variable was built from.
        /// </summary>
        readonly int _row;

        public SyncUnitMessage(IEditorServiceProvider serviceProvider, int row, SyncAction action)
            : base(string.Empty)
        {
            AddSynchronizedVariables(
                new SynchronizedVariable(
                    TranslationsAccessor.GetTranslations(serviceProvider).ControllerMessagesReaction.ID,
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.Messages.List[row].Reaction.FullName,
                     null, action)
            );
            _row = row;
            ShowDetails = true;
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }
            int errorCode = ((CmmxBaseDataManager) plugin.DataManager).Params.Cmmx.Axis.Controller.Messages.List[_row].ErrorCode.Value;
            var name = ((CmmxBaseDataManager) plugin.DataManager).Params.Cmmx.Axis.Controller.Messages.List[_row].Name.TextValue;
            // Example: error code 12 with a name that translates to "Overcurrent" gives "12.
            // Overcurrent:".
            return errorCode + ". " + plugin.DataManager.TransTable.Translate(name) + ":";
        }
    }
}
