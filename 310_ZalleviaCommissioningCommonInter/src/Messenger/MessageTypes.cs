namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    using System;

    // The messenger compares keys with Equals, so there is one instance per message; the callers define their message
    // types statically.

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
