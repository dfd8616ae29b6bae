// AskUserManager takes the answer of the ask-user dialog. It stands beside the dialog (UI.Dialogs), where the device
// plug-ins' configuration pages look for it.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.InterfaceObjects
{
}

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>The user's answer to a change that resets other data: what to reset and whether the position table goes too.</summary>
    public class AskUserDialogResult
    {
        public enum ResetActions
        {
            ResetAffectedPages,
            ResetAllPages,
            Cancel,
            // the names the device plug-ins give them
            Yes = ResetAffectedPages,
            ResetData = ResetAffectedPages,
            No = Cancel
        }

        public AskUserDialogResult(ResetActions resetAction, bool deletePositionTable)
        {
            ResetAction = resetAction;
            DeletePositionTable = deletePositionTable;
        }

        public ResetActions ResetAction { get; private set; }

        public bool DeletePositionTable { get; private set; }
    }
}
