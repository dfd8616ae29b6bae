// Written for this build from its callers (the drives UI's debug and diagnosis pages of 067 ask the host to show it to
// open or save a file on this computer): a tool's file dialog for the suite host.
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Tool.CommonUIComponents.Contract
{
    /// <summary>
    /// A file dialog on the local file system (file name, filter, folder), shown by the host.
    /// </summary>
    public class LocalFileDialog : FileDialog
    {
    }
}
