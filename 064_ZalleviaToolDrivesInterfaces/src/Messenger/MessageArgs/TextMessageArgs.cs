using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs
{
    /// <summary>
    /// Hold a text as a event message
    /// </summary>
    public class TextMessageArgs : Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs
    {
        /// <summary>The form the drives logic calls with the text only, which is also logged.</summary>
        public TextMessageArgs(string text)
            : this(text, default(LoggingLevel), text)
        {
        }

        /// <summary>
        /// Constructor which hold a text
        /// </summary>
        /// <param name="text">the text to pass</param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        public TextMessageArgs(string text, LoggingLevel loggingLevel, string loggingMessage): base(loggingLevel, loggingMessage)
        {
            // The text is passed on as given; null or empty is not rejected here.
            Text = text;
        }

        /// <summary>
        /// The text message
        /// </summary>
        public string Text { get; }
    }
}
