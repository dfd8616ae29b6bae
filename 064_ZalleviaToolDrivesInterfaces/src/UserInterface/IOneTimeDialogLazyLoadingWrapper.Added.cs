// Written for this build from its callers (the drives UI's user interface keeps one-time dialogs apart from its other
// dialogs: the view provider hands each out once and drops it): a dialog that is shown once.
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IOneTimeDialogLazyLoadingWrapper : IDialogLazyLoadingWrapper
    {
    }
}
