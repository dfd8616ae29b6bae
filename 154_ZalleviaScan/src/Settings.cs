/*
 * A static store of Setting objects held in memory, keyed by Setting.Key and grouped by category,
 * with an optional image per category. Add registers a setting, files it under its category, and
 * then initializes it with a starting value. The registry reads work on a key under CurrentUser
 * named from the application. SetRegistryApplication must therefore run before any Exists or
 * Get…Value call, otherwise GetRegistryPath throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;

namespace Zallevia.Scan
{
    public class Settings
    {
        private const string RegistryPath = @"SOFTWARE\Zallevia\";
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each Setting.Key can be added only once.
        /// </summary>
        private static readonly Dictionary<string, Setting> settings = new Dictionary<string, Setting>();
        private static readonly Dictionary<string, List<Setting>> categories = new Dictionary<string, List<Setting>>();
        private static readonly Dictionary<string, Image> categoryImage = new Dictionary<string, Image>();
        private static string app = string.Empty;

        public static RegistryKey Registry
        {
            get
            {
                // CreateSubKey opens the key, or creates it if it is missing, and a new
                // RegistryKey is returned on every access.
                return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(GetRegistryPath());
            }
        }

        public static string GetRegistryPath()
        {
            if (string.IsNullOrEmpty(app))
                throw new Exception("Application not set => Call 'SetRegistryApplication' first!");
            // For example "Tool" yields SOFTWARE\Zallevia\Tool, since the base path already ends
            // with a backslash.
            return string.Format("{0}{1}", RegistryPath, app);
        }

        public static void SetRegistryApplication(string application)
        {
            app = application;
        }

        public static void Add(Setting setting, Object initialValue)
        {
            // Registering in the dictionary first means a duplicate key throws before the category
            // list or Initialize is touched.
            settings.Add(setting.Key, setting);
            AddToCategory(setting);
            setting.Initialize(initialValue);
        }

        public static void AddCategoryImage(string category, Image image)
        {
            categoryImage.Add(category, image);
        }

        public static Image GetCategoryImage(string category)
        {
            Image i;
            // TryGetValue leaves i null when the category has no image.
            categoryImage.TryGetValue(category, out i);
            return i;
        }

        public static List<Setting> GetCategorySettings(string category)
        {
            // Returns the stored list itself, or null for an unknown category.
            return categories.ContainsKey(category) ? categories[category] : null;
        }

        public static List<string> GetCategories()
        {
            var s = new List<string>();
            foreach (var kvp in categories) {
                s.Add(kvp.Key);
            }
            return s;
        }

        public static List<Setting> GetAllCategorySettings()
        {
            var allsettings = new List<Setting>();
            foreach (var kvp in categories) {
                foreach (Setting setting in GetCategorySettings(kvp.Key)) {
                    allsettings.Add(setting);
                }
            }
            return allsettings;
        }

        public static Setting Get(string key)
        {
            // Throws KeyNotFoundException for a key that was never added.
            return settings[key];
        }

        public static bool Exists(string key)
        {
            // Checks the registry value, not the in-memory settings, which Contains checks
            // instead.
            return Registry.GetValue(key) != null;
        }

        public static bool GetBoolenValue(string key)
        {
            // A missing value converts to false, while a string that is neither "True" nor "False"
            // throws FormatException.
            return Convert.ToBoolean(Registry.GetValue(key));
        }

        public static string GetStringValue(string key)
        {
            object setting = Registry.GetValue(key);
            return setting == null ? string.Empty : Convert.ToString(setting);
        }

        public static bool Contains(string key)
        {
            return settings.ContainsKey(key);
        }

        private static void AddToCategory(Setting setting)
        {
            // Settings with a null or empty category stay reachable through Get, but they are not
            // returned by GetCategories or GetAllCategorySettings.
            if (!string.IsNullOrEmpty(setting.Category)) {
                List<Setting> categorySettings;
                if (categories.ContainsKey(setting.Category)) {
                    categorySettings = categories[setting.Category];
                } else {
                    categorySettings = new List<Setting>();
                    categories.Add(setting.Category, categorySettings);
                }
                categorySettings.Add(setting);
            }
        }
    }
}
