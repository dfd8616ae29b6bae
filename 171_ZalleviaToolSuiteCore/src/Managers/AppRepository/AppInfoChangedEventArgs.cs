using System;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    /// <summary>
    /// EventArgs for changes on an <see cref="AppInfo"/> object.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class AppInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppInfoChangedEventArgs"/> class.
        /// </summary>
        /// <param name="appInfo">The application information.</param>
        /// <param name="action">The action performed on the <see cref="AppInfo"/> object.</param>
        public AppInfoChangedEventArgs(AppModel appInfo, AppInfoChangedAction action)
        {
            // Parameters are stored as given; null is not rejected.
            AppInfo = appInfo;
            Action = action;
        }

        /// <summary>
        /// Gets the application information.
        /// </summary>
        public AppModel AppInfo { get; }

        /// <summary>
        /// Gets the action performed on the <see cref="AppInfo"/> object.
        /// </summary>
        public AppInfoChangedAction Action { get; }
    }
}
