/*
 * PropertyChangedEventArgs that can be serialized: the property name is kept in its own field,
 * written and read under the key "props". The base is built with a null name, so PropertyName is
 * overridden to return the field instead.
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
        /// Deserialization constructor: chains to the parameterless constructor, then restores the
        /// name stored by GetObjectData.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context)
            : this()
        {
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs()
            : base(null)
        { }

        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
            : base(null)
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        /// <summary>
        /// Needed because the base was given null; without it PropertyName would read null after
        /// the name was copied.
        /// </summary>
        public override string PropertyName => _propertyName;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
}
