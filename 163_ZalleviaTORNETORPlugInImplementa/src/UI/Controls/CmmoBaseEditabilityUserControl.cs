using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// Show editability message for CmmoBase
    /// </summary>
    public class CmmoBaseEditabilityUserControl : EditabilityUserControl
    {
        private readonly Label _messageLabel;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CmmoBaseEditabilityUserControl()
        {
            // The label is looked up once here, so AutoResize and any other use depend on the
            // child tree existing when the constructor runs.
            _messageLabel = GetLabel();
            if (_messageLabel == null)
            {
                // A missing label fails construction at once instead of failing later in
                // AutoResize.
                throw new ArgumentNullException("Messagelabel in CmmoBaseEditabilityUserControl not found!");
            }
        }

        /// <summary>
        /// Resizes the message control
        /// </summary>
        public void AutoResize()
        {
            bool resized = false;
            float fontSize = _messageLabel.Font.Size;
            int autoSizeHeight = _messageLabel.Height;
            _messageLabel.AutoSize = true;
            // Shrinks the bold font in 0.1 point steps until the auto-sized label grows no more
            // than 8 pixels past its original height, e.g. a 30 pixel label stops shrinking at 38
            // pixels or less. The loop also stops before the font size would reach zero if the
            // text never fits.
            System.Drawing.Font originalFont = _messageLabel.Font;
            while (_messageLabel.Height > autoSizeHeight + 8 && fontSize - .1F > 0F)
            {
                fontSize -= .1F;
                System.Drawing.Font oldFont = _messageLabel.Font;
                _messageLabel.Font = new System.Drawing.Font(oldFont.FontFamily, fontSize, System.Drawing.FontStyle.Bold);
                if (oldFont != originalFont)
                {
                    oldFont.Dispose();
                }
                resized = true;
            }
            if (resized)
            {
                // The control grows by the same 8 pixel slack only when the font was reduced.
                Height += 8;
            }
        }

        /// <summary>
        /// Retrieves the label, containing the message
        /// </summary>
        /// <returns></returns>
        private Label GetLabel()
        {
            // Searches only the first child control and one level below it; the first Label found
            // wins, and this throws if there are no child controls.
            foreach (System.Windows.Forms.Control ctrl in Controls[0].Controls)
            {
                if (ctrl is Label)
                {
                    return ctrl as Label;
                }
                foreach (System.Windows.Forms.Control child in ctrl.Controls)
                {
                    if (child is Label)
                    {
                        return child as Label;
                    }
                }
            }
            return null;
        }
    }
}
