/*
 * Exposes the application's Settings.Default values through ISettingsManager. Each setter writes
 * the settings value and raises OnSettingChanged with the property name. Changes stay in memory
 * until Save persists them. Language and StartupMode parse their stored text and fall back to
 * defaults. CheckProjectPathIsValid tests a path by briefly creating its missing directories and
 * then deleting them.
 */
using System;
using System.Globalization;
using System.IO;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Managers.OperationMode;
using Zallevia.ToolSuite.Managers.Setting;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.Managers
{
    public class SettingsManager : ISettingsManager
    {
        public event SettingChangedHandler OnSettingChanged;

        public string ToolConfigurations
        {
            get => Settings.Default.ToolConfigurations;
            // This setter raises the event on every assignment, even when the value is unchanged,
            // unlike ProjectDefaultPath.
            set
            {
                Settings.Default.ToolConfigurations = value;
                OnSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ToolConfigurations)));
            }
        }

        public string ProjectDefaultPath
        {
            get => Settings.Default.ProjectDefaultPath;
            set
            {
                // The value is compared case-sensitively, and the event fires only when the value
                // actually differs.
                if (!string.Equals(value, this.ProjectDefaultPath, StringComparison.InvariantCulture))
                {
                    Settings.Default.ProjectDefaultPath = value;
                    OnSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ProjectDefaultPath)));
                }
            }
        }
        public CultureInfo Language
        {
            get
            {
                // Falls back to "en" when the stored name is null or unknown. The CultureInfo
                // exception is swallowed.
                var cultureInfo = new CultureInfo("en");
                try
                {
                    cultureInfo = new CultureInfo(Settings.Default.Language);
                }
                catch
                {
                    // ignore
                }

                return cultureInfo;
            }
        }

        public StartupMode StartupMode
        {
            get
            {
                // The result of TryParse is not used. A failed parse leaves mode at its default,
                // Undefined. Matching is case-sensitive, and numeric strings are accepted.
                var parse = Enum.TryParse(Settings.Default.StartupMode, out StartupMode mode);
                return mode;
            }

            set
            {
                Settings.Default.StartupMode = value.ToString();
                OnSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(StartupMode)));
            }
        }

        public string ProjectAutostartUrl
        {
            get => Settings.Default.ProjectAutostartUrl;
            set
            {
                Settings.Default.ProjectAutostartUrl = value;
                OnSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ProjectAutostartUrl)));
            }
        }

        /// <summary>
        /// These two values are read-only here and never raise OnSettingChanged.
        /// </summary>
        public string CoDeSysCommonFolder => Settings.Default.CoDeSysCommonFolder;

        public string CoDeSysProfileName => Settings.Default.CoDeSysProfileName;

        /// <summary>
        /// Persists every pending value at once; the setters alone do not write to disk.
        /// </summary>
        public void Save()
        {
            Settings.Default.Save();
        }

        /// <summary>
        /// The Uri constructor rejects relative paths by throwing. The method then walks upward to
        /// the nearest existing ancestor, with parentDir tracking the topmost missing directory.
        /// For example, if C:\a exists but C:\a\b\c does not, the loop stops at C:\a with parentDir
        /// C:\a\b. It then creates C:\a\b\c and deletes C:\a\b, proving the location is writable
        /// while leaving the disk as it was.
        /// </summary>
        public bool CheckProjectPathIsValid(string path, out string error)
        {
            try
            {
                var uri = new Uri(path);
                error = uri.AbsolutePath;

                var fullPath = Path.GetFullPath(path);

                var allSubDirs = fullPath;
                var parentDir = fullPath;
                while (!Directory.Exists(allSubDirs))
                {
                    var oldParentDir = allSubDirs;
                    allSubDirs = Path.GetDirectoryName(allSubDirs);
                    // At a drive root, GetDirectoryName yields null. The next pass then sees null
                    // twice and breaks here.
                    if (allSubDirs == oldParentDir)
                    {
                        // If we get stuck in the folder tree because of permission issues
                        break;
                    }

                    parentDir = oldParentDir;

                }

                // This is reached when no ancestor exists at all, for example when the drive
                // itself is missing.
                if (!Directory.Exists(allSubDirs))
                {
                    error = Zallevia.ToolSuite.Properties.Resources.Suite_RootPathDoesNotExist;
                    return false;
                }

                if (allSubDirs != fullPath)
                {
                    // A creation or deletion failure throws and ends up in the catch block,
                    // returning false with the exception message.
                    Directory.CreateDirectory(fullPath);
                    Directory.Delete(parentDir, true);
                }

                error = null;
                return true;
            }
            catch (Exception ex)
            {
                error = Zallevia.ToolSuite.Properties.Resources.Suite_PathIsInvalidDetails + ex.Message;
            }
            return false;
        }
    }
}
