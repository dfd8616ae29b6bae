using System;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.PlugInSide.Dialog
{
    // A plug-in (251's EngtFirmwareTopologyUpdateFunction) creates it with a caption, the reference of its content view
    // and an icon, hands it to the host's ShowCustomDialogAsync, and its view model asks the host to close it through
    // FireClosingRequired.

    /// <summary>
    /// A dialog whose content is a view of the plug-in; the host shows it and closes it when ClosingRequired is raised.
    /// </summary>
    public class CustomDialog : ICustomDialog2
    {
        public string Caption { get; set; }

        public ViewReference Content { get; set; }

        public DialogIcon Icon { get; set; }

        public DialogStyle DialogStyle { get; set; }

        public event EventHandler ClosingRequired;

        public void FireClosingRequired()
        {
            ClosingRequired?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            ClosingRequired = null;
        }
    }
}
