/*
 * Attaches an event name and a handler method name to a property, both read-only once constructed;
 * one property may carry several such pairs, so it can declare several handlers.
 */
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Defines a general <see cref="EventHandlerAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class EventHandlerAttribute : Attribute
    {
        public EventHandlerAttribute(string eventName, string handlerMethodName)
        {
            HandlerMethodName = handlerMethodName;
            EventName = eventName;
        }

        public string HandlerMethodName { get; }

        public string EventName { get; }
    }
}
