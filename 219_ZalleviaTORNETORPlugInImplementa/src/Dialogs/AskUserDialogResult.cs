namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>The user's answer to a change of the configuration that resets other data: what is reset, or nothing (Cancel).</summary>
    public class AskUserDialogResult
    {
        public enum ResetActions
        {
            ResetAffectedPages,
            ResetAllPages,
            Cancel
        }

        public AskUserDialogResult(ResetActions resetAction)
        {
            ResetAction = resetAction;
        }

        public ResetActions ResetAction { get; private set; }
    }
}
