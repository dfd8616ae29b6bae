/*
 * Property-changed event arguments that can be serialized. The property name is kept in a field
 * that each constructor fills and that the PropertyName override returns. GetObjectData writes the
 * name under the key that the deserialization constructor reads.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    [global::System.Serializable]
    public class SerializeablePropertyChangedEventArgs : global::System.ComponentModel.PropertyChangedEventArgs, global::System.Runtime.Serialization.ISerializable
    {
        private readonly string _propertyName;

        public SerializeablePropertyChangedEventArgs(
          global::System.Runtime.Serialization.SerializationInfo info,
          global::System.Runtime.Serialization.StreamingContext context)
          : this()
        {
            // This key must match the one written in GetObjectData. The base is constructed with
            // null, so the name lives only in this field.
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs()
            : base(null)
        {
        }

        public SerializeablePropertyChangedEventArgs(global::System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs)
            : base(null)
        {
            _propertyName = (string)wrappedEventArgs.PropertyName;
        }


        #region Overrides of PropertyChangedEventArgs

        public override string PropertyName
        {
            get { return _propertyName; }
        }

        #endregion


        #region ISerializable Members

        public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
          info.AddValue("props", this.PropertyName, typeof(string));
        }
        #endregion

    }
}
