using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Used to display the content of an info area which contains an expander with additional content.
    /// </summary>
    public class InfoBoxWithExpanderMessageArgs : InfoBoxMessageArgs
    {
        /// <summary>
        /// Extra text shown only when the expander is opened. The header and content handling come
        /// from InfoBoxMessageArgs.
        /// </summary>
        public string ExpanderContent { get; }

        /// <summary>
        /// <inheritdoc cref="InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine, string, string, LoggingLevel, string)"/>
        /// </summary>
        /// <param name="expanderContent">The content to be displayed when the expander is opened</param>
        public InfoBoxWithExpanderMessageArgs(InfoBoxTypeDefine infoBoxType, string header, string content, string expanderContent, LoggingLevel loggingLevel, string loggingMessage) : base(infoBoxType, header, content, loggingLevel, loggingMessage)
        {
            ExpanderContent = expanderContent;
        }
    }
}
