/*
 * Draws one icon at the control's top-left corner, in full colour when enabled and greyed when
 * disabled. The Icon property keeps a bitmap copy in step for the disabled drawing and disposes
 * the previous copy on every set. Dispose releases the last copy.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.UI;
using Zallevia.EditorSDK.Feature;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Logger;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class Iconbox : CMAXBaseUserControl
    {
        /// <summary>
        /// This control never disposes the icon itself, so the caller keeps ownership of any icon
        /// it assigns.
        /// </summary>
        private Icon icon = null;

        public Icon Icon {
            get
            {
                return icon;
            }

            set
            {
                icon = value;
                // The previous bitmap is disposed before it is replaced. A null icon leaves bitmap
                // null, which is harmless because OnPaint returns early when icon is null.
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
                bitmap = icon != null ? icon.ToBitmap() : null;
                // Repaints at once so the new icon shows right away, but the control's size is not
                // adjusted to the new icon.
                this.Refresh();
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private Bitmap bitmap = null;


        public Iconbox()
        {
            this.InitializeComponent();
            // Defaults to the system information icon and sizes the control to it, which replaces
            // the 24x24 size set in InitializeComponent because this runs afterwards.
            this.icon = SystemIcons.Information;
            this.bitmap = icon.ToBitmap();
            this.Size = icon.Size;
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Iconbox
            // 
            this.Name = "Iconbox";
            this.Size = new System.Drawing.Size(24, 24);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (icon == null)
            {
                return;
            }

            Graphics g = e.Graphics;

            if (Enabled)
            {
                Rectangle imageRect = new Rectangle(new Point(0, 0), icon.Size);
                // Drawn at its own size from the origin, so a control smaller than the icon clips
                // it.
                g.DrawIconUnstretched(icon, imageRect);
            }
            else
            {
                // The disabled look needs a Bitmap, which is why the Icon setter keeps bitmap in
                // step with icon.
                ControlPaint.DrawImageDisabled(g, bitmap, 0, 0, Color.Transparent);
            }
        }

        /// <summary>
        ///    Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
