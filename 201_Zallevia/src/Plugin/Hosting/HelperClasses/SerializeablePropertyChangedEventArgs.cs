/*
 * Lets a property change notice cross a serialization boundary: the property name lives in its own
 * field, GetObjectData writes it under the key "props", and the serialization constructor reads it
 * back. Every constructor passes null to the base, so PropertyName is overridden to return the
 * field.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    [Serializable]
    public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
    {
        
        private readonly string _propertyName;

        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context)
            : this()
        {
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs()
            : base(((string)(null)))
        {

        }

        /// <summary>
        /// Copies only the property name from the wrapped arguments.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
            : base(((string)(null)))
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        /// <summary>
        /// Without this override the name would read as the null given to the base constructor.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }
            
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", this.PropertyName, typeof(string));
        }
    }
}
