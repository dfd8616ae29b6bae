/*
 * Sends chosen window messages to a control that the mouse is over but that does not have focus.
 * As an application message filter it sees messages before they are dispatched. A message is taken
 * when its number is listed, the control can take focus but has none, and the pointer is over the
 * control or over a registered focus control. The message is then readdressed to the control's
 * handle, run through its window procedure, and kept from normal dispatch. The filter is
 * registered only while the control has a parent, and Dispose unhooks every event, removes the
 * filter and releases the handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Scan.Utils
{
    public class MessageForwarder : NativeWindow, IMessageFilter, IDisposable
    {
        readonly Control control;
        /// <summary>
        /// Parent seen at the last ParentChanged, used to tell a parent that appears after none
        /// from a move between two parents.
        /// </summary>
        Control previousParent;
        readonly List<int> messages;
        /// <summary>
        /// One flag shared by the control and every focus control: any MouseEnter sets it, and any
        /// MouseLeave or Leave clears it.
        /// </summary>
        bool isMouseOverControl;
        readonly List<Control> focusControls;

        /// <summary>
        /// Adds a control whose hover also turns forwarding on; a duplicate is ignored so its
        /// handlers are not attached twice.
        /// </summary>
        public void AddFocusControl(Control control)
        {
            if (!focusControls.Contains(control))
            {
                focusControls.Add(control);
                control.MouseEnter += new EventHandler(this.ControlMouseEnter);
                control.MouseLeave += new EventHandler(this.ControlMouseLeave);
                control.Leave += new EventHandler(this.ControlLeave);
            }
        }

        /// <summary>
        /// Removing a control that was never added does nothing.
        /// </summary>
        public void RemoveFocusControl(Control control)
        {
            if (focusControls.Contains(control))
            {
                focusControls.Remove(control);
                control.MouseEnter -= new EventHandler(this.ControlMouseEnter);
                control.MouseLeave -= new EventHandler(this.ControlMouseLeave);
                control.Leave -= new EventHandler(this.ControlLeave);
            }
        }

        public MessageForwarder(Control control, int message)
            : this(control, new int[] { message })
        {
        }

        public MessageForwarder(Control control, IEnumerable<int> messages)
        {
            focusControls = new List<Control>();
            this.control = control;
            // Reading control.Handle creates the window handle if it does not exist yet, so
            // WndProc below goes to the control's window.
            AssignHandle(control.Handle);
            this.messages = new List<int>(messages);
            previousParent = control.Parent;
            isMouseOverControl = false;
            control.ParentChanged += new EventHandler(this.ControlParentChanged);
            control.MouseEnter += new EventHandler(this.ControlMouseEnter);
            control.MouseLeave += new EventHandler(this.ControlMouseLeave);
            control.Leave += new EventHandler(this.ControlLeave);
            // A control that has no parent yet gets its filter later, when ControlParentChanged
            // sees a parent arrive.
            if (control.Parent != null)
                Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // For example, a listed message that arrives while the pointer rests over the
            // unfocused control is taken here. Once the control has focus, the same message
            // returns false and is dispatched normally.
            if ((messages.Contains(m.Msg)) && (control.CanFocus) && (!control.Focused) && (isMouseOverControl))
            {
                // Changing HWnd readdresses the message to the control, and returning true stops
                // the application from also sending it to its first target window.
                m.HWnd = control.Handle;
                WndProc(ref m);
                return true;
            }
            else
                return false;
        }

        private void ControlParentChanged(object sender, EventArgs e)
        {
            // Losing the parent removes the filter. Gaining a parent after having none adds it,
            // while moving from one parent to another keeps the existing registration so the
            // filter is not added twice.
            if (control.Parent == null)
                Application.RemoveMessageFilter(this);
            else
            {
                if (previousParent == null)
                    Application.AddMessageFilter(this);
            }
            previousParent = control.Parent;
        }

        private void ControlMouseEnter(object sender, EventArgs e)
        {
            isMouseOverControl = true;
        }

        private void ControlMouseLeave(object sender, EventArgs e)
        {
            isMouseOverControl = false;
        }

        private void ControlLeave(object sender, EventArgs e)
        {
            isMouseOverControl = false;
        }

        public void Dispose()
        {
            // Unsubscribing with new delegate instances works because delegates compare equal when
            // their target and method match.
            control.ParentChanged -=  new EventHandler(ControlParentChanged);
            control.MouseEnter -= new EventHandler(ControlMouseEnter);
            control.MouseLeave -= new EventHandler(ControlMouseLeave);
            control.Leave -= new System.EventHandler(ControlLeave);
            foreach (Control focusControl in focusControls)
            {
                focusControl.MouseEnter -= new EventHandler(this.ControlMouseEnter);
                focusControl.MouseLeave -= new EventHandler(this.ControlMouseLeave);
                focusControl.Leave -= new EventHandler(this.ControlLeave);
            }
            focusControls.Clear();
            Application.RemoveMessageFilter(this);
            // ReleaseHandle detaches this NativeWindow from the control's window without
            // destroying that window.
            ReleaseHandle();
        }
    }
}
