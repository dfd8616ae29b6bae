namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    // The members of Zallevia.Commissioning.Common.Messenger.Messenger that the commissioning code calls on the messenger
    // it gets through INeedMessenger.

    /// <summary>
    /// Publish/subscribe hub: callbacks are registered per message type and called with the sender and the message args.
    /// </summary>
    public interface IMessenger
    {
        IExternalLogger Logger { get; }

        IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyCallbacks { get; }

        IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyRequestCallbacks { get; }

        int CallbacksCount { get; }

        int RequestCallbacksCount { get; }

        bool ContainsCallback<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs;

        bool ContainsRequestCallback<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

        void Register<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs;

        void Deregister<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method)
            where TMessageArgs : IMessageArgs;

        void RegisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

        void DeregisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method);

        void Send<TMessageArgs>(IMessageType<TMessageArgs> messageType, object sender, TMessageArgs args,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs;

        bool SendRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, object sender, RequestMessageArgs<TReturnType> args,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

        void Dispose(object parent);

        bool CleanUp(object parent);
    }
}
