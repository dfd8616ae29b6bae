/*
 * The choices returned by the recovery success dialog: upload or cancel.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    public enum RecoverySuccessDialogResult
    {
        Upload,
        Cancel
    }
}
