/*
 * Replays chosen window messages, caught anywhere in the application's message loop, into one
 * control's window. It does this only while the pointer is over that control or an added focus
 * control, and the control can take focus but does not have it. The forwarder wraps the control's
 * handle to feed messages to that window, and acts as an application-wide message filter only
 * while the control has a parent. Mouse and Leave events from all watched controls update one
 * shared hover flag. Dispose undoes the subscriptions, the filter and the handle wrapping.
 */
namespace Zallevia.Scan.Forms.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class MessageForwarder : NativeWindow, IMessageFilter, IDisposable
    {
        private readonly Control control;
        private Control previousParent;
        private readonly List<int> messages;
        /// <summary>
        /// One flag for all watched controls, so it reflects the latest enter, leave or Leave event
        /// from any of them.
        /// </summary>
        private bool isMouseOverControl;
        private readonly List<Control> focusControls;

        public void AddFocusControl(Control control)
        {
            // Duplicates are skipped so each control is subscribed once; the list also tells
            // Dispose what to unsubscribe.
            if (!focusControls.Contains(control))
            {
                focusControls.Add(control);
                control.MouseEnter += ControlMouseEnter;
                control.MouseLeave += ControlMouseLeave;
                control.Leave += ControlLeave;
            }
        }

        public void RemoveFocusControl(Control control)
        {
            if (focusControls.Contains(control))
            {
                focusControls.Remove(control);
                control.MouseEnter -= ControlMouseEnter;
                control.MouseLeave -= ControlMouseLeave;
                control.Leave -= ControlLeave;
            }
        }

        public MessageForwarder(Control control, int message) : this(control, new[] { message })
        {
        }

        public MessageForwarder(Control control, IEnumerable<int> messages)
        {
            focusControls = new List<Control>();
            this.control = control;
            // Reading control.Handle creates the window if it does not exist yet.
            AssignHandle(control.Handle);
            this.messages = new List<int>(messages);
            previousParent = control.Parent;
            isMouseOverControl = false;
            control.ParentChanged += ControlParentChanged;
            control.MouseEnter += ControlMouseEnter;
            control.MouseLeave += ControlMouseLeave;
            control.Leave += ControlLeave;
            // Without a parent yet, registration waits for ControlParentChanged.
            if (control.Parent != null) Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true consumes the message, so its original target never sees it; setting
            // HWnd makes the message look addressed to the control.
            if (messages.Contains(m.Msg) && control.CanFocus && !control.Focused && isMouseOverControl)
            {
                m.HWnd = control.Handle;
                WndProc(ref m);
                return true;
            }
            else return false;
        }

        private void ControlParentChanged(object sender, EventArgs e)
        {
            if (control.Parent == null) Application.RemoveMessageFilter(this);
            else
            {
                // Adding only on a change from no parent to a parent keeps a move between two
                // parents from registering the filter twice.
                if (previousParent == null) Application.AddMessageFilter(this);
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
            control.ParentChanged -= ControlParentChanged;
            control.MouseEnter -= ControlMouseEnter;
            control.MouseLeave -= ControlMouseLeave;
            control.Leave -= ControlLeave;
            foreach (Control fc in focusControls)
            {
                fc.MouseEnter -= ControlMouseEnter;
                fc.MouseLeave -= ControlMouseLeave;
                fc.Leave -= ControlLeave;
            }
            focusControls.Clear();
            Application.RemoveMessageFilter(this);
            ReleaseHandle();
        }
    }
}
