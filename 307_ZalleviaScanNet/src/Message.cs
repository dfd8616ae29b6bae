using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using Zallevia.Scan.Net.Data;
using System.Runtime.CompilerServices;

namespace Zallevia.Scan.Net
{
    /// <summary>
    /// Loader for Zallevia Common dll
    /// In this module is no access to any other Zallevia Scan Net modules as it
    /// contains elementary classes needed in other modules
    /// </summary>
    class ZalleviaCommonLoader
    {
        /// Reflection of zallevia's logger

        // Zallevia assembly
        private static readonly Assembly zalleviaCommonAssembly;

        // LoggerFactory
        private static readonly Type loggerFactoryType;
        /// <summary>
        /// All of these members stay null unless the static constructor resolves the logger
        /// completely.
        /// </summary>
        private static readonly MethodInfo loggerFactoryMethod;

        // Logger
        private static readonly Type loggerType;
        private static readonly MethodInfo logError;
        private static readonly MethodInfo logWarn;
        private static readonly MethodInfo logInfo;
        private static readonly object loggerInstance;

        /// <summary>
        /// Expose dll reflection of zallevia's logger only when Zallevia.Common.dll is available.
        /// Otherwise operations on zallevia's logger must not be performed.
        /// </summary>
        static ZalleviaCommonLoader()
        {
            try
            {
                // load assembly
                zalleviaCommonAssembly = Assembly.LoadFrom("Zallevia.Common.dll");

                // Load LogFactory
                loggerFactoryType = zalleviaCommonAssembly.GetType("Zallevia.Common.Logging.LoggerFactory");

                // Create Logger via LogFactory
                loggerFactoryMethod = loggerFactoryType.GetMethod("GetLogger", new[] { typeof(string) });
                // The logger is named after this loader class, not after the caller's layer.
                loggerInstance = loggerFactoryMethod.Invoke(null, new object[] { System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType.FullName });

                // Load Logger and functions
                loggerType = zalleviaCommonAssembly.GetType("Zallevia.Common.Logging.ILogger");
                // Each logging method is looked up by a single object parameter, so a signature
                // change in the logger leaves that field null.
                logError = loggerType.GetMethod("Error", new[] { typeof(object) });
                logWarn = loggerType.GetMethod("Warn", new[] { typeof(object) });
                logInfo = loggerType.GetMethod("Info", new[] { typeof(object) });
            }
            catch (Exception)
            {
                // there is no zallevia logger, than all loggin must be disabled
                logError = null;
                // Any failure while loading the assembly or resolving the types turns off external
                // logging for the whole process. The static constructor runs only once, so it is
                // not retried.
                logWarn = null;
                logInfo = null;
            }
        }

        /// <summary>
        /// Wrapper function to use the reflection of zallevia's logger.
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="message">message</param>
        /// <param name="writeDebugToConsole">true: output to debug console</param>
        public static void LogMessage(Message.Types type, string message, bool writeDebugToConsole)
        {
            // Performe actual logging only if zallevia's logger is available
            switch (type)
            {
                case Message.Types.Error:
                    // Each level is checked separately, because one method can fail to resolve
                    // while the others succeed.
                    if (logError != null)
                    {
                        logError.Invoke(loggerInstance, new object[] { message });
                    }
                    break;
                case Message.Types.Warning:
                    if (logWarn != null)
                    {
                        logWarn.Invoke(loggerInstance, new string[] { message });
                    }
                    break;
                case Message.Types.Information:
                    if (logInfo != null)
                    {
                        logInfo.Invoke(loggerInstance, new string[] { message });
                    }
                    break;
            }

            // as well as logging, there is the option to output the message to the debug console
            if (writeDebugToConsole)
                Debug.WriteLine(message);
        }
    }

    /// <summary>
    /// Message for returning texts, errors and warnings.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// The fields are protected so that derived messages can fill them.
        /// </summary>
        protected DateTime dateTime;
        protected Types type;
        protected string message;
        protected byte[] data;
        protected string layer;
        protected int protocolError;
        protected Exception exception;
        protected int toStringConfiguration;

        /// <summary>
        /// Message types
        /// </summary>
        public enum Types { Error, Warning, Information }
        /// <summary>
        /// available configuration for ToString Method
        /// </summary>
        public enum Configuration { DoNotDisplayDateTime = 1, DoNotDisplayLayer = 2 }

        /// <summary>
        /// Message type
        /// </summary>
        public Types Type
        {
            get { return type; }
        }
        /// <summary>
        /// Message text.
        /// </summary>
        public string MessageText
        {
            get { return message; }
        }
        /// <summary>
        /// Raw data. (i.e. datagram, RPC package) may be null.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
        }
        //*************************************************************************
        /// <summary>
        /// The exception when send was invoked. Exception may be null.
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
        }

        public DateTime DateTime
        {
            get { return dateTime; }
        }

        //*************************************************************************
        /// <summary>
        /// Set the configuration of this message, i.e. do not Display certain parts in the debug console:
        /// use DoNotDisplayDateTime, DoNotDisplayLayer or some combination, i.e. Message.Configuration.DoNotDisplayDateTime |
        /// Message.Configuration.DoNotDisplayLayer
        /// </summary>
        public int ConfigureToString
        {
            get { return toStringConfiguration; }
            set { toStringConfiguration = value; }
        }

        /// <summary>
        /// Construc a message with respect to its message type.
        /// </summary>
        /// <param name="type">message type</param>
        /// <param name="layer">message layer</param>
        /// <param name="message">message text</param>
        /// <param name="protocolError">communication protocol error number (if any)</param>
        /// <param name="exception">exception (if any)</param>
        public Message(Types type, string layer, string message, int protocolError, Exception exception)
            : this(type, layer, message, null, protocolError, exception) { }
        public Message(Types type, string layer, string message, byte[] data, int protocolError, Exception exception)
        {
            this.type = type;
            this.layer = layer;
            this.message = message;
            this.data = data;
            this.protocolError = protocolError;
            this.exception = exception;
            // The timestamp is local time, taken when the message is created.
            this.dateTime = DateTime.Now;
        }

        //*************************************************************************
        /// <summary>
        /// Represents the message object as a string.
        /// </summary>
        /// <returns>message as a string</returns>
        public override string ToString()
        {
            // Show only the message text when timestamp and layer should not be displayed
            if (((toStringConfiguration & (int)Configuration.DoNotDisplayDateTime)
                == (int)Configuration.DoNotDisplayDateTime) &&
               ((toStringConfiguration & (int)Configuration.DoNotDisplayLayer)
                == (int)Configuration.DoNotDisplayLayer))
                return message;

            // With only DoNotDisplayDateTime set, the output is "layer - text". With no flags set,
            // the timestamp is put in front as well.
            if ((toStringConfiguration & (int)Configuration.DoNotDisplayDateTime) == (int)Configuration.DoNotDisplayDateTime)
                return String.Format("{0} - {1}", layer, message);

            return String.Format("{0}: {1} - {2}", dateTime, layer, message);
        }
    }

    /// Message Handler, is able to store all messages of the underlying layer
    public class MessageHandler
    {
        /// const max number of messages
        private const int MaxQueueCapacity = 1000;

        /// Queue of messages
        private Queue messages;

        /// when true, messages are also sent to debug console
        private bool enableDebugConsoleOutput;

        /// set the layer text of the messages
        private readonly string layer;

        /// <summary>
        /// The setter is ignored once a queue exists, so only the first queue supplied is kept. The
        /// queue is wrapped to make its individual operations synchronized.
        /// </summary>
        public Queue MessageQueue
        {
            set
            {
                if (messages == null)
                    messages = Queue.Synchronized(value);
            }
        }

        /// <summary>
        /// Activate to output the message queue into debug.writeline (i.e. console)
        /// </summary>
        public bool EnableDebugConsoleOutput
        {
            get { return enableDebugConsoleOutput; }
            set { enableDebugConsoleOutput = value; }
        }

        /// constructor for a new empty queue
        public MessageHandler(string layer)
        {
            EnableDebugConsoleOutput = true;
            this.layer = layer;
            // With no queue, messages are still written to debug output and the external logger,
            // but they are not stored.
            messages = null;
        }
        /// constructor starting with a given queue
        public MessageHandler(string layer, Queue messages)
            : this(layer)
        {
            // The wrapper shares storage with the queue passed in, so the caller sees the same
            // messages.
            this.messages = Queue.Synchronized(messages);
        }

        public void Clear()
        {
            if (messages != null)
                messages.Clear();
        }

        /// add a message to the queue of messages
        /// if messages exceedes a certain amount of available messages, the
        /// oldest message will be deleted
        public void AddMessage(Message.Types type, string message, int protocolErrors, Exception exception)
        {
            Message newMessage = new Message(type, layer, message, protocolErrors, exception);

            string messg = newMessage.ToString();
            if (EnableDebugConsoleOutput)
                Debug.WriteLine(messg);

            if (messages != null)
            {
                // At 1000 entries the oldest message is dropped before the new one is added. The
                // Count check and the Dequeue are separate calls, so concurrent adders can race
                // between them.
                while (messages.Count >= MaxQueueCapacity)
                    messages.Dequeue();

                messages.Enqueue(newMessage);
            }

            // The external logger receives only the message text, without the timestamp or layer.
            ZalleviaCommonLoader.LogMessage(type, message, EnableDebugConsoleOutput);
        }

        public void AddMessage(Message.Types type, string message, byte[] data, int protocolErrors, Exception exception)
        {
            Message newMessage = new Message(type, layer, message, data, protocolErrors, exception);

            string messg = newMessage.ToString();
            if (EnableDebugConsoleOutput)
                Debug.WriteLine(messg);

            if (messages != null)
            {
                while (messages.Count >= MaxQueueCapacity)
                    messages.Dequeue();

                messages.Enqueue(newMessage);
            }

            // The hex dump is attached only to the external log text. The stored Message keeps the
            // raw bytes.
            if (data != null && data.LongLength > 0)
                ZalleviaCommonLoader.LogMessage(type, String.Format("{0} \r\n{1}", message, Base.HexDump(data)), EnableDebugConsoleOutput);
            else
                ZalleviaCommonLoader.LogMessage(type, message, EnableDebugConsoleOutput);
        }

        /// returns the messages in the queue as an array
        public Message[] GetMessages()
        {
            if (messages == null)
                return null;

            // Queue must be emptied !!!
            ArrayList array = new ArrayList();

            // The queue is drained completely, so each message is returned only once.
            lock (messages.SyncRoot)
            {
                while (messages.Count != 0)
                {
                    array.Add(messages.Dequeue());
                }
            }

            return (Message[])array.ToArray(typeof(Message));
        }

        /// returns first message in the queue and delete this message in the queue
        public Message GetMessage()
        {
            // The result is null both when there is no queue and when the queue is empty.
            if (messages == null)
                return null;

            lock (messages.SyncRoot)
            {
                if (messages.Count == 0)
                    return null;

                return (Message)messages.Dequeue();
            }
        }
    }
}
