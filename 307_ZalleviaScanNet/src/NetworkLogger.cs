using Zallevia.Data;
using System.Text;

namespace Zallevia.Scan.Net
{
    /// <summary>
    /// Default logger class to use for the NetworkModule module.
    /// </summary>
    public static class NetworkLogger
    {
        /// <summary>
        /// Gets a <see cref="MessageHandler"/> instance. Used to add new
        /// log messages.
        /// </summary>
        public static Zallevia.Data.MessageHandler MessageHandler { get; private set; }

        /// <summary>
        /// Initializes the network logger.
        /// </summary>
        static NetworkLogger()
        {
            // The static constructor runs once per process, before the first use of Log, so this
            // handler and its header row exist before any entry is written.
            MessageHandler = new Zallevia.Data.MessageHandler("Network");
            MessageHandler.EnableDebugConsoleOutput = false;

            // Include column headers
            MessageHandler.AddMessage(MessageType.Error,
                ("Info\tLayer\tFunction\tMessage"), 0, null);
        }

        /// <summary>
        /// Logs a message to the message handler.
        /// </summary>
        public static void Log(MessageType messageType, string layer,
            string function, string message, System.Exception exception = null)
        {
            // Each entry is written as a tab-separated row whose columns line up with the header
            // written by the static constructor.
            MessageHandler.AddMessage(messageType,
                BuildLogString(new StringBuilder(), layer, function,
                    message).ToString(), 0, exception);
        }

        /// <summary>
        /// Builds a tab formatted string and returns the StringBuilder.
        /// </summary>
        public static StringBuilder BuildLogString(StringBuilder builder,
            string layer, string function, string message)
        {
            // The leading tab leaves the first column empty; the message is padded to at least 50
            // characters and never cut. A null message throws here.
            return builder.Append('\t')
                .Append(layer)
                .Append('\t')
                .Append(function)
                .Append('\t')
                .Append(message.PadRight(50));
        }
    }
}
