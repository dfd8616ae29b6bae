/*
 * Setting of a caller-chosen type that copies its value, by reflection, into the property named by
 * Key on a linked object whenever the value changes or a new linked object is assigned. Unlike
 * IntegerLinkedSetting, it adds no push on Initialize, and its constructors only store the object.
 */
using System;

namespace Zallevia.Scan.OptionSettings
{
    public class LinkedSetting : Zallevia.Sys.Persistance.Setting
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

        public LinkedSetting(string key, Type type, object linkedObject, bool persist)
            : base(key, type, persist)
        {
            _linkedObject = linkedObject;
        }

        public LinkedSetting(string key, Type type, object linkedObject, string category, string subCategory, 
            string description, bool persist) :
            base(key, type, category, subCategory, description, persist)
        {
            _linkedObject = linkedObject;
        }

        public LinkedSetting(string key, Type type, object linkedObject, string category, string subCategory, 
            string description) :
            this(key, type, linkedObject, category, subCategory, description, true)
        {
        }

        /// <summary>
        /// Returns early without a linked object. Otherwise the linked type must expose a property
        /// named exactly Key that accepts Value, or the lookup yields null and SetValue throws.
        /// </summary>
        private void SetLinkedObjectValue()
        {
            if (_linkedObject == null)
                return;
            
            var type = _linkedObject.GetType();
            var propertyInfo = type.GetProperty(Key, System.Reflection.BindingFlags.Instance |
                                                     System.Reflection.BindingFlags.Static |
                                                     System.Reflection.BindingFlags.Public |
                                                     System.Reflection.BindingFlags.NonPublic |
                                                     System.Reflection.BindingFlags.FlattenHierarchy);
            propertyInfo.SetValue(_linkedObject, Value, null);
        }

        protected override void OnValueChanged(object value)
        {
            base.OnValueChanged(value);
            SetLinkedObjectValue();
        }
    }
}
