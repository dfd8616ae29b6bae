// A dialog that is shown once: the drives UI's user interface keeps one-time dialogs apart from its other dialogs, and
// the view provider hands each out once and drops it.
namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface IOneTimeDialogLazyLoadingWrapper : IDialogLazyLoadingWrapper
    {
    }
}
