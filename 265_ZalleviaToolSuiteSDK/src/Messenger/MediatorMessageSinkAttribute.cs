/*
 * Method-only attribute holding an optional message key, which stays null when built with the
 * parameterless constructor and cannot be changed afterwards.
 */
using System;

namespace Zallevia.ToolSuite.SDK.Messenger
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MediatorMessageSinkAttribute : Attribute
    {
        public MediatorMessageSinkAttribute()
        {
            MessageKey = null;
        }

        public MediatorMessageSinkAttribute(string messageKey)
        {
            MessageKey = messageKey;
        }

        public object MessageKey { get; private set; }
    }
}
