using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// Summary description for VScrollList.
    /// </summary>
    public class VScrollList : Panel
    {
        /// <summary>
        /// The virtual key codes of the modifier keys
        /// </summary>
        private const UInt32 VK_SHIFT = 0x10;
        private const UInt32 VK_CONTROL = 0x11;

        /// <summary>
        /// The vertical scroll bar
        /// </summary>
        private VScrollBar vScrollBar;
        /// <summary>
        /// The last scroll value
        /// </summary>
        private Int32 lastScrollValue = 0;

        /// <summary>
        /// The custom controls
        /// </summary>
        private ArrayList customControls = new ArrayList();
        /// <summary>
        /// Gets the custom control count.
        /// </summary>
        /// <value>The custom control count.</value>
        public Int32 CustomControlCount
        {
            get { return customControls.Count; }
        }

        public ArrayList CustomControls
        {
            get { return customControls; }
        }

        /// <summary>
        /// Sends the mouse wheel message.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        public void SendMouseWheelMessage(MouseEventArgs e)
        {
            if((GetAsyncKeyState(VK_CONTROL) & 0x8000) == 0x8000)
                return;
            if((GetAsyncKeyState(VK_SHIFT) & 0x8000) == 0x8000)
                return;

            // Check if mouse inside the editor
            if(!this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                return;

            base.OnMouseWheel(e);

            if(this.vScrollBar != null && this.vScrollBar.Visible)
            {
                Int32 wheelValue = this.vScrollBar.Value - (Math.Sign(e.Delta) * this.vScrollBar.SmallChange * 5);

                if(wheelValue < this.vScrollBar.Minimum)
                {
                    wheelValue = this.vScrollBar.Minimum;
                }

                if(wheelValue > (this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1))
                {
                    wheelValue = this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1;
                }

                this.vScrollBar.Value = wheelValue;
            }
        }

        /// <summary>
        /// Gets the asynchronous state of a key.
        /// </summary>
        /// <param name="key">key identifier</param>
        [DllImport("user32.dll")]
        internal static extern ushort GetAsyncKeyState(UInt32 key);


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.ControlAdded"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.ControlEventArgs"></see> that contains the event data.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            checkScrollBar();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.ControlRemoved"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.ControlEventArgs"></see> that contains the event data.</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

            checkScrollBar();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.SizeChanged"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            checkScrollBar();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if is disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in this.Controls)
                {
                    if (control != null)
                    {
                        control.Dispose();
                    }
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks the scroll bar.
        /// </summary>
        private void checkScrollBar()
        {
            // Calculate the total height
            Int32 totalHeight = 0;
            this.customControls.Clear();
            Control currentControl;
            foreach (Object control in this.Controls)
            {
                currentControl = (Control)control;
                if (currentControl is VScrollBar)
                {
                    continue;
                }

                if (currentControl.Bottom > totalHeight)
                {
                    totalHeight = currentControl.Bottom;
                }

                this.customControls.Add(currentControl);
            }

            if (this.vScrollBar != null)
            {
                totalHeight += this.vScrollBar.Value;
            }

            if (totalHeight > this.ClientRectangle.Height && this.ClientRectangle.Height > 0)
            {
                this.createVerticalScrollbar();

                this.vScrollBar.Visible = true;
                this.vScrollBar.Maximum = totalHeight;
                this.vScrollBar.LargeChange = this.ClientRectangle.Height + 1;

                if(this.vScrollBar.Value >= (this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1))
                {
                    this.vScrollBar.Value = this.vScrollBar.Maximum - this.vScrollBar.LargeChange + 1;
                }

                foreach (Object control in this.Controls)
                {
                    currentControl = (Control)control;
                    if (currentControl is VScrollBar)
                    {
                        continue;
                    }

                    currentControl.Width = this.ClientSize.Width - this.vScrollBar.Width;
                }
            }
            else
            {
                this.removeVerticalScrollbar();

                foreach (Object control in this.Controls)
                {
                    currentControl = (Control)control;
                    currentControl.Width = this.ClientSize.Width;
                }
            }
        }

        /// <summary>
        /// Creates the vertical scrollbar.
        /// </summary>
        private void createVerticalScrollbar()
        {
            if (this.vScrollBar == null)
            {
                this.vScrollBar = new VScrollBar();
                this.vScrollBar.Width = SystemInformation.VerticalScrollBarWidth;
                this.vScrollBar.Visible = true;
                this.vScrollBar.Minimum = 0;
                this.vScrollBar.SmallChange = 5;
                this.vScrollBar.Value = 0;
                this.vScrollBar.Dock = DockStyle.Right;

                this.vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);

                this.Controls.Add(this.vScrollBar);
            }
        }

        /// <summary>
        /// Removes the vertical scrollbar.
        /// </summary>
        private void removeVerticalScrollbar()
        {
            if (this.vScrollBar != null)
            {
                this.vScrollBar.Value = 0;
                this.vScrollBar.ValueChanged -= new EventHandler(vScrollBar_ValueChanged);

                this.vScrollBar.Visible = false;
                VScrollBar removedScrollBar = this.vScrollBar;
                this.Controls.Remove(removedScrollBar);
                this.vScrollBar = null;
                removedScrollBar.Dispose();
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the vScrollBar control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Int32 delta = this.lastScrollValue - ((VScrollBar)sender).Value;

            foreach (Control control in this.Controls)
            {
                if (control is VScrollBar)
                {
                    continue;
                }

                control.Location = new Point(control.Location.X, control.Location.Y + delta);
            }

            this.lastScrollValue = ((VScrollBar)sender).Value;
        }
    }
}
