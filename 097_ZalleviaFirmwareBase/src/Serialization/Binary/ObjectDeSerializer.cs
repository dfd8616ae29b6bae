/*
 * Reads one named entry from a SerializationInfo, picking the typed getter that matches the
 * requested type, and hands back a caller-supplied default when the entry cannot be read. The
 * typed overloads below all route through the general method and cast its result back. The
 * serialized flag is only ever cleared, never set to true, so a caller can start it at true, share
 * it across many reads and learn afterwards whether any of them fell back to a default.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base.Serialization.Binary
{
    public class ObjectDeSerializer
    {
        /// <summary>
        /// DateTime, string and uint use their dedicated getters; every other type goes through
        /// GetValue with the requested type. Only a SerializationException is absorbed, which is
        /// what SerializationInfo raises for a name it does not hold; other exceptions reach the
        /// caller.
        /// </summary>
        public static object DeserializeObject(SerializationInfo serializationInfo, 
                                               Type fieldType, 
                                               string name, 
                                               object defaultValue, 
                                               ref bool serialized)
        {
            try
            {
                if (fieldType == typeof (DateTime))
                    return serializationInfo.GetDateTime(name);
                if (fieldType == typeof (string))
                    return serializationInfo.GetString(name);
                if (fieldType == typeof (byte[]))
                {
                    var retVal = (byte[]) serializationInfo.GetValue(name, typeof (byte[]));
                    // A stored null byte array is turned into an empty one, so callers never see
                    // null for this type from a successful read.
                    if (retVal == null)
                        return new byte[0];
                    return retVal;
                }
                if (fieldType == typeof (uint))
                    return serializationInfo.GetUInt32(name);


                // GetValue converts the stored value to fieldType and throws InvalidCastException,
                // which is not caught here, when no conversion exists.
                return serializationInfo.GetValue(name, fieldType);
            }
            catch (SerializationException serEx)
            {
                Trace.WriteLine(serEx.ToString());
                // Marks the read as failed and returns the default as given; for reference types a
                // null default comes back as null.
                serialized = false;
                return defaultValue;
            }
        }

        /// <summary>
        /// The default is boxed on the way in and unboxed on the way out, so a missing entry
        /// returns exactly defaultValue.
        /// </summary>
        public static DateTime DeserializeObject(SerializationInfo serializationInfo, string name, DateTime defaultValue, ref bool serialized)
        {
            return (DateTime)DeserializeObject(serializationInfo, typeof(DateTime), name, defaultValue, ref serialized);
        }

        public static Version DeserializeObject(SerializationInfo serializationInfo, string name, Version defaultValue, ref bool serialized)
        {
            return (Version)DeserializeObject(serializationInfo, typeof(Version), name, defaultValue, ref serialized);
        }

        public static String DeserializeObject(SerializationInfo serializationInfo, string name, String defaultValue, ref bool serialized)
        {
            return (String)DeserializeObject(serializationInfo, typeof(String), name, defaultValue, ref serialized);
        }

        public static StringCollection DeserializeObject(SerializationInfo serializationInfo, string name, StringCollection defaultValue, ref bool serialized)
        {
            return (StringCollection)DeserializeObject(serializationInfo, typeof(StringCollection), name, defaultValue,  ref serialized);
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
