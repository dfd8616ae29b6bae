/*
 * Carries the property name of the setting that changed.
 */
using System;

namespace Zallevia.ToolSuite.Managers.Setting
{
    public class SettingChangedEventArgs : EventArgs
    {
        public string SettingName { get; }

        public SettingChangedEventArgs(string settingName)
        {
            this.SettingName = settingName;
        }
    }
}
