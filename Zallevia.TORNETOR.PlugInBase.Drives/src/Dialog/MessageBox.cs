// Written for this build from its callers (the drive plug-ins show their messages with it, text and caption as
// translation keys of the plug-in's table): the first commit holds no declaration.
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>A message box whose text and caption are translated with the plug-in's translation table.</summary>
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
            string text = Translate(serviceProvider, textKey);
            string caption = Translate(serviceProvider, captionKey);
            return owner != null
                ? System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton)
                : System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>The text of a key; the key itself where the table doesn't know it (a text given as such).</summary>
        private static string Translate(IEditorServiceProvider serviceProvider, string key)
        {
            return serviceProvider != null && serviceProvider.TransTable != null ? serviceProvider.TransTable.Translate(key) : key;
        }
    }
}
