// Stand-in for a controller's CommonRemoting service (TCP/TLS): reads the arguments of an invoke
// request and writes its results for any service contract, the way the CommonRemoting client
// tags and lays out values (protocol version 4).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using Syritia.CommonRemoting.Security;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// Values in invoke requests and replies: with data tagging every argument, return value and
    /// struct field starts with its tag (one byte of type; an array tag is followed by its element's
    /// tag, a struct tag by its field count u16; enums go as their underlying type); array elements
    /// carry no tag. Strings go as u16 length + UTF-8 bytes + 0, arrays as i32 count + elements,
    /// structs (and classes) as their public fields in order, DateTime as i64 binary UTC, streams as
    /// i32 package size, then packages (i32 length + bytes) up to the length -1, an object as its
    /// own tag and value (tag 1 for null), a security token as tag 39 + object.
    /// </summary>
    internal static class RscWire
    {
        private const byte TagVoid = 1, TagBoolean = 2, TagI2 = 6, TagU2 = 7, TagI4 = 8, TagU4 = 9, TagI8 = 10,
            TagU8 = 11, TagU1 = 5, TagR8 = 13, TagStruct = 18, TagUtf8String = 19, TagArray = 20, TagDateTime = 23,
            TagAnsiString = 26, TagUtf16String = 30, TagStream = 34, TagSecureString = 36, TagSecurityToken = 39;
        private const int StreamPackageSize = 65536;

        /// <summary>
        /// Reads a value; tagging tells whether the session tags its values, omitTag that this one
        /// (an array element) goes without.
        /// </summary>
        public static object Read(BinaryReader reader, Type type, bool tagging, bool omitTag = false)
        {
            if (type.IsEnum)
            {
                return Enum.ToObject(type, Read(reader, Enum.GetUnderlyingType(type), tagging, omitTag));
            }

            var tag = tagging && !omitTag ? ReadTag(reader) : TagOf(type);
            if (type == typeof(bool)) return reader.ReadBoolean();
            if (type == typeof(byte)) return reader.ReadByte();
            if (type == typeof(short)) return reader.ReadInt16();
            if (type == typeof(ushort)) return reader.ReadUInt16();
            if (type == typeof(int)) return reader.ReadInt32();
            if (type == typeof(uint)) return reader.ReadUInt32();
            if (type == typeof(long)) return reader.ReadInt64();
            if (type == typeof(ulong)) return reader.ReadUInt64();
            if (type == typeof(double)) return reader.ReadDouble();
            if (type == typeof(string))
            {
                var length = reader.ReadUInt16();
                var bytes = reader.ReadBytes(length);
                return tag == TagUtf16String
                    ? Encoding.Unicode.GetString(bytes, 0, length - 2)
                    : (tag == TagAnsiString ? Encoding.Default : Encoding.UTF8).GetString(bytes, 0, length - 1);
            }
            if (type == typeof(SecureString))
            {
                var length = reader.ReadUInt16();
                var password = new SecureString();
                foreach (var c in Encoding.UTF8.GetChars(reader.ReadBytes(length), 0, length - 1))
                {
                    password.AppendChar(c);
                }
                return password;
            }
            if (type == typeof(DateTime)) return DateTime.FromBinary(reader.ReadInt64()).ToUniversalTime();
            if (typeof(Stream).IsAssignableFrom(type)) return ReadStream(reader);
            if (type.IsArray)
            {
                var count = reader.ReadInt32();
                var items = Array.CreateInstance(type.GetElementType(), count);
                for (var i = 0; i < count; i++)
                {
                    items.SetValue(Read(reader, type.GetElementType(), tagging, true), i);
                }
                return items;
            }
            if (IsStruct(type))
            {
                var value = Activator.CreateInstance(type);
                foreach (var field in type.GetFields())
                {
                    field.SetValue(value, Read(reader, field.FieldType, tagging));
                }
                return value;
            }
            throw new IOException("The stand-in reads no value of type " + type);
        }

        /// <summary>
        /// Writes a value; tagging and omitTag as for <see cref="Read"/>.
        /// </summary>
        public static void Write(BinaryWriter writer, Type type, object value, bool tagging, bool omitTag = false)
        {
            if (type.IsEnum)
            {
                var underlying = Enum.GetUnderlyingType(type);
                Write(writer, underlying, Convert.ChangeType(value, underlying), tagging, omitTag);
                return;
            }
            if (type == typeof(object))
            {
                if (value == null)
                {
                    writer.Write(TagVoid);
                    return;
                }
                WriteTag(writer, value.GetType());
                Write(writer, value.GetType(), value, tagging, true);
                return;
            }

            if (tagging && !omitTag)
            {
                WriteTag(writer, type);
            }
            if (type == typeof(bool)) writer.Write((bool)value);
            else if (type == typeof(byte)) writer.Write((byte)value);
            else if (type == typeof(short)) writer.Write((short)value);
            else if (type == typeof(ushort)) writer.Write((ushort)value);
            else if (type == typeof(int)) writer.Write((int)value);
            else if (type == typeof(uint)) writer.Write((uint)value);
            else if (type == typeof(long)) writer.Write((long)value);
            else if (type == typeof(ulong)) writer.Write((ulong)value);
            else if (type == typeof(double)) writer.Write((double)value);
            else if (type == typeof(string))
            {
                var bytes = Encoding.UTF8.GetBytes((string)value ?? string.Empty);
                writer.Write((ushort)(bytes.Length + 1));
                writer.Write(bytes);
                writer.Write((byte)0);
            }
            else if (type == typeof(SecurityToken)) Write(writer, typeof(object), ((SecurityToken)value).Value, tagging);
            else if (type == typeof(DateTime)) writer.Write(((DateTime)value).ToUniversalTime().ToBinary());
            else if (typeof(Stream).IsAssignableFrom(type)) WriteStream(writer, (Stream)value);
            else if (type.IsArray)
            {
                var items = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                writer.Write(items.Length);
                foreach (var item in items)
                {
                    Write(writer, type.GetElementType(), item, tagging, true);
                }
            }
            else if (IsStruct(type))
            {
                foreach (var field in type.GetFields())
                {
                    Write(writer, field.FieldType, value == null ? null : field.GetValue(value), tagging);
                }
            }
            else throw new IOException("The stand-in writes no value of type " + type);
        }

        /// <summary>
        /// Reads and checks the data tag end 0xFF that closes a request's arguments.
        /// </summary>
        public static void ReadEnd(BinaryReader reader)
        {
            if (reader.ReadByte() != 0xFF)
            {
                throw new IOException("Protocol violation - data tag end expected");
            }
        }

        private static bool IsStruct(Type type)
        {
            return (type.IsValueType && !type.IsPrimitive) || (type.IsClass && type != typeof(string));
        }

        private static byte TagOf(Type type)
        {
            if (type.IsEnum) return TagOf(Enum.GetUnderlyingType(type));
            if (type == typeof(bool)) return TagBoolean;
            if (type == typeof(byte)) return TagU1;
            if (type == typeof(short)) return TagI2;
            if (type == typeof(ushort)) return TagU2;
            if (type == typeof(int)) return TagI4;
            if (type == typeof(uint)) return TagU4;
            if (type == typeof(long)) return TagI8;
            if (type == typeof(ulong)) return TagU8;
            if (type == typeof(double)) return TagR8;
            if (type == typeof(string)) return TagUtf8String;
            if (type == typeof(SecureString)) return TagSecureString;
            if (type == typeof(SecurityToken)) return TagSecurityToken;
            if (type == typeof(DateTime)) return TagDateTime;
            if (typeof(Stream).IsAssignableFrom(type)) return TagStream;
            if (type.IsArray) return TagArray;
            return TagStruct;
        }

        private static void WriteTag(BinaryWriter writer, Type type)
        {
            if (type.IsEnum)
            {
                WriteTag(writer, Enum.GetUnderlyingType(type));
                return;
            }
            var tag = TagOf(type);
            writer.Write(tag);
            if (tag == TagArray)
            {
                WriteTag(writer, type.GetElementType());
            }
            else if (tag == TagStruct)
            {
                writer.Write((ushort)type.GetFields().Length);
            }
        }

        /// <summary>
        /// Reads a tag with what follows it (element tag, field count) and returns its type byte.
        /// </summary>
        private static byte ReadTag(BinaryReader reader)
        {
            var tag = reader.ReadByte();
            if (tag == TagArray)
            {
                ReadTag(reader);
            }
            else if (tag == TagStruct)
            {
                reader.ReadUInt16();
            }
            return tag;
        }

        private static MemoryStream ReadStream(BinaryReader reader)
        {
            var data = new MemoryStream();
            reader.ReadInt32();
            for (var length = reader.ReadInt32(); length != -1; length = reader.ReadInt32())
            {
                if (length < 0)
                {
                    throw new IOException("Protocol violation - invalid stream package size");
                }
                data.Write(reader.ReadBytes(length), 0, length);
            }
            data.Position = 0;
            return data;
        }

        private static void WriteStream(BinaryWriter writer, Stream stream)
        {
            writer.Write(StreamPackageSize);
            var buffer = new byte[StreamPackageSize];
            for (var count = stream.Read(buffer, 0, buffer.Length); count > 0; count = stream.Read(buffer, 0, buffer.Length))
            {
                writer.Write(count);
                writer.Write(buffer, 0, count);
            }
            writer.Write(-1);
        }
    }
}
