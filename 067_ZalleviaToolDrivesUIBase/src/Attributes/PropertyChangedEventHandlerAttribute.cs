/*
 * A property attribute that stores one event name string, set in the constructor and exposed
 * read-only.
 */
using System;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyChangedEventHandlerAttribute : Attribute
    {
        public string PropertyChangedEventName { get; }

        public PropertyChangedEventHandlerAttribute(string propertyChangedEventName)
        {
            PropertyChangedEventName = propertyChangedEventName;
        }
    }
}
