using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Tool.CommonUIComponents.Contract
{
    /// <summary>
    /// A progress dialog of a tool, shown by the host until it has completed; it cannot be cancelled.
    /// </summary>
    public class ToolProgressDialog : ProgressDialog
    {
        public ToolProgressDialog()
            : base(null)
        {
        }
    }
}
