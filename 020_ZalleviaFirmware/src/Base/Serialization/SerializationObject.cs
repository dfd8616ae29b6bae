/*
 * Links a serialization entry name to a non-public instance field found by reflection on the
 * runtime type of the instance. Serialize copies the field's value into the SerializationInfo
 * under that name. Deserialize reads the entry back through ObjectDeSerializer, using the field's
 * declared type, and writes the result into the field.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Zallevia.Firmware.Base.Serialization
{
	public class SerializationObject
	{
		private readonly string name;
		private readonly string fieldName;
		private readonly object defaultValue;
		private readonly bool optional;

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

		public bool Deserialize(object instance, SerializationInfo serializationInfo)
		{
			bool serialized = true;
			Type type = instance.GetType();
			// If no non-public instance field has this name, fieldInfo is null and the next line
			// throws a NullReferenceException.
			FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
			fieldInfo.SetValue(instance, ObjectDeSerializer.DeserializeObject(serializationInfo, fieldInfo.FieldType,
				name, defaultValue, ref serialized));
			// A missing entry on an optional object still leaves the field at the default and
			// returns true.
			return serialized || optional;
		}

		public void Serialize(object instance, SerializationInfo serializationInfo)
		{
			Type type = instance.GetType();
			FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
			// The key must match the name Deserialize reads, or that later read falls back to the
			// default.
			serializationInfo.AddValue(name, fieldInfo.GetValue(instance));
		}
	}
}
