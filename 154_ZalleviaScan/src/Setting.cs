namespace Zallevia.Scan
{
    using System;

    /// <summary>
    /// A base class for storing settings whose values are saved in registry
    /// </summary>
    public class Setting
    {
        private object value;
        private object backup;
        private event EventHandler<SettingValueChangedEventArgs> beforeValueChanged;
        private event EventHandler<SettingValueChangedEventArgs> valueChanged;

        /// <summary>
        /// Gets or sets a value indicating whether the value is stored in registry.
        /// </summary>
        /// <value>
        ///   <c>true</c> if persisted; otherwise, <c>false</c>.
        /// </value>
        protected bool Persist { get; private set; }

        /// <summary>
        /// Gets the setting key.
        /// </summary>
        /// <value>
        /// The setting key.
        /// </value>
        public string Key { get; private set; }

        /// <summary>
        /// Gets the setting type.
        /// </summary>
        /// <value>
        /// The setting type.
        /// </value>
        public virtual Type Type { get; private set; }

        /// <summary>
        /// Gets the setting category.
        /// </summary>
        /// <value>
        /// The setting category.
        /// </value>
        public string Category { get; private set; }

        /// <summary>
        /// Gets the setting sub category.
        /// </summary>
        /// <value>
        /// The setting sub category.
        /// </value>
        public string SubCategory { get; private set; }

        /// <summary>
        /// Gets the setting category as a combined string.
        /// </summary>
        /// <value>
        ///   Category.SubCategory, for example gui.browser
        /// </value>
        public string CombinedCategory
        {
            get
            {
                return string.IsNullOrEmpty(this.Category) ? string.Empty : string.Format("{0}.{1}", this.Category, this.SubCategory);
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; private set; }

        /// <summary>
        /// Gets or sets the setting's value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        protected object Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.OnBeforeValueChanged(value);
                this.value = value;
                this.OnValueChanged(this.value);
            }
        }

        /// <summary>
        /// Occurs before the value changes.
        /// </summary>
        public event EventHandler<SettingValueChangedEventArgs> BeforeValueChanged
        {
            add
            {
                this.beforeValueChanged += value;
            }

            remove
            {
                this.beforeValueChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when [value changed].
        /// </summary>
        public event EventHandler<SettingValueChangedEventArgs> ValueChanged
        {
            add
            {
                this.valueChanged += value;
            }

            remove
            {
                this.valueChanged -= value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Setting"/> class.
        /// </summary>
        /// <param name="key">The setting key.</param>
        /// <param name="type">The setting type.</param>
        public Setting(string key, Type type)
        {
            this.Type = type;
            this.Key = key;
            this.Category = string.Empty;
            this.SubCategory = string.Empty;
            this.Description = string.Empty;
            this.Persist = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Setting"/> class.
        /// </summary>
        /// <param name="key">The setting key.</param>
        /// <param name="type">The setting type.</param>
        /// <param name="persist"> Setting will be saved in registry if true</param>
        public Setting(string key, Type type, bool persist)
            : this(key, type)
        {
            this.Persist = persist;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Setting"/> class.
        /// </summary>
        /// <param name="key">The setting key.</param>
        /// <param name="type">The setting type.</param>
        /// <param name="category">The setting category.</param>
        /// <param name="subCategory">The setting sub category.</param>
        /// <param name="description">The setting description.</param>
        /// <param name="persist">Whether to save the setting in the registry or not.</param>
        public Setting(string key, Type type, string category, string subCategory, string description, bool persist)
            : this(key, type)
        {
            this.Category = category;
            this.SubCategory = subCategory;
            this.Description = description;
            this.Persist = persist;
        }

        /// <summary>
        /// Initializes the specified initial value.
        /// </summary>
        /// <param name="initialValue">The initial value.</param>
        public virtual void Initialize(object initialValue)
        {
            if (this.Type == typeof(string))
            {
                // If persist == true, retrieve from registry, else retrieve from method parameter
                this.SetValue(this.Persist ? (string)Settings.Registry.GetValue(this.Key, initialValue) : (string)initialValue);
            }
            else if (this.Type == typeof(int))
            {
                this.SetValue(this.Persist ? Convert.ToInt32(Settings.Registry.GetValue(this.Key, initialValue)) : Convert.ToInt32(initialValue));
            }
            else if (this.Type.IsEnum)
            {
                this.SetValue(this.Persist ? (string)Settings.Registry.GetValue(this.Key, initialValue) : (string)initialValue);
            }
            else if (this.Type == typeof(bool))
            {
                this.SetValue(this.Persist ? Convert.ToBoolean(Settings.Registry.GetValue(this.Key, initialValue)) : Convert.ToBoolean(initialValue));
            }
        }

        /// <summary>
        /// Persists the value.
        /// </summary>
        protected virtual void PersistValue()
        {
            if (this.Persist)
            {
                if (this.Type == typeof(string))
                {
                    Settings.Registry.SetValue(this.Key, this.GetStringValue());
                }

                if (this.Type == typeof(int))
                {
                    Settings.Registry.SetValue(this.Key, this.GetIntValue());
                }

                if (this.Type == typeof(bool))
                {
                    Settings.Registry.SetValue(this.Key, Convert.ToString(this.GetBoolValue()));
                }
                else if (this.Type.IsEnum)
                {
                    Settings.Registry.SetValue(this.Key, this.GetStringValue());
                }
            }
        }

        /// <summary>
        /// Gets the setting value.
        /// </summary>
        /// <returns></returns>
        public string GetStringValue()
        {
            return (string)this.Value;
        }

        /// <summary>
        /// Gets the int value.
        /// </summary>
        /// <returns></returns>
        public int GetIntValue()
        {
            TranslationEnumSetting tmp = this as TranslationEnumSetting;
            if (tmp != null)
            {
                return tmp.IntValue;
            }

            return (int)this.Value;
        }

        /// <summary>
        /// Gets the bool value.
        /// </summary>
        /// <returns></returns>
        public bool GetBoolValue()
        {
            return (bool)this.Value;
        }

        /// <summary>
        /// Raises the <see cref="E:BeforeValueChanged" /> event.
        /// </summary>
        /// <param name="value">The value.</param>
        protected virtual void OnBeforeValueChanged(object value)
        {
            if (this.beforeValueChanged != null)
            {
                this.beforeValueChanged(this, new SettingValueChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Raises the <see cref="E:ValueChanged" /> event.
        /// </summary>
        /// <param name="value">The value.</param>
        protected virtual void OnValueChanged(object value)
        {
            if (this.valueChanged != null)
            {
                this.valueChanged(this, new SettingValueChangedEventArgs(value));
            }

            this.PersistValue();
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {
            if (this.Type != typeof(string) && this.Type.BaseType != typeof(Enum))
            {
                throw new ArgumentException("value");
            }

            this.Value = value;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(int value)
        {
            if (this.Type != typeof(int))
            {
                throw new ArgumentException("value");
            }

            this.Value = value;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(bool value)
        {
            if (this.Type != typeof(bool))
            {
                throw new ArgumentException("value");
            }

            this.Value = value;
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(Enum value)
        {
            if (!this.Type.IsEnum)
            {
                throw new ArgumentException("value");
            }

            this.Value = value;
        }

        /// <summary>
        /// Backups the value.
        /// </summary>
        public void Backup()
        {
            this.backup = this.Value;
        }

        /// <summary>
        /// Restores the value.
        /// </summary>
        public void Restore()
        {
            this.Value = this.backup;
        }

        /// <summary>
        /// ValueChangedEvent
        /// </summary>
        public class SettingValueChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Value
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            public object Value { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="SettingValueChangedEventArgs"/> class.
            /// </summary>
            /// <param name="value">The value.</param>
            public SettingValueChangedEventArgs(object value)
            {
                this.Value = value;
            }
        }
    }
}
