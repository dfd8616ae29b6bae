/*
 * Abstract base for dialog wrappers marked as one-time. It adds no behaviour to the generic dialog
 * wrapper and only passes the help page key through.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using Zallevia.Tool.Drives.UIBase.Dialogs.Views;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;

    public abstract class OneTimeDialogLazyLoadingWrapper<TType> : GenericDialogLazyLoadingWrapper<TType>, IOneTimeDialogLazyLoadingWrapper
        where TType : BaseDialog, new()
    {
        public OneTimeDialogLazyLoadingWrapper(string helpPageKey) : base(helpPageKey)
        {
        }
    }
}
