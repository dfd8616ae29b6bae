/*
 * Copies a setting's value into a property of another object, the property whose name equals the
 * setting's key. The copy runs whenever the value changes and whenever a new object is assigned
 * through LinkedObject, but not when a constructor stores the first object. While the linked
 * object is null the copy does nothing.
 */
using System;
using System.Reflection;
using Zallevia.Sys.Persistance;
using System.Reflection.Emit;

namespace Zallevia.Scan
{
    public class LinkedSetting : Setting
    {
        private object linkedObject;

        public object LinkedObject
        {
            get { return linkedObject; }
            set
            {
                linkedObject = value;
                SetLinkedObjectValue();
            }
        }

        public LinkedSetting(string key, Type type, object linkedObject, bool persist)
            :
                    base(key, type, persist)
        {
            this.linkedObject = linkedObject;
        }

        public LinkedSetting(string key, Type type, object linkedObject, string category, string subCategory, string description, bool persist)
            :
                    base(key, type, category, subCategory, description, persist)
        {
            this.linkedObject = linkedObject;
        }

        /// <summary>
        /// This overload always persists the setting, passing true to the full constructor.
        /// </summary>
        public LinkedSetting(string key, Type type, object linkedObject, string category, string subCategory, string description)
            :
                    this(key, type, linkedObject, category, subCategory, description, true)
        {
        }

        private void SetLinkedObjectValue()
        {
            if (linkedObject == null)
                return;
            Type t = linkedObject.GetType();
            // The lookup covers public and non-public, instance and static properties. If no
            // property has the key's name, p is null and the SetValue call throws a
            // NullReferenceException.
            PropertyInfo p = t.GetProperty(this.Key, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            p.SetValue(linkedObject, Value, null);
        }

        protected override void OnValueChanged(object value)
        {
            base.OnValueChanged(value);
            SetLinkedObjectValue();
        }
    }
}
