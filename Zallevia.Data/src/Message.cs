using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace Zallevia.Data
{
    /// <summary>
    /// Kind of a message; the upper-case names are the older spelling of the same kinds.
    /// </summary>
    public enum MessageType
    {
        Error,
        Warning,
        Information,
        Debug,
        OK,
        Hint,
        Operation,
        Stream,
        User,
        Info = Information,
        ERROR = Error,
        WARNING = Warning,
        INFORMATION = Information
    }

    /// <summary>
    /// One message of a component (layer): kind, text, optional data, error code and exception.
    /// </summary>
    public class Message
    {
        public Message(string layer, MessageType type, string text, byte[] data, int errorCode, Exception exception)
        {
            DateTime = DateTime.Now;
            Layer = layer;
            Type = type;
            Text = text;
            Data = data;
            ErrorCode = errorCode;
            Exception = exception;
        }

        public DateTime DateTime { get; }

        public string Layer { get; }

        public MessageType Type { get; }

        public string Text { get; }

        public byte[] Data { get; }

        public int ErrorCode { get; }

        public Exception Exception { get; }

        public override string ToString()
        {
            var text = string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} [{1}] {2}: {3}", DateTime, Layer, Type, Text);
            if (ErrorCode != 0)
                text += string.Format(CultureInfo.InvariantCulture, " (error {0})", ErrorCode);
            if (Exception != null)
                text += " - " + Exception.Message;
            return text;
        }
    }

    /// <summary>
    /// Collects the messages of one component in a queue, which several components may share.
    /// </summary>
    public class MessageHandler
    {
        public MessageHandler(string layer)
            : this(layer, new Queue<Message>())
        {
        }

        public MessageHandler(string layer, Queue<Message> messageQueue)
        {
            Layer = layer;
            MessageQueue = messageQueue ?? new Queue<Message>();
        }

        public string Layer { get; }

        private Queue<Message> messageQueue;

        /// <summary>
        /// The queue messages go to; setting it (159's MulticastSocket hands its own queue over) replaces the queue,
        /// a null value is ignored.
        /// </summary>
        public Queue<Message> MessageQueue
        {
            get { return messageQueue; }
            set { if (value != null) messageQueue = value; }
        }

        /// <summary>
        /// Also writes every message to the debug output.
        /// </summary>
        public bool EnableDebugConsoleOutput { get; set; } = true;

        public Message AddMessage(MessageType type, string text, byte[] data, int errorCode, Exception exception)
        {
            var message = new Message(Layer, type, text, data, errorCode, exception);
            lock (MessageQueue)
                MessageQueue.Enqueue(message);
            if (EnableDebugConsoleOutput)
                Debug.WriteLine(message.ToString());
            return message;
        }

        public Message AddMessage(MessageType type, string text)
        {
            return AddMessage(type, text, null, 0, null);
        }

        /// <summary>
        /// Takes the oldest message out of the queue; null when it is empty.
        /// </summary>
        public Message GetMessage()
        {
            lock (MessageQueue)
                return MessageQueue.Count > 0 ? MessageQueue.Dequeue() : null;
        }

        /// <summary>
        /// All queued messages, oldest first; the queue keeps them.
        /// </summary>
        public Message[] GetMessages()
        {
            lock (MessageQueue)
                return MessageQueue.ToArray();
        }

        public void Clear()
        {
            lock (MessageQueue)
                MessageQueue.Clear();
        }
    }
}
