using System;
using System.ComponentModel;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Forms.Options
{
    /// <summary>
    /// Shows a setting as a property in a property grid: name, type, category and description from the setting;
    /// reading and writing go to the setting's value.
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        public CustomPropertyDescriptor(Setting setting, Attribute[] attributes)
            : base(setting.Key, attributes)
        {
            Setting = setting;
        }

        public Setting Setting { get; private set; }

        public override Type ComponentType
        {
            get { return typeof(Settings); }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get { return Setting.Type ?? typeof(string); }
        }

        public override string Category
        {
            get { return string.IsNullOrEmpty(Setting.SubCategory) ? Setting.Category : Setting.SubCategory; }
        }

        public override string Description
        {
            get { return Setting.Description; }
        }

        public override bool CanResetValue(object component)
        {
            return Setting.DefaultValue != null;
        }

        public override object GetValue(object component)
        {
            return Setting.GetValue();
        }

        public override void ResetValue(object component)
        {
            Setting.SetValue(Setting.DefaultValue);
        }

        public override void SetValue(object component, object value)
        {
            Setting.SetValue(value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
