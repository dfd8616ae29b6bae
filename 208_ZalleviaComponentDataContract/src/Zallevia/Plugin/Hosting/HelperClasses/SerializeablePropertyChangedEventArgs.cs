/*
 * Carries a property name in a PropertyChangedEventArgs that can be serialized into one named
 * SerializationInfo entry and rebuilt from it.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Zallevia.Plugin.Hosting.HelperClasses
{
   [Serializable]
    public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
    {
        readonly string _propertyName;
        /// <summary>
        /// The deserialization constructor chains to the parameterless one and restores the name
        /// that GetObjectData stored under props.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
        {
            _propertyName = (string)info.GetValue("props",typeof(String));
        }

        /// <summary>
        /// The base receives null, so the name is held only in _propertyName and exposed through
        /// the PropertyName override.
        /// </summary>
        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {
        }

        /// <summary>
        /// Copies only PropertyName, and passing null throws NullReferenceException. For example,
        /// wrapping args for Name gives PropertyName Name, which survives a serialize and
        /// deserialize round trip.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
            : base(null)
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName
        {
            get { return _propertyName; }
        }

        #region ISerializable implementation
        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the name under the same key the deserialization constructor reads. A null
            // name is stored as null.
            info.AddValue("props", PropertyName, typeof(String));
        }
        #endregion ISerializable implementation
    }
}
