/*
 * Keeps a static reference to a settings object for firmware download reports and exposes the
 * report directory, which is read and written through Settings under the key
 * "FirmwareDownloadReports". Assigning the Setting property moves the ValueChanged subscription
 * from the old instance to the new one. Each change event then creates the configured directory if
 * it is missing and shows an error box if creation fails. ExistsSettingForReport asks
 * StorageManager whether anything is stored under that key.
 */
using System;
using System.IO;
using Zallevia.Sys.Persistance;
using Zallevia.Scan.Utils;
using Zallevia.Sys;
using System.Windows.Forms;

namespace Zallevia.Scan.Firmware
{
    public class DownloadReport
    {
        public const string ReportPath = "FirmwareDownloadReports";

        /// <summary>
        /// Until this is assigned, no change handler is attached and no directory is created on
        /// change.
        /// </summary>
        static Setting setting;
        public static Setting Setting
        {
            get
            {
                return setting;
            }
            set
            {
                // Re-assigning the same instance does nothing, so the handler is never attached
                // twice.
                if (value != setting)
                {
                    if (setting != null) setting.ValueChanged -= new EventHandler<Setting.SettingValueChangedEventArgs>(Setting_ValueChanged);
                    setting = value;
                    if (setting != null) setting.ValueChanged += new EventHandler<Setting.SettingValueChangedEventArgs>(Setting_ValueChanged);
                }
            }
        }

        private static void Setting_ValueChanged(object sender, Setting.SettingValueChangedEventArgs settingValueChangedEventArgs)
        {
            // The path comes from the Directory property, not from the event arguments; a null,
            // empty or already existing path is skipped.
            if (!String.IsNullOrEmpty(Directory) && !System.IO.Directory.Exists(Directory))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(Directory);
                }
                catch (Exception e)
                {
                    // The failure is shown to the user rather than rethrown, so the caller of the
                    // setting change continues normally.
                    GUIWrapper.DisplayMessage(false, false, null, null, "Settings",
                            String.Format("Error creating path {0}!\nReason: {1}", Directory, e.Message),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DialogResult.Yes);
                }
            }
        }
        /// <summary>
        /// Check if a setting for the report is saved at all
        /// </summary>
        public static bool ExistsSettingForReport
        {
            get
            {
                return StorageManager.Exists(String.Empty, ReportPath);
            }
        }

        /// <summary>
        /// ReportPath serves as both the settings key and the default folder name.
        /// </summary>
        public static string Directory
        {
            get
            {
                return Settings.Get(ReportPath).GetStringValue();
            }

            set
            {
                Settings.Get(ReportPath).SetValue(value);
            }
        }
    }
}
