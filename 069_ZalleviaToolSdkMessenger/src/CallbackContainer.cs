/*
 * Pairs a message type key with a mutable list of untyped entries, and the debugger display shows
 * the key's name and the entry count.
 */
namespace Zallevia.Tool.Sdk.Messenger
{
    using System.Diagnostics;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using System.Collections.Generic;

    [DebuggerDisplay("Name = {Key.Name}; Registries = {Value?.Count}")]
    internal class CallbackContainer
    {
        public CallbackContainer(IMessageType key, List<object> value)
        {
            Key = key;
            Value = value;
        }

        public IMessageType Key { get; set; }
        public List<object> Value { get; set; }
    }
}
