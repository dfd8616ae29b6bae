// Written for this build from its callers (the drives UI's context menus and pages of 067 show one while the drive re-inits
// or stores its parameters, and complete it when the logic reports the end): a tool's progress dialog for the suite host.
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
