/*
 * Pairs a message type with a list of registered objects, which the debugger shows as the type's
 * name and the list's count.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.Common.Messenger
{
    [DebuggerDisplay("Name = {Key.Name}; Registries = {Value?.Count}")]
    internal class CallbackContainer
    {
        /// <summary>
        /// Stores both arguments as given, with no null checks, so callers share the same list
        /// instance.
        /// </summary>
        public CallbackContainer(IMessageType key, List<object> value)
        {
            Key = key;
            Value = value;
        }

    public IMessageType Key { get; set; }
        public List<object> Value { get; set; }
    }
}
