// The base of the drives tool's dialog views: the dialog lazy-loading wrappers create the tool's dialog views
// (password, compare, additional information) and read their view model; the view provider hands the view to the host.
using Zallevia.Theme;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.Views
{
    /// <summary>
    /// A dialog view; its data context is the dialog's view model.
    /// </summary>
    public class BaseDialog : BaseControl, IBaseDialog
    {
        public BaseDialog()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
        }
    }
}
