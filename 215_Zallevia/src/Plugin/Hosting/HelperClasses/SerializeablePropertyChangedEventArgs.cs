/*
 * A PropertyChangedEventArgs that can be serialized, storing only the property name under the key
 * "props".
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
		[Serializable]
		public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
		{
			public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context)
				: this()
			{
				_propertyName = (string)info.GetValue("props", typeof(string));
			}

			public SerializeablePropertyChangedEventArgs()
				: base(null)
			{
			}

			public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs)
				: base(null)
			{
				// The base is given null, so the name lives only in this field and reaches callers
				// through the PropertyName override; the deserializing constructor fills the same
				// field from "props".
				_propertyName = wrappedEventArgs.PropertyName;
			}

			private readonly string _propertyName;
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
