// Written for this build from its callers (the plug-ins show their messages through it, with translation keys for the
// text and the caption): the first commit holds no declaration.
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>
    /// The message box of the drive plug-ins: text and caption are translation keys, translated through the plug-in's
    /// translation table (a text the table doesn't know is shown as it is).
    /// </summary>
    public static class MessageBox
    {
        public static DialogResult Show(IWin32Window owner, IEditorServiceProvider serviceProvider, string textKey, string captionKey,
                                        MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, serviceProvider, textKey, captionKey, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, IEditorServiceProvider serviceProvider, string textKey, string captionKey,
                                        MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return System.Windows.Forms.MessageBox.Show(owner, Translate(serviceProvider, textKey), Translate(serviceProvider, captionKey),
                                                        buttons, icon, defaultButton);
        }

        private static string Translate(IEditorServiceProvider serviceProvider, string key)
        {
            return serviceProvider != null && serviceProvider.TransTable != null && key != null ? serviceProvider.TransTable.Translate(key) : key;
        }
    }
}
