// Written for this build from its callers (AskUserManager takes the answer of the ask-user dialog): the first commit holds
// no declaration.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.InterfaceObjects
{
    /// <summary>The user's answer to a change that resets other data: what to reset and whether the position table goes too.</summary>
    public class AskUserDialogResult
    {
        public enum ResetActions
        {
            ResetAffectedPages,
            ResetAllPages,
            Cancel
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
