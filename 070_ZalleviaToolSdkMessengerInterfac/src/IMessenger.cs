using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    // The members of Zallevia.Tool.Sdk.Messenger.Messenger that the tools call on the messenger they get through
    // INeedMessenger.

    /// <summary>
    /// The in-process message bus of a tool: handlers register per message type, senders send
    /// messages and requests to them.
    /// </summary>
    public interface IMessenger
    {
        /// <summary>The tool's logger the messenger writes to (the drives parts log through it directly).</summary>
        Zallevia.Tool.Sdk.Messenger.IExternalLogger Logger { get; }

        IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyCallbacks { get; }

        IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyRequestCallbacks { get; }

        int CallbacksCount { get; }

        int RequestCallbacksCount { get; }

        bool ContainsCallback<TMessageArgs>(IMessageType<TMessageArgs> messageType,
            Action<TMessageArgs> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs;

        bool ContainsRequestCallback<TReturnType>(IRequestMessageType<TReturnType> messageType,
            Action<RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

        void Register<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<TMessageArgs> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0) where TMessageArgs : IMessageArgs;

        void Deregister<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<TMessageArgs> method)
            where TMessageArgs : IMessageArgs;

        void RegisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType,
            Action<RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);

        void DeregisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType,
            Action<RequestMessageArgs<TReturnType>> method);

        void Send<TMessageArgs>(IMessageType<TMessageArgs> messageType, TMessageArgs args,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0) where TMessageArgs : IMessageArgs;

        void SendRequest<TReturnType>(IRequestMessageType<TReturnType> messageType,
            RequestMessageArgs<TReturnType> args, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0);
    }
}
