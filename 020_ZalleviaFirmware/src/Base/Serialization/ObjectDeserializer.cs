/*
 * Reads one named entry out of a SerializationInfo and falls back to a caller-supplied default
 * when the read fails. The core method picks a typed getter for DateTime, String, byte arrays and
 * UInt32, and uses GetValue for every other type. Only a SerializationException is caught: it is
 * traced, clears the caller's flag and yields the default, while other exceptions propagate. The
 * typed overloads pass their own Type and cast the object back, so the caller gets a typed value.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Specialized;

namespace Zallevia.Firmware.Base.Serialization
{
	public class ObjectDeSerializer
	{
		public static Object DeserializeObject(SerializationInfo serializationInfo, Type fieldType, string name, Object defaultValue, ref bool serialized)
		{
			try
			{
				#region matching type comparison
				if (fieldType == typeof(DateTime))
					return serializationInfo.GetDateTime(name);

				if (fieldType == typeof(String))
					return serializationInfo.GetString(name);

				if (fieldType == typeof(Byte[]))
				{
					byte[] result = (Byte[])serializationInfo.GetValue(name, typeof(byte[]));
					// A stored null byte array becomes an empty array, not the default, so this
					// type never comes back as null when the entry exists.
					if (result == null)
						return new byte[0];
					else
						return result;
				}

				if (fieldType == typeof(UInt32))
					return serializationInfo.GetUInt32(name);

				#endregion

				// GetValue converts the stored value to fieldType.
				return serializationInfo.GetValue(name, fieldType);
			}
			catch (SerializationException se)
			{
				Trace.WriteLine(se.ToString());
				// The flag is only ever cleared here, never set to true, so callers must start it
				// at true. One flag shared across several reads then reports whether any of them
				// failed.
				serialized = false;
				return defaultValue;
			}
		}

		public static DateTime DeserializeObject(SerializationInfo serializationInfo, string name, DateTime defaultValue, ref bool serialized)
		{
			// If the read fails, this cast unboxes the DateTime default that was passed in.
			return (DateTime)DeserializeObject(serializationInfo, typeof(DateTime), name, defaultValue, ref serialized);
		}

		public static Version DeserializeObject(SerializationInfo serializationInfo, string name, Version defaultValue, ref bool serialized)
		{
			return (Version)DeserializeObject(serializationInfo, typeof(Version), name, defaultValue, ref serialized);
		}

		public static String DeserializeObject(SerializationInfo serializationInfo, string name, string defaultValue, ref bool serialized)
		{
			return (String)DeserializeObject(serializationInfo, typeof(String), name, defaultValue, ref serialized);
		}

        public static StringCollection DeserializeObject(SerializationInfo serializationInfo, string name, StringCollection defaultValue, ref bool serialized)
        {
            return (StringCollection)DeserializeObject(serializationInfo, typeof(StringCollection), name, defaultValue, ref serialized);
        }

        public static Int32[] DeserializeObject(SerializationInfo serializationInfo, string name, Int32[] defaultValue, ref bool serialized)
        {
            return (Int32[])DeserializeObject(serializationInfo, typeof(Int32[]), name, defaultValue, ref serialized);
        }

		public static Int64[] DeserializeObject(SerializationInfo serializationInfo, string name, Int64[] defaultValue, ref bool serialized)
		{
			return (Int64[])DeserializeObject(serializationInfo, typeof(Int64[]), name, defaultValue, ref serialized);
		}
	}
}
