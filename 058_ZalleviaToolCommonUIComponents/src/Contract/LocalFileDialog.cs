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
