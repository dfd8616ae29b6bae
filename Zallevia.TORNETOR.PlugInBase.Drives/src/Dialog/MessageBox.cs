// The drive plug-ins show their messages with it, text and caption as translation keys of the plug-in's table.
using System;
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
            EventHandler<MessageShowingEventArgs> showing = Showing;
            if (showing != null)
            {
                var e = new MessageShowingEventArgs(text, caption, buttons, icon);
                showing(null, e);
                if (e.Result.HasValue) return e.Result.Value;
            }
            return owner != null
                ? System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton)
                : System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Raised before a message is shown (translated text and caption). A handler that sets the result answers the
        /// message without a window: a host that runs unattended, or a test.
        /// </summary>
        public static event EventHandler<MessageShowingEventArgs> Showing;

        /// <summary>The text of a key; the key itself where the table doesn't know it (a text given as such).</summary>
        private static string Translate(IEditorServiceProvider serviceProvider, string key)
        {
            return serviceProvider != null && serviceProvider.TransTable != null ? serviceProvider.TransTable.Translate(key) : key;
        }
    }

    /// <summary>A message about to be shown; setting Result answers it.</summary>
    public class MessageShowingEventArgs : EventArgs
    {
        public MessageShowingEventArgs(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
        }

        public string Text { get; private set; }
        public string Caption { get; private set; }
        public MessageBoxButtons Buttons { get; private set; }
        public MessageBoxIcon Icon { get; private set; }
        public DialogResult? Result { get; set; }
    }
}
