using System;

namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    /// <summary>
    /// Provides data for an event raised when a setting has changed.
    /// </summary>
    public class SettingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the name of the setting that has changed.
        /// </summary>
        public string SettingName { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="SettingChangedEventArgs"/>.
        /// </summary>
        /// <param name="settingName">The name of the setting that has changed.</param>
        public SettingChangedEventArgs(string settingName)
        {
            // Holds the setting name given by the raiser; no check is made for null or empty.
            SettingName = settingName;
        }
    }
}
