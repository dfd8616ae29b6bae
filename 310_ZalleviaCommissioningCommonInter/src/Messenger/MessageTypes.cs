namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    using System;

    // Declared nowhere in the checkout; written from the messenger (keys compared with Equals, so one instance per
    // message) and from the static message type definitions of the callers.

    public interface IMessageType
    {
        string Name { get; }

        Type[] AllowedTypes { get; }
    }

    public interface IMessageType<out TMessageArgs> : IMessageType where TMessageArgs : IMessageArgs
    {
    }

    public interface IRequestMessageType<TReturnType> : IMessageType
    {
    }

    public class MessageType<TMessageArgs> : IMessageType<TMessageArgs> where TMessageArgs : IMessageArgs
    {
        public MessageType(string name, params Type[] allowedTypes)
        {
            Name = name;
            AllowedTypes = allowedTypes;
        }

        public string Name { get; }

        public Type[] AllowedTypes { get; }

        public override string ToString() => Name;
    }

    public class RequestMessageType<TReturnType> : IRequestMessageType<TReturnType>
    {
        public RequestMessageType(string name, params Type[] allowedTypes)
        {
            Name = name;
            AllowedTypes = allowedTypes;
        }

        public string Name { get; }

        public Type[] AllowedTypes { get; }

        public override string ToString() => Name;
    }
}
