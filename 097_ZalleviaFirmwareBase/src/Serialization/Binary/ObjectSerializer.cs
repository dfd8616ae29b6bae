/*
 * Keeps a registry of non-public instance fields, each paired with the key it uses in a
 * SerializationInfo and a default. GetObjectData walks the registry and stores every field's
 * current value by reflection. A subclass's deserialization path calls Deserialize, which refills
 * each field through ObjectDeSerializer and falls back to the field's default when its entry is
 * absent. Fields must be registered with Add before either direction is used, and Dispose drops
 * the registry, after which neither direction can run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base.Serialization.Binary
{
    public class ObjectSerializer : ISerializable, IDisposable
    {
        /// <summary>
        /// Keyed by field name, so registering the same field twice makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        Dictionary<string, SerializationObject> serializationObjects;

        protected bool IsInitialized
        {
            // True once at least one field has been registered.
            get { return serializationObjects.Count > 0; }
        }

        public ObjectSerializer()
        {
            serializationObjects = new Dictionary<string, SerializationObject>();
        }

        public void Add(string serializationName, object defaultValue)
        {
            // Derives the field name by lowercasing the first character: "FirmwareVersion" becomes
            // field "firmwareVersion" under key "FirmwareVersion". An empty name makes Substring
            // throw.
            string fieldName = string.Format("{0}{1}", serializationName.Substring(0, 1).ToLower(),
                                             serializationName.Substring(1));
            Add(fieldName, serializationName, defaultValue);
        }

        public void Add(string fieldName, string serializationName, object defaultValue)
        {
            serializationObjects.Add(fieldName, new SerializationObject(serializationName, fieldName, defaultValue));
        }

        public void Add(string fieldName, string serializationName, object defaultValue, bool optional)
        {
            serializationObjects.Add(fieldName,
                                     new SerializationObject(serializationName, fieldName, defaultValue, optional));
        }

        /// <summary>
        /// The non-short-circuit &amp;= makes every registered field get assigned, even after an
        /// earlier one failed, so all fields at least receive their defaults.
        /// </summary>
        protected bool Deserialize(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            bool success = true;
            foreach (var serializationObject in serializationObjects.Values)
            {
                success &= serializationObject.Deserialize(this, serializationInfo);
            }
            return success;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (var serializationObject in serializationObjects.Values)
            {
                serializationObject.Serialize(this, info);
            }
        }

        /// <summary>
        /// Safe to call repeatedly because the null check skips the second pass.
        /// </summary>
        public virtual void Dispose()
        {
            if (serializationObjects != null)
            {
                serializationObjects.Clear();
                serializationObjects = null;
            }
        }
    }
    /// <summary>
    /// One registry entry: name is the key inside the SerializationInfo, fieldName the field on the
    /// object that owns the registry.
    /// </summary>
    public class SerializationObject
    {

        readonly string name;
        readonly string fieldName;
        readonly object defaultValue;
        readonly bool optional;

        public SerializationObject(string name, string fieldName, object defaultValue, bool optional)
        {
            this.name = name;
            this.fieldName = fieldName;
            this.defaultValue = defaultValue;
            this.optional = optional;
        }

        public SerializationObject(string name, string fieldName, object defaultValue)
            : this(name, fieldName, defaultValue, false)
        {
        }

        public bool Deserialize(Object instance, SerializationInfo serializationInfo)
        {
            bool serialized = true;

            // The lookup searches the object's runtime type for a non-public instance field; if no
            // such field exists GetField yields null and SetValue below throws.
            var fieldInfo = instance.GetType().GetField(fieldName,
                                                               BindingFlags.Instance | BindingFlags.NonPublic |
                                                               BindingFlags.GetField);
            fieldInfo.SetValue(instance,
                               ObjectDeSerializer.DeserializeObject(serializationInfo, fieldInfo.FieldType, name, defaultValue,
                                                      ref serialized));

            // A missing entry still leaves the default in the field; this result only decides
            // whether the absence counts as a failure.
            return serialized || optional; // || because this field is optional
        }

        public void Serialize(object instance, SerializationInfo serializationInfo)
        {
            var fieldInfo = instance.GetType().GetField(fieldName,
                                                               BindingFlags.Instance | BindingFlags.NonPublic |
                                                               BindingFlags.GetField);
            // Stores the field's current value under the serialization key, not under the field
            // name.
            serializationInfo.AddValue(name, fieldInfo.GetValue(instance));
        }
    }
}
