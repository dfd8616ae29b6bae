using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Defines a <see cref="EventHandlerAttribute"/>  for the PropertyChanged event of a chosen <see cref="string"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyChangedEventHandlerAttribute : EventHandlerAttribute
    {
        /// <summary>
        /// Fixes the event name as PropertyChanged, so only the handler method name has to be
        /// given.
        /// </summary>
        public PropertyChangedEventHandlerAttribute(string handlerMethodName) : base("PropertyChanged", handlerMethodName)
        {
        }
    }
}
