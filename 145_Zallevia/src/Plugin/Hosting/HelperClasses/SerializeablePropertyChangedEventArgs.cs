/*
 * Carries only a property name through custom serialization, so PropertyChanged notifications can
 * be sent across the boundary without the original event args object.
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
            // This key must match the one written in GetObjectData. The chained parameterless
            // constructor only sets the base name to null.
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {
        }

        /// <summary>
        /// The base receives null, and PropertyName is overridden to return the copied field
        /// instead. A null argument throws a NullReferenceException.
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

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
}
