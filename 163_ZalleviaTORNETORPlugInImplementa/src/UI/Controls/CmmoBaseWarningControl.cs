namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class CmmoBaseWarningControl : MessageUserControl
    {
        /// <summary>
        /// Reference to control for messages.
        /// </summary>
        private readonly EditorSDK.Forms.Label _messageLabel;

        /// <summary>
        /// Initializes a new instance of the CmmoBaseWarningControl class.
        /// </summary>
        public CmmoBaseWarningControl()
        {
            // Searches only direct children and their children, and takes the first label found
            // there.
            _messageLabel = GetLabel();

            if (_messageLabel == null)
            {
                // The message text is placed in this label, so the control cannot work without it.
                throw new ArgumentNullException("Messagelabel in CmmoBaseWarningControl not found!");
            }
        }

        /// <summary>
        /// Automatically resize text according to label height.
        /// </summary>
        public void AutoResize()
        {
            // The designed label height is the target the text must fit back into.
            var currentFontSize = _messageLabel.Font.Size;
            var maximumLabelHeight = _messageLabel.Height;

            // With AutoSize on, the label grows to its text, so its height measures how much text
            // overflows.
            _messageLabel.AutoSize = true;

            // An 8 pixel tolerance stops the loop once the text is close enough. The loop also
            // stops before the font size would reach zero if the text never fits.
            var originalFont = _messageLabel.Font;
            while (_messageLabel.Height > maximumLabelHeight + 8 && currentFontSize - 0.1f > 0f)
            {
                currentFontSize -= 0.1f;
                // Each step builds a new bold font 0.1 points smaller; the font of the previous
                // step is disposed, the label's original one is left to its owner.
                var oldFont = _messageLabel.Font;
                _messageLabel.Font = new Font(oldFont.FontFamily, currentFontSize, FontStyle.Bold);
                if (oldFont != originalFont)
                {
                    oldFont.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns null when no label is found at either depth.
        /// </summary>
        private EditorSDK.Forms.Label GetLabel()
        {
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is EditorSDK.Forms.Label)
                {
                    return control as EditorSDK.Forms.Label;
                }

                foreach (System.Windows.Forms.Control child in control.Controls)
                {
                    if (child is EditorSDK.Forms.Label)
                    {
                        return child as EditorSDK.Forms.Label;
                    }
                }
            }

            return null;
        }
    }
}
