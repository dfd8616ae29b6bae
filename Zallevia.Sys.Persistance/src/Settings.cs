using System;
using System.Collections.Generic;
using System.Drawing;

namespace Zallevia.Sys.Persistance
{
    /// <summary>
    /// The process-wide table of settings by key, grouped by category for the options dialogs.
    /// </summary>
    public static class Settings
    {
        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<string, Setting> settings = new Dictionary<string, Setting>();
        private static readonly Dictionary<string, List<Setting>> categories = new Dictionary<string, List<Setting>>();
        private static readonly Dictionary<string, Image> categoryImages = new Dictionary<string, Image>();

        /// <summary>
        /// Adds a setting and loads its stored value; a key that exists already throws.
        /// </summary>
        public static void Add(Setting setting)
        {
            lock (SyncRoot)
            {
                settings.Add(setting.Key, setting);
                if (!string.IsNullOrEmpty(setting.Category))
                {
                    List<Setting> list;
                    if (!categories.TryGetValue(setting.Category, out list))
                        categories.Add(setting.Category, list = new List<Setting>());
                    list.Add(setting);
                }
            }
            setting.Initialize();
        }

        public static void Add(Setting setting, object initialValue)
        {
            if (initialValue != null)
                setting.DefaultValue = initialValue;
            Add(setting);
        }

        public static Setting Get(string key)
        {
            lock (SyncRoot)
                return settings[key];
        }

        public static bool Contains(string key)
        {
            lock (SyncRoot)
                return settings.ContainsKey(key);
        }

        /// <summary>
        /// True when the setting is known and a value for it is stored.
        /// </summary>
        public static bool Exits(string key)
        {
            Setting setting;
            lock (SyncRoot)
                if (!settings.TryGetValue(key, out setting))
                    return false;
            return StorageManager.Exists(setting.RelativePath, setting.Key);
        }

        /// <summary>
        /// Loads every persisted setting again from the current storage.
        /// </summary>
        public static void InitializeSettings()
        {
            List<Setting> all;
            lock (SyncRoot)
                all = new List<Setting>(settings.Values);
            foreach (var setting in all)
                setting.Initialize();
        }

        public static List<string> GetCategories()
        {
            lock (SyncRoot)
                return new List<string>(categories.Keys);
        }

        public static List<Setting> GetCategorySettings(string category)
        {
            lock (SyncRoot)
            {
                List<Setting> list;
                return categories.TryGetValue(category, out list) ? new List<Setting>(list) : new List<Setting>();
            }
        }

        public static List<Setting> GetAllCategorySettings()
        {
            var all = new List<Setting>();
            lock (SyncRoot)
                foreach (var list in categories.Values)
                    all.AddRange(list);
            return all;
        }

        public static void AddCategoryImage(string category, Image image)
        {
            lock (SyncRoot)
                categoryImages[category] = image;
        }

        public static Image GetCategoryImage(string category)
        {
            lock (SyncRoot)
            {
                Image image;
                return categoryImages.TryGetValue(category, out image) ? image : null;
            }
        }
    }
}
