using System;
using System.Globalization;

namespace Zallevia.Sys.Persistance
{
    public interface ISetting
    {
        string Key { get; }

        string RelativePath { get; }

        Type Type { get; }

        string Category { get; }

        string SubCategory { get; }

        string Description { get; }

        object DefaultValue { get; set; }

        string GetStringValue();

        int GetIntValue();

        bool GetBoolValue();
    }

    /// <summary>
    /// One named value of a given type with a default; a persisted setting is loaded from and stored to
    /// StorageManager.Storage under its relative path and key.
    /// </summary>
    public class Setting : ISetting
    {
        public enum SettingsValues
        {
            off = 0,
            on = 1,
            auto = 2
        }

        public class SettingValueChangedEventArgs : EventArgs
        {
            public SettingValueChangedEventArgs(object value)
            {
                Value = value;
            }

            public object Value { get; private set; }

            public bool Cancel { get; set; }
        }

        private object value;
        private bool hasValue;
        private object defaultValue;

        public Setting(string key, Type type)
            : this(string.Empty, key, type, true)
        {
        }

        public Setting(string key, Type type, bool persist)
            : this(string.Empty, key, type, persist)
        {
        }

        public Setting(string relativePath, string key, Type type, bool persist)
        {
            RelativePath = relativePath ?? string.Empty;
            Key = key;
            Type = type;
            Persist = persist;
            Category = string.Empty;
            SubCategory = string.Empty;
            Description = string.Empty;
        }

        public Setting(string key, Type type, string category, string subCategory, string description, bool persist)
            : this(string.Empty, key, type, persist)
        {
            Category = category ?? string.Empty;
            SubCategory = subCategory ?? string.Empty;
            Description = description ?? string.Empty;
        }

        public string Key { get; private set; }

        public string RelativePath { get; private set; }

        public virtual Type Type { get; private set; }

        public bool Persist { get; private set; }

        public string Category { get; private set; }

        public string SubCategory { get; private set; }

        public string CombinedCategory
        {
            get { return string.IsNullOrEmpty(Category) ? string.Empty : string.Format("{0}.{1}", Category, SubCategory); }
        }

        public string Description { get; private set; }

        /// <summary>
        /// The value a setting has until one is set or loaded.
        /// </summary>
        public object DefaultValue
        {
            get { return defaultValue; }
            set
            {
                defaultValue = value;
                if (!hasValue)
                    this.value = value;
            }
        }

        protected object Value
        {
            get { return hasValue ? value : defaultValue; }
            set
            {
                this.value = value;
                hasValue = true;
            }
        }

        public event EventHandler<SettingValueChangedEventArgs> BeforeValueChanged;

        public event EventHandler<SettingValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// Loads the stored value (persisted settings) or keeps the default.
        /// </summary>
        public virtual void Initialize()
        {
            if (Persist)
                StorageManager.LoadValue(this);
        }

        public virtual void Initialize(object initialValue)
        {
            if (!hasValue && initialValue != null)
                DefaultValue = initialValue;
            Initialize();
        }

        public void SetValue(object newValue)
        {
            var args = new SettingValueChangedEventArgs(newValue);
            OnBeforeValueChanged(args);
            if (args.Cancel)
                return;
            Value = newValue;
            OnValueChanged(newValue);
        }

        /// <summary>
        /// Sets the value; a null value takes the given default.
        /// </summary>
        public void SetValue(object newValue, object defaultIfNull)
        {
            SetValue(newValue ?? defaultIfNull);
        }

        protected virtual void OnBeforeValueChanged(SettingValueChangedEventArgs args)
        {
            BeforeValueChanged?.Invoke(this, args);
        }

        protected virtual void OnValueChanged(object newValue)
        {
            ValueChanged?.Invoke(this, new SettingValueChangedEventArgs(newValue));
            if (Persist)
                StorageManager.StoreValue(this);
        }

        private object backup;

        /// <summary>
        /// Keeps the current value, so Restore can put it back (e.g. when an options dialog is cancelled).
        /// </summary>
        public void Backup()
        {
            backup = Value;
        }

        public void Restore()
        {
            SetValue(backup);
        }

        public object GetValue()
        {
            return Value;
        }

        public string GetStringValue()
        {
            var v = Value;
            return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public int GetIntValue()
        {
            var v = Value;
            if (v == null)
                return 0;
            if (v is Enum)
                return Convert.ToInt32(v, CultureInfo.InvariantCulture);
            var s = v as string;
            if (s != null)
            {
                if (Type != null && Type.IsEnum && !string.IsNullOrEmpty(s) && !char.IsDigit(s[0]) && s[0] != '-')
                    return Convert.ToInt32(Enum.Parse(Type, s), CultureInfo.InvariantCulture);
                int i;
                return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
            }
            return Convert.ToInt32(v, CultureInfo.InvariantCulture);
        }

        public bool GetBoolValue()
        {
            var v = Value;
            if (v == null)
                return false;
            var s = v as string;
            if (s != null)
            {
                bool b;
                return bool.TryParse(s, out b) && b;
            }
            return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return string.Format("{0}={1}", Key, GetStringValue());
        }
    }
}
