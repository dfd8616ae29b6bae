/*
 * Holds one EventHandler<T> event that any holder can raise through InvokeEvent, which does
 * nothing when there are no subscribers.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator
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
