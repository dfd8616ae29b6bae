/*
 * Wraps an event so any holder can raise it; with no subscribers InvokeEvent does nothing.
 */
using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class EventContainer<T> where T : EventArgs
    {
        public event EventHandler<T> Event;

        public void InvokeEvent(object sender, T args)
        {
            Event?.Invoke(sender, args);
        }
    }
}
