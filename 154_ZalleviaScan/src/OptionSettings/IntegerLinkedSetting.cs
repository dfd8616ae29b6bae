/*
 * Integer setting that mirrors its value into a property of another object. By reflection it
 * writes Value into the property whose name equals the setting's Key whenever the value changes,
 * when the setting is initialized and when a new linked object is assigned. The constructors only
 * store the object and push nothing.
 */
using System;

namespace Zallevia.Scan.OptionSettings
{
    internal class IntegerLinkedSetting : IntegerSetting
    {
        private object _linkedObject;
        public object LinkedObject
        {
            get
            {
                return _linkedObject;
            }
            set
            {
                _linkedObject = value;
                SetLinkedObjectValue();
            }
        }

        public IntegerLinkedSetting(string key, object linkedObject, bool persist)
            : base(key, persist)
        {
            _linkedObject = linkedObject;
        }

        public IntegerLinkedSetting(string key, object linkedObject, string category, string subCategory, 
            string description, bool persist) :
            base(key, category, subCategory, description, persist)
        {
            _linkedObject = linkedObject;
        }

        public IntegerLinkedSetting(string key, object linkedObject, string category, string subCategory, 
            string description) :
            this(key, linkedObject, category, subCategory, description, true)
        {
        }

        /// <summary>
        /// Does nothing without a linked object. The lookup covers instance and static, public and
        /// non-public members, including inherited static ones. The type must have a property named
        /// exactly Key that accepts Value, because GetProperty returns null otherwise and the
        /// SetValue call then throws.
        /// </summary>
        private void SetLinkedObjectValue()
        {
            if (_linkedObject == null)
                return;

            Type type = _linkedObject.GetType();
            System.Reflection.PropertyInfo propertyInfo = type.GetProperty(Key, System.Reflection.BindingFlags.Instance |
                                                                                System.Reflection.BindingFlags.Static |
                                                                                System.Reflection.BindingFlags.Public |
                                                                                System.Reflection.BindingFlags.NonPublic |
                                                                                System.Reflection.BindingFlags.FlattenHierarchy);
            propertyInfo.SetValue(_linkedObject, Value, null);
        }

        /// <summary>
        /// Settings.Add initializes the setting after its DefaultValue is set: a stored value reaches the object
        /// through OnValueChanged, the default (nothing stored yet) is pushed here.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            SetLinkedObjectValue();
        }

        protected override void OnValueChanged(object value)
        {
            // The base handler runs first, and the copy to the linked object follows it.
            base.OnValueChanged(value);
            SetLinkedObjectValue();
        }
    }
}
