using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Used to display the content of an info area
    /// </summary>
    public class InfoBoxMessageArgs : MessageArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="header">The header part of the InfoBox</param>
        /// <param name="content">The content part of the InfoBox</param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        /// <param name="infoBoxType">The infoBox colour</param>
        public InfoBoxMessageArgs(InfoBoxTypeDefine infoBoxType, string header, string content, LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel, loggingMessage)
        {
            // The type selects the box colour, so callers choose between Error, Warning and Info.
            InfoBoxType = infoBoxType;
            HeaderKey = header;
            // The header and content are stored as given and exposed as HeaderKey and ContentKey.
            ContentKey = content;
        }

        /// <summary>
        /// The available box options
        /// </summary>
        public enum InfoBoxTypeDefine
        {
            /// <summary>
            /// The order of the values sets their numbers: Error is 0, Warning 1, Info 2.
            /// </summary>
            Error,
            Warning,
            Info,
            // Names the drives parts give the box kinds: errors (critical, failed apply), information and questions
            Information = Info,
            Critical = Error,
            ErrorMessageBox = Error,
            ApplyFailed = Error,
            Ok = Info,
            OnlyOkButton = Info,
            YesNo = Warning,
            // The context menus of the UI (067) ask for confirmation and clear the box with NotActive
            Confirmation = Warning,
            NotActive = Info + 1,
        }

        /// <summary>
        /// The box colour
        /// </summary>
        public InfoBoxTypeDefine InfoBoxType { get; }

        /// <summary>
        /// The header of the content
        /// </summary>
        public string HeaderKey { get; }

        /// <summary>
        /// The content 
        /// </summary>
        public string ContentKey { get; }
    }
}
