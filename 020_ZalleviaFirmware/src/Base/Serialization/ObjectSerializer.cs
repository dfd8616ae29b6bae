/*
 * Base for types that persist selected fields through ISerializable. Derived classes register
 * entries keyed by field name, GetObjectData hands each entry the info to write, and Deserialize
 * lets each entry read itself back. Registration must happen before Deserialize, which processes
 * only registered entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base.Serialization
{
    public class ObjectSerializer : ISerializable, IDisposable
    {
        private Dictionary<string, SerializationObject> serializationObjects;

        /// <summary>
        /// After Dispose the dictionary is null, so reading this property throws
        /// NullReferenceException.
        /// </summary>
        protected bool IsInitialized { get { return serializationObjects.Count > 0; } }

        public ObjectSerializer()
        {
            serializationObjects = new Dictionary<string, SerializationObject>();


        }

        public void Add(string serializationName, object defaultValue)
        {
            // Lowercases only the first character, so ReleaseDate becomes releaseDate, and an
            // empty name makes Substring throw.
            string fieldName = string.Format("{0}{1}", serializationName.Substring(0, 1).ToLower(), serializationName.Substring(1));
            this.Add(fieldName, serializationName, defaultValue);
        }

        public void Add(string fieldName, string serializationName, object defaultValue)
        {
            // Dictionary.Add throws ArgumentException for a field name that is already registered.
            this.serializationObjects.Add(fieldName, new SerializationObject(serializationName, fieldName, defaultValue));
        }

        public void Add(string fieldName, string serializationName, object defaultValue, bool optional)
        {
            this.serializationObjects.Add(fieldName, new SerializationObject(serializationName, fieldName, defaultValue, optional));
        }

        protected bool Deserialize(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
            bool result = true;
            foreach (SerializationObject serializationObject in serializationObjects.Values)
            {
                // The &= operator keeps going after a failed entry, so every entry is attempted
                // and the result is false if any entry returned false.
                result &= serializationObject.Deserialize(this, serializationInfo);
            }
            return result;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationObject serializationObject in this.serializationObjects.Values)
            {
                serializationObject.Serialize(this, info);
            }
        }

        public virtual void Dispose()
        {
            if (serializationObjects != null)
            {
                serializationObjects.Clear();
                serializationObjects = null;

            }
        }
    }
}
