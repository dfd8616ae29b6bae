/*
 * Event data that names a property about to change, with a Cancel flag that starts false and
 * handlers may set.
 */
using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.CustomEventArgs
{
    public class PropertyChangingEventArgs : EventArgs
    {
        public PropertyChangingEventArgs(string propertyName)
        {
            PropertyName = propertyName;
            Cancel = false;
        }

        public string PropertyName { get; }

        public bool Cancel { get; set; }
    }
}
