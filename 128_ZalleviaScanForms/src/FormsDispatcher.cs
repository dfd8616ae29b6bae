using System;
using System.Windows.Forms;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Runs delegates on the thread that created the dispatcher (the window thread), through a hidden control.
    /// </summary>
    public class FormsDispatcher : IDispatcher
    {
        private readonly Control control;

        public FormsDispatcher()
        {
            control = new Control();
            // The handle binds the control to the creating thread.
            IntPtr handle = control.Handle;
        }

        public bool InvokeRequired
        {
            get { return control.InvokeRequired; }
        }

        public void Invoke(Delegate method)
        {
            Invoke(method, null, false);
        }

        public void Invoke(Delegate method, bool async)
        {
            Invoke(method, null, async);
        }

        public void Invoke(Delegate method, object[] args)
        {
            Invoke(method, args, false);
        }

        public void Invoke(Delegate method, object[] args, bool async)
        {
            if (!control.InvokeRequired)
                method.DynamicInvoke(args);
            else if (async)
                control.BeginInvoke(method, args);
            else
                control.Invoke(method, args);
        }
    }
}
