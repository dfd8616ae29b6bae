namespace Syritia.CommonRemoting.Internal;

using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Arp.Base.Rsc.Commons.Services;
using Security;

/// <summary>
/// This class serializes and deserializes C# objects to be transferred 
/// accross a Remoting link.
/// </summary>
internal static class RemotingFormatter
{
	internal static SyritiaMarshalType GetMarshalType(object[] attributes)
	{
		SyritiaMarshalType marshalType = SyritiaMarshalType.Utf8String;

		foreach (Attribute attribute in attributes)
		{
			if (attribute is SyritiaMarshalAsAttribute)
			{
				marshalType = ((SyritiaMarshalAsAttribute)attribute).MarshalType;
				break; // we take just the first found
			}
		}
		return marshalType;
	}

	/// <summary>
	/// Serializes method parameters into a buffered stream.
	/// </summary>
	/// <param name="callMessage"></param>
	/// <param name="remotingVersion"></param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	/// <returns></returns>
	internal static MemoryStream SerializeParametersBuffered(CallMessage callMessage, RemotingVersion remotingVersion,
		bool useTagging)
	{
		MemoryStream dataBuffer = new MemoryStream(1024);
		SerializeParameters(callMessage, remotingVersion, useTagging, dataBuffer);
		return dataBuffer;
	}

	/// <summary>
	/// Serializes function parameters to the stream.
	/// </summary>
	/// <param name="callMessage">Message that has to be serialized.</param>
	/// <param name="remotingVersion">Version of used Remoting Protocol</param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	/// <param name="stream">Stream to be written to</param>
	internal static void SerializeParameters(CallMessage callMessage, RemotingVersion remotingVersion, bool useTagging,
		Stream stream)
	{
		BinaryWriter writer = new BinaryWriter(stream);

		for (int i = 0; i < callMessage.InArgCount; i++)
		{
			SerializeValue(callMessage.ArgTags[i], callMessage.Args[i], writer, remotingVersion, useTagging);
		}
		writer.Flush();
	}

	/// <summary>
	/// Serializes a value and writes it to the stream.
	/// </summary>
	/// <param name="dataTag">Tag info about data type to be serialized.</param>
	/// <param name="value">Data value to be serialized.</param>
	/// <param name="writer">BinaryWriter to be used for serialization.</param>
	/// <param name="remotingVersion">Version of used Remoting Protocol</param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	/// <param name="omitTag">True if tagging should NOT be used for current serialization.</param>
	internal static void SerializeValue(TagInfo dataTag, object value, BinaryWriter writer,
		RemotingVersion remotingVersion, bool useTagging, bool omitTag = false)
	{
		// write data tag describing the next value
		if (useTagging && !omitTag && dataTag.HasTag())
		{
			dataTag.Write(writer, remotingVersion, false);
		}

		switch (dataTag.CoreType)
		{
			case CoreType.Boolean:
				writer.Write((bool)value);
				break;
			case CoreType.Char:
				writer.Write((ushort)((char)value));
				break;
			case CoreType.I1:
				writer.Write((sbyte)value);
				break;
			case CoreType.U1:
				writer.Write((byte)value);
				break;
			case CoreType.I2:
				writer.Write((short)value);
				break;
			case CoreType.U2:
				writer.Write((ushort)value);
				break;
			case CoreType.I4:
				writer.Write((int)value);
				break;
			case CoreType.U4:
				writer.Write((uint)value);
				break;
			case CoreType.I8:
				writer.Write((long)value);
				break;
			case CoreType.U8:
				writer.Write((ulong)value);
				break;
			case CoreType.R4:
				writer.Write((float)value);
				break;
			case CoreType.R8:
				writer.Write((double)value);
				break;
			case CoreType.String:
				// writes a string (CoreType is variable)
				string stringValue = string.Empty; //not nullable(and empty) if the expected type is non-nullable
				if (value != null)
				{
					stringValue = (string)value;
				}

				switch (dataTag.MarshalType)
				{
					case SyritiaMarshalType.AnsiString:
						byte[] ansiBytes = Encoding.Default.GetBytes(stringValue);
						if (ansiBytes.Length > 65534)
						{
							throw new CommonRemotingClientException(
								"The length of the sequence of bytes that represent a non-Unicode string must not exceed 65535.");
						}
						writer.Write((ushort)(ansiBytes.Length + 1));
						writer.Write(ansiBytes);
						writer.Write((byte)0);
						break;
					case SyritiaMarshalType.Utf8String:
						byte[] utf8Bytes = Encoding.UTF8.GetBytes(stringValue);
						if (utf8Bytes.Length > 65534)
						{
							throw new CommonRemotingClientException(
								"The length of the sequence of bytes that represent an UTF8 string must not exceed 65535.");
						}
						writer.Write((ushort)(utf8Bytes.Length + 1));
						writer.Write(utf8Bytes);
						writer.Write((byte)0);
						break;
					case SyritiaMarshalType.Utf16String:
					default:
						byte[] unicodeBytes = Encoding.Unicode.GetBytes(stringValue);
						if (unicodeBytes.Length > 65533)
						{
							throw new CommonRemotingClientException(
								"The length of the sequence of bytes that represent an UTF16 string must not exceed 65535.");
						}
						writer.Write((ushort)(unicodeBytes.Length + 2));
						writer.Write(unicodeBytes);
						writer.Write((byte)0);
						writer.Write((byte)0);
						break;
				}
				break;

			case CoreType.Struct:
				// serializes the members of the structure
				foreach (var field in dataTag.Type.GetFields())
				{
					var marshalType = GetMarshalType(field.GetCustomAttributes(false));
					SerializeValue(new TagInfo(field.FieldType, marshalType), field.GetValue(value), writer, remotingVersion, useTagging);
				}
				break;
			case CoreType.Array:
				if (value == null)
				{
					value = Array.CreateInstance(dataTag.Type.GetElementType(), 0);
				}

				// serializes an array of items
				var arr = (Array)value;
				if ((byte)remotingVersion < 3 && arr.Length > UInt16.MaxValue)
				{
					throw new CommonRemotingClientException("Arrays must not contain more than 65535 elements for Remoting Version 2.");
				}

				// write number of elements in array
				if ((byte)remotingVersion < 3)
				{
					var uint16Length = (UInt16)arr.Length;
					writer.Write(uint16Length);
				}
				else
				{
					var int32Length = arr.Length;
					writer.Write(int32Length);
				}

				// write array data
				foreach (var arrayElem in arr)
				{
					SerializeValue(dataTag.ElementTag, arrayElem, writer, remotingVersion, useTagging, true);
				}
				break;
			case CoreType.DateTime:
				var dateTimeValue = (DateTime)value;
				if (dateTimeValue.Kind == DateTimeKind.Unspecified)
				{
					throw new CommonRemotingException("Kind of DateTime must never be 'Unspecified'");
				}
				if (dataTag.MarshalType == SyritiaMarshalType.LocalDateTime)
				{
					if (dateTimeValue.Kind != DateTimeKind.Local)
					{
						dateTimeValue = dateTimeValue.ToLocalTime();
					}
				}
				else
				{
					if (dateTimeValue.Kind != DateTimeKind.Utc)
					{
						dateTimeValue = dateTimeValue.ToUniversalTime();
					}
				}
				writer.Write((dateTimeValue.ToBinary()));
				break;
			case CoreType.Version:
				var versionValue = (Version)value;
				writer.Write(versionValue.Major);
				writer.Write(versionValue.Minor);
				writer.Write(versionValue.Build);
				writer.Write(versionValue.Revision);
				break;
			case CoreType.Guid:
				var guidValue = (Guid)value;
				writer.Write(guidValue.ToByteArray());
				break;
			case CoreType.Object:
				// serializes an object (i.e. data Tag describes type)
				SerializeObject(dataTag, value, writer, remotingVersion, useTagging);
				break;
			case CoreType.Ptr:
				// serializes an object (i.e. data Tag describes type)
				SerializeObject(dataTag, ((RscPtr)value).Ptr, writer, remotingVersion, useTagging);
				break;
			case CoreType.Stream:
				{
					if ((byte)remotingVersion < 3)
					{
						throw new CommonRemotingClientException("Type Stream is not supported by Remoting 2");
					}

					Stream strm = value as Stream;
					if (strm.CanSeek && strm.Length <= int.MaxValue)
					{
						int length = (int)strm.Length;
						writer.Write(length);
						if (length > 0)
						{
							// Write length again - format allows to start writing again in case of errors
							writer.Write(length);
							var buf = new byte[65536];
							while (true)
							{
								int count = strm.Read(buf, 0, 65536);
								if (count == 0)
								{
									break;
								}
								writer.Write(buf, 0, count);
							}
						}
						// End of Stream
						writer.Write(-1);
					}
					else
					{
						// Use 64k blocks - length is not known ahead
						var buf = new byte[65536];
						writer.Write(65536);
						while (true)
						{
							int count = strm.Read(buf, 0, 65536);
							if (count == 0)
							{
								break;
							}
							writer.Write(count);
							writer.Write(buf, 0, count);
						}
						// End of Stream
						writer.Write(-1);
					}
				}
				break;
			case CoreType.Enumerator:
				if ((byte)remotingVersion < 3)
				{
					throw new CommonRemotingClientException("Type IEnumerator is not supported by Remoting 2");
				}

				IEnumerator enumerator = (IEnumerator)value;
				while (enumerator.MoveNext())
				{
					if (dataTag.ElementTag.CoreType == CoreType.Object)
					{
						SerializeObject(dataTag.ElementTag, enumerator.Current, writer, remotingVersion, useTagging);
					}
					else
					{
						(dataTag.ElementTag).Write(writer, remotingVersion, false);
						SerializeValue(dataTag.ElementTag, enumerator.Current, writer, remotingVersion, useTagging, true);
					}
				}

				// Mark end of data
				writer.Write((byte)0);
				break;

			case CoreType.SecureString:
				byte[] buffer = null;
				char[] cu = null;
				IntPtr unmanagedString = IntPtr.Zero;
				try
				{
					unmanagedString = Marshal.SecureStringToGlobalAllocUnicode((SecureString)value);
					cu = new char[((SecureString)value).Length];
					Marshal.Copy(unmanagedString, cu, 0, ((SecureString)value).Length);
					buffer = Encoding.UTF8.GetBytes(cu);
					if (buffer.Length > 65534)
					{
						throw new CommonRemotingClientException("The length of the sequence of bytes that represent an UTF8 string must not exceed 65535.");
					}
					writer.Write((ushort)(buffer.Length + 1));
					writer.Write(buffer);
					writer.Write((byte)0);
				}
				finally
				{
					if (buffer != null)
					{
						Array.Clear(buffer, 0, buffer.Length);
					}
					if (cu != null)
					{
						Array.Clear(cu, 0, cu.Length);
					}
					if (unmanagedString != IntPtr.Zero)
					{
						Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
					}
				}

				break;

			case CoreType.SecurityToken:

				SecurityToken token = (SecurityToken)value;
				SerializeObject(new TagInfo(token.Value.GetType(), SyritiaMarshalType.None), token.Value, writer, remotingVersion, useTagging);

				break;
			case CoreType.Enum:
				SerializeValue(dataTag.ElementTag, value, writer, remotingVersion, useTagging, omitTag);
				break;
			case CoreType.Dictionary:
				if ((byte)remotingVersion < 3)
				{
					throw new CommonRemotingClientException("Type IDictionary is not supported by Remoting 2");
				}

				// Handle dictionary
				IDictionary dictionary = (IDictionary)value;
				if (!dataTag.Type.IsGenericType)
				{
					throw new CommonRemotingException("Non generic dictionaries not supported yet.");
				}

				IDictionaryEnumerator e = dictionary.GetEnumerator();
				TagInfo keyTag = new TagInfo(dataTag.Type.GetGenericArguments()[0], dataTag.MarshalType);
				TagInfo valueTag = new TagInfo(dataTag.Type.GetGenericArguments()[1], dataTag.MarshalType);

				while (e.MoveNext())
				{
					// Prefix each element with a marker as no length is known in advance
					writer.Write((byte)18);
					SerializeValue(keyTag, e.Key, writer, remotingVersion, useTagging);
					SerializeValue(valueTag, e.Value, writer, remotingVersion, useTagging);
				}

				// Mark end of data
				writer.Write((byte)0);
				break;
			case CoreType.None:
			default:
				throw new CommonRemotingException("Data type not supported yet.");
			case CoreType.Void:
				break;
		}
	}

	/// <summary>
	/// Method serializes a C# system object.
	/// </summary>
	/// <param name="dataTag">Expected tag for System.Object</param>
	/// <param name="value">Value to be transferred.</param>
	/// <param name="writer">BinaryWriter to be used for serialization.</param>
	/// <param name="remotingVersion">Version of used Remoting Protocol</param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	private static void SerializeObject(TagInfo dataTag, object value, BinaryWriter writer, RemotingVersion remotingVersion, bool useTagging)
	{
		// value to be serialized == null ? serialize as "null"/void
		if (value == null)
		{
			TagInfo.WriteTag(writer, useTagging, remotingVersion, CoreType.Void, (dataTag).MarshalType, false);
			return;
		}

		// value to be serialized != null
		var dataType = value.GetType();
		var tag = new TagInfo(dataType, dataTag.MarshalType);
		tag.Write(writer, remotingVersion, true);
		SerializeValue(tag, value, writer, remotingVersion, useTagging, true);
	}

	/// <summary>
	/// Reads a Data Tag and verifies it is as expected by the client side.
	/// </summary>
	/// <param name="reader">BinaryReader to be used for reading the Data Tag</param>
	/// <param name="version"></param>
	/// <param name="expectedTag"></param>
	internal static void ReadTag(BinaryReader reader, RemotingVersion version, TagInfo expectedTag)
	{
		TagInfo actualTag = TagInfo.ReadTag(reader, version, false);
		VerifyTag(expectedTag, actualTag);
	}

	/// <summary>
	/// Reads a Data Tag expecting it contains type and marshal info.
	/// </summary>
	/// <param name="reader">BinaryReader to be used for reading the Data Tag</param>
	/// <param name="remotingVersion"></param>
	/// <returns></returns>
	internal static TagInfo ReadObjectTag(BinaryReader reader, RemotingVersion remotingVersion)
	{
		TagInfo actualTag = TagInfo.ReadTag(reader, remotingVersion, true);
		return actualTag;
	}

	private static void GetCoreElementType(Type type, ref CoreType valueType, ref CoreType elementType,ref CoreType elementType2)
	{
		valueType = CoreType.None;
		elementType = CoreType.None;
		elementType2 = CoreType.None;

		valueType = GetCorElementType(type);
		if (valueType == CoreType.Array)
		{
			elementType = GetCorElementType(type.GetElementType());
			if (elementType == CoreType.Array)
			{
				elementType2 = GetCorElementType(type.GetElementType().GetElementType());
			}
		}
	}

	/// <summary>
	/// Verifies a Data Tag as expected.
	/// (may detect a version issue between client and server
	/// or programming errors, e.g.using an 'int' instead of an 'unsigned int')
	/// </summary>
	/// <param name="expectedTag"></param>
	/// <param name="actualTag"></param>
	private static void VerifyTag(TagInfo expectedTag, TagInfo actualTag)
	{
		if (expectedTag.HasTag())
		{
			if (expectedTag.CoreType != actualTag.CoreType)
			{
				if (actualTag.CoreType == CoreType.Exception)
				{
					// new Remoting 2.1 style
					expectedTag.CoreType = CoreType.Exception;
				}
				else
				{
					throw new CommonRemotingClientException(
						String.Format(
							"Remoting Protocol Violation: expected tag '{0}', but received '{1}'", expectedTag.CoreType,
							actualTag.CoreType));
				}
			}
			if (expectedTag.CoreType == CoreType.Struct && expectedTag.FieldCount != actualTag.FieldCount)
			{
				throw new CommonRemotingClientException(
					String.Format(
						"Remoting Protocol Violation: field count '{0}' expected, but received '{1}'", expectedTag.FieldCount,
						actualTag.FieldCount));
			}
		}
	}

	/// <summary>
	/// Deserializes return values sent from the server to the client.
	/// </summary>
	/// <param name="message">Function call message</param>
	/// <param name="reader">Binary Reader used for transfer.</param>
	/// <param name="remotingVersion">Version of used Remoting Protocol</param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	/// <returns>ResponseMessage object for the incoming Return Data</returns>
	internal static ResponseMessage DeserializeReturnValues(CallMessage message, BinaryReader reader, RemotingVersion remotingVersion, bool useTagging)
	{
		object[] outArgs = new object[message.ArgCount];
		object returnValue = null;

		for (int i = 0; i < message.ArgCount; i++)
		{
			if (message.ArgTags[i].IsOut)
			{
				outArgs[i] = DeserializeValue(message.ArgTags[i], reader, remotingVersion, useTagging);
			}
		}
		if (message.ReturnTag.CoreType != CoreType.Void)
		{
			returnValue = DeserializeValue(message.ReturnTag, reader, remotingVersion, useTagging);
		}
		return new ResponseMessage(returnValue, outArgs, message.ArgCount, message);
	}

	/// <summary>
	/// Deserializes value sent from the server to the client.
	/// </summary>
	/// <param name="valueTag">Expected tag info about data type to be de-serialized.</param>
	/// <param name="reader">BinaryReader to be used for serialization.</param>
	/// <param name="remotingVersion">Version of used Remoting Protocol</param>
	/// <param name="useTagging">False if tagging should NOT be used.</param>
	/// <param name="omitTag">True if tagging should NOT be used for current deserialization.</param>
	/// <returns>Deserialized value of given data type.</returns>
	internal static object DeserializeValue(TagInfo valueTag, BinaryReader reader, RemotingVersion remotingVersion, bool useTagging, bool omitTag = false)
	{
		object value = null;

		// verify if data tag describes a the next value as expected
		if (useTagging && !omitTag && valueTag.HasTag())
		{
			ReadTag(reader, remotingVersion, valueTag);
		}

		switch (valueTag.CoreType)
		{
			case CoreType.Boolean:
				value = reader.ReadBoolean();
				break;
			case CoreType.Char:
				value = (char)reader.ReadUInt16();
				break;
			case CoreType.I1:
				value = reader.ReadSByte();
				break;
			case CoreType.U1:
				value = reader.ReadByte();
				break;
			case CoreType.I2:
				value = reader.ReadInt16();
				break;
			case CoreType.U2:
				value = reader.ReadUInt16();
				break;
			case CoreType.I4:
				value = reader.ReadInt32();
				break;
			case CoreType.U4:
				value = reader.ReadUInt32();
				break;
			case CoreType.I8:
				value = reader.ReadInt64();
				break;
			case CoreType.U8:
				value = reader.ReadUInt64();
				break;
			case CoreType.R4:
				value = reader.ReadSingle();
				break;
			case CoreType.R8:
				value = reader.ReadDouble();
				break;
			case CoreType.String:
				ushort stringLength = reader.ReadUInt16();

				switch (valueTag.MarshalType)
				{
					case SyritiaMarshalType.AnsiString:
						value = Encoding.Default.GetString(reader.ReadBytes(stringLength), 0, stringLength - 1);
						break;
					case SyritiaMarshalType.Utf8String:
						value = Encoding.UTF8.GetString(reader.ReadBytes(stringLength), 0, stringLength - 1);
						break;
					case SyritiaMarshalType.Utf16String:
					default:
						value = Encoding.Unicode.GetString(reader.ReadBytes(stringLength), 0, stringLength - 2);
						break;
				}
				break;
			case CoreType.UTF8String:
				ushort utf8Length = reader.ReadUInt16();
				value = Encoding.UTF8.GetString(reader.ReadBytes(utf8Length), 0, utf8Length - 1);
				break;
			case CoreType.UTF16String:
				ushort utf16Length = reader.ReadUInt16();
				value = Encoding.Unicode.GetString(reader.ReadBytes(utf16Length), 0, utf16Length - 2);
				break;
			case CoreType.AnsiString:
				ushort ansiLength = reader.ReadUInt16();
				value = Encoding.Default.GetString(reader.ReadBytes(ansiLength), 0, ansiLength - 1);
				break;

			case CoreType.Struct:
				value = Activator.CreateInstance(valueTag.Type);

				foreach (var field in valueTag.Type.GetFields())
				{
					var marshalType = GetMarshalType(field.GetCustomAttributes(false));
					var val = DeserializeValue(new TagInfo(field.FieldType, marshalType), reader, remotingVersion, useTagging);
					field.SetValue(value, val);
				}
				break;

			case CoreType.Array:
				{
					var length = ReadArrayLength(reader, remotingVersion);

					var itemTag = valueTag.ElementTag;

					// Collect the items first so that memory grows with the data actually received
					var items = new List<object>();
					for (int i = 0; i < length; i++)
					{
						items.Add(DeserializeValue(itemTag, reader, remotingVersion, useTagging, true));
					}

					value = Array.CreateInstance(itemTag.Type, items.Count);
					for (int i = 0; i < items.Count; i++)
					{
						((Array)value).SetValue(items[i], i);
					}
				}
				break;

			case CoreType.DateTime:
				var dt = DateTime.FromBinary(reader.ReadInt64());

				if (valueTag.MarshalType == SyritiaMarshalType.LocalDateTime)
				{
					if (dt.Kind != DateTimeKind.Local)
					{
						dt = dt.ToLocalTime();
					}
				}
				else
				{
					if (dt.Kind != DateTimeKind.Utc)
					{
						dt = dt.ToUniversalTime();
					}
				}

				value = dt;
				break;
			case CoreType.Version:
				var versionMajor = reader.ReadInt32();
				var versionMinor = reader.ReadInt32();
				var versionBuild = reader.ReadInt32();
				var versionRevision = reader.ReadInt32();
				value = new Version(versionMajor, versionMinor, versionBuild, versionRevision);
				break;
			case CoreType.Guid:
				value = new Guid(reader.ReadBytes(16));
				break;
			case CoreType.Object:
				value = DeserializeObject(reader, valueTag.MarshalType, remotingVersion, useTagging);
				break;
			case CoreType.Ptr:
				value = new RscPtr(DeserializeObject(reader, valueTag.MarshalType, remotingVersion, useTagging));
				break;
			case CoreType.Stream:
				value = new MarshalledStream(reader.BaseStream);
				break;
			case CoreType.Enumerator:
				if (valueTag.Type.IsGenericType)
				{
					var elementType = valueTag.Type.GetGenericArguments()[0];
					var enumeratorType = typeof(MarshalledEnumerator<>).MakeGenericType(new Type[] { elementType });

					var ctorArguments = new object[] { GetCorElementType(elementType), reader, valueTag.MarshalType, remotingVersion, useTagging };

					try
					{
						value = Activator.CreateInstance(enumeratorType, BindingFlags.NonPublic | BindingFlags.Instance, null, ctorArguments, null);
					}
					catch (TargetInvocationException ex)
					{
						throw ex.InnerException;
					}
				}
				else
				{
					value = new MarshalledObjectEnumerator(reader, valueTag.MarshalType, remotingVersion, useTagging);
				}
				break;

			case CoreType.SecureString:
				ushort dataLenth = reader.ReadUInt16();
				byte[] bSecure = null;
				char[] cSecure = null;
				SecureString secureString = new SecureString();
				try
				{
					bSecure = reader.ReadBytes(dataLenth);
					cSecure = Encoding.UTF8.GetChars(bSecure, 0, dataLenth - 1);
					foreach (var c in cSecure)
					{
						secureString.AppendChar(c);
					}
				}
				finally
				{
					if (bSecure != null)
					{
						Array.Clear(bSecure, 0, bSecure.Length);
					}
					if (cSecure != null)
					{
						Array.Clear(cSecure, 0, cSecure.Length);
					}
				}
				value = secureString;
				break;

			case CoreType.SecurityToken:
				value = new SecurityToken(DeserializeObject(reader, SyritiaMarshalType.None, remotingVersion, useTagging));
				break;
			case CoreType.Enum:
				value = Enum.ToObject(valueTag.Type, DeserializeValue(valueTag.ElementTag, reader, remotingVersion, useTagging, omitTag));
				break;
			case CoreType.Dictionary:
				TagInfo keyTag = new TagInfo(valueTag.Type.GetGenericArguments()[0], valueTag.MarshalType);
				TagInfo valueTag1 = new TagInfo(valueTag.Type.GetGenericArguments()[1], valueTag.MarshalType);

				Type tDict = typeof(Dictionary<,>).MakeGenericType(new Type[] { keyTag.Type, valueTag1.Type });

				if (valueTag.Type.IsAssignableFrom(tDict))
				{
					value = Activator.CreateInstance(tDict);
					IDictionary dictionary = value as IDictionary;

					// Read entries until the end marker
					while (reader.ReadByte() != 0)
					{
						object objKey = DeserializeValue(keyTag, reader, remotingVersion, useTagging);
						object objValue = DeserializeValue(valueTag1, reader, remotingVersion, useTagging);
						dictionary.Add(objKey, objValue);
					}
				}
				break;
			case CoreType.Exception:
				DeserializeException(reader, remotingVersion, true);
				break;
			default:
				throw new CommonRemotingException("Data type not supported yet) " + valueTag.Type);
		}
		return value;
	}

	/// <summary>
	/// Reads the length on an array as encoded for the given remoting version.
	/// </summary>
	/// <param name="reader">BinaryReader to be used for deserialization</param>
	/// <param name="remotingVersion">Defines the remoting version used for serialization.</param>
	/// <returns></returns>
	internal static int ReadArrayLength(BinaryReader reader, RemotingVersion remotingVersion)
	{
		int length = 0;
		// For Remoting 2 the array length is a 2 byte unsigned integer
		if ((byte)remotingVersion < 3)
		{
			length = reader.ReadUInt16();
		}
		else
		{
			length = reader.ReadInt32();
		}
		if (length < 0)
		{
			throw new CommonRemotingFatalException(
				string.Format("Remoting Protocol Violation: invalid array length '{0}'", length));
		}
		return length;
	}

	/// <summary>
	/// Deserializes an exception object sent by the server.
	/// </summary>
	/// <param name="reader">Binary Reader for input</param>
	/// <param name="remotingVersion"></param>
	/// <param name="readEndTag"></param>
	internal static void DeserializeException(BinaryReader reader, RemotingVersion remotingVersion, bool readEndTag)
	{
		UInt32 errorCode = (UInt32)DeserializeValue(TagInfo.UInt, reader, remotingVersion, true);
		string errorMessage = (string)DeserializeValue(TagInfo.Utf8String, reader, remotingVersion, true);
		if (readEndTag)
		{
			// Exception always followed by an End tag. Should be handled to be reusable
			ReadEndDataTag(reader, remotingVersion);
		}
		throw new CommonRemotingServerException(errorCode, errorMessage);
	}

	internal static void ReadEndDataTag(BinaryReader reader, RemotingVersion remotingVersion)
	{
		TagInfo dataTag = new TagInfo((CoreType)255, SyritiaMarshalType.None);
		ReadTag(reader, remotingVersion, dataTag);
		if (dataTag.CoreType == CoreType.Exception)
		{
			DeserializeException(reader, remotingVersion, true);
		}
	}

	/// <summary>
	/// Function reads an object sent by the server.
	/// </summary>
	/// <param name="reader"></param>
	/// <param name="marshalType"></param>
	/// <param name="remotingVersion"></param>
	/// <param name="useTagging"></param>
	/// <returns></returns>
	internal static object DeserializeObject(BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion, bool useTagging)
	{
		TagInfo dataTag = ReadObjectTag(reader, remotingVersion);
		return DeserializeObjectValue(reader, marshalType, remotingVersion, useTagging, ref dataTag);
	}

	internal static object DeserializeObjectValue(BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion,
		bool useTagging, ref TagInfo tag)
	{
		switch (tag.CoreType)
		{

			case CoreType.Void:
				return null;

			case CoreType.Boolean:
			case CoreType.Char:
			case CoreType.I1:
			case CoreType.U1:
			case CoreType.I2:
			case CoreType.U2:
			case CoreType.I4:
			case CoreType.U4:
			case CoreType.I8:
			case CoreType.U8:
			case CoreType.R4:
			case CoreType.R8:
			case CoreType.DateTime:
			case CoreType.Version:
			case CoreType.Guid:
			case CoreType.Stream:
			case CoreType.Enumerator:
			case CoreType.SecureString:
			case CoreType.SecurityToken:
			case CoreType.IecTime:
			case CoreType.IecTime64:
			case CoreType.IecDate64:
			case CoreType.IecDateTime64:
			case CoreType.IecTimeOfDay64:
				return DeserializeValue(new TagInfo(GetSystemType(tag), marshalType), reader, remotingVersion, useTagging, true);

			case CoreType.String:
			case CoreType.UTF8String:
			case CoreType.Array:
			case CoreType.AnsiString:
			case CoreType.UTF16String:
				if (tag.MarshalType != SyritiaMarshalType.None)
				{
					marshalType = tag.MarshalType;
				}
				if (tag.ElementTag != null && tag.ElementTag.CoreType == CoreType.Struct)
				{
					return DeserializeArrayOfStructObject(reader, tag.ElementTag, remotingVersion, useTagging);
				}
				else
				{
					return DeserializeValue(new TagInfo(GetSystemType(tag), marshalType), reader, remotingVersion, useTagging, true);
				}

			case CoreType.Struct:
				return DeserializeStructObject(reader, tag, remotingVersion, useTagging);

			default:
				return null;
		}
	}

	internal static object[] DeserializeStructObject(BinaryReader reader, TagInfo tag, RemotingVersion remotingVersion,
		bool useTagging)
	{
		if (!useTagging)
		{
			return null;
		}

		object[] objList = new object[tag.FieldCount];
		for (int i = 0; i < tag.FieldCount; i++)
		{
			objList[i] = DeserializeValue(new TagInfo((CoreType)28, tag.MarshalType), reader, remotingVersion,
				useTagging);
		}

		return objList;
	}

	internal static object[] DeserializeArrayOfStructObject(BinaryReader reader, TagInfo elementTag,
		RemotingVersion remotingVersion, bool useTagging)
	{
		if (!useTagging)
		{
			return null;
		}

		int length = ReadArrayLength(reader, remotingVersion);
		var objList = new List<object>();
		for (int i = 0; i < length; i++)
		{
			objList.Add(DeserializeStructObject(reader, elementTag, remotingVersion, useTagging));
		}

		return objList.ToArray();
	}

	/// <summary>
	/// Function converts a C# type to a Common CoreType.
	/// </summary>
	/// <param name="type">C# Type.</param>
	/// <returns>Returns a CoreType.</returns>
	internal static CoreType GetCorElementType(Type type)
	{
		if (type == typeof(bool))
		{
			return CoreType.Boolean;
		}

		if (type == typeof(byte))
		{
			return CoreType.U1;
		}

		if (type == typeof(char))
		{
			return CoreType.Char;
		}

		if (type == typeof(double))
		{
			return CoreType.R8;
		}

		if (type == typeof(short))
		{
			return CoreType.I2;
		}

		if (type == typeof(int))
		{
			return CoreType.I4;
		}

		if (type == typeof(long))
		{
			return CoreType.I8;
		}

		if (type == typeof(sbyte))
		{
			return CoreType.I1;
		}

		if (type == typeof(float))
		{
			return CoreType.R4;
		}

		if (type == typeof(string))
		{
			return CoreType.String;
		}
		if (type == typeof(SecureString))
		{
			return CoreType.SecureString;
		}

		if (type == typeof(SecurityToken))
		{
			return CoreType.SecurityToken;
		}

		if (type == typeof(ushort))
		{
			return CoreType.U2;
		}

		if (type == typeof(uint))
		{
			return CoreType.U4;
		}

		if (type == typeof(ulong))
		{
			return CoreType.U8;
		}

		if (type == typeof(DateTime))
		{
			return CoreType.DateTime;
		}

		if (type == typeof(Version))
		{
			return CoreType.Version;
		}

		if (type == typeof(Guid))
		{
			return CoreType.Guid;
		}

		if (typeof(Stream).IsAssignableFrom(type) || type == typeof(Stream))
		{
			return CoreType.Stream;
		}

		if (typeof(IEnumerator).IsAssignableFrom(type))
		{
			return CoreType.Enumerator;
		}

		if (type.IsArray)
		{
			return CoreType.Array;
		}

		if (type.IsEnum)
		{
			return CoreType.Enum;
		}

		if (type == typeof(void))
		{
			return CoreType.Void;
		}

		if (type == typeof(object))
		{
			return CoreType.Object;
		}

		if (typeof(IDictionary).IsInstanceOfType(type) || (type.IsGenericType && type.GetGenericArguments().Length == 2))
		{
			return CoreType.Dictionary;
		}

		if (type == typeof(RscPtr))
		{
			return CoreType.Ptr;
		}

		if (type.IsValueType || type.IsClass)
		{
			return CoreType.Struct;
		}


		// error condition
		return CoreType.Void;

	}

	internal static Type GetSystemType(CoreType coreType)
	{
		switch (coreType)
		{
			case CoreType.Boolean:
				return typeof(bool);
			case CoreType.U1:
				return typeof(byte);
			case CoreType.Char:
				return typeof(char);
			case CoreType.R8:
				return typeof(double);
			case CoreType.I2:
				return typeof(Int16);
			case CoreType.I4:
				return typeof(int);
			case CoreType.I8:
				return typeof(Int64);
			case CoreType.I1:
				return typeof(sbyte);
			case CoreType.R4:
				return typeof(float);
			case CoreType.String:
				return typeof(string);
			case CoreType.SecureString:
				return typeof(SecureString);
			case CoreType.SecurityToken:
				return typeof(SecurityToken);
			case CoreType.AnsiString:
				return typeof(string);
			case CoreType.UTF8String:
				return typeof(string);
			case CoreType.UTF16String:
				return typeof(string);
			case CoreType.U2:
				return typeof(UInt16);
			case CoreType.U4:
				return typeof(UInt32);
			case CoreType.U8:
				return typeof(UInt64);
			case CoreType.DateTime:
				return typeof(DateTime);
			case CoreType.Version:
				return typeof(Version);
			case CoreType.Guid:
				return typeof(Guid);
			case CoreType.Stream:
				return typeof(Stream);
			case CoreType.Enumerator:
				return typeof(IEnumerator);
			default:
				return typeof(void);
		}
	}
	internal static Type GetSystemType(TagInfo tag)
	{
		switch (tag.CoreType)
		{
			case CoreType.Boolean:
				return typeof(bool);
			case CoreType.U1:
				return typeof(byte);
			case CoreType.Char:
				return typeof(char);
			case CoreType.R8:
				return typeof(double);
			case CoreType.I2:
				return typeof(Int16);
			case CoreType.I4:
				return typeof(int);
			case CoreType.I8:
				return typeof(Int64);
			case CoreType.I1:
				return typeof(sbyte);
			case CoreType.R4:
				return typeof(float);
			case CoreType.String:
				return typeof(string);
			case CoreType.SecureString:
				return typeof(SecureString);
			case CoreType.SecurityToken:
				return typeof(SecurityToken);
			case CoreType.AnsiString:
				return typeof(string);
			case CoreType.UTF8String:
				return typeof(string);
			case CoreType.UTF16String:
				return typeof(string);
			case CoreType.U2:
				return typeof(UInt16);
			case CoreType.U4:
				return typeof(UInt32);
			case CoreType.U8:
				return typeof(UInt64);
			case CoreType.DateTime:
				return typeof(DateTime);
			case CoreType.Version:
				return typeof(Version);
			case CoreType.Guid:
				return typeof(Guid);
			case CoreType.IecTime:
				return typeof(int);
			case CoreType.IecTime64:
			case CoreType.IecDate64:
			case CoreType.IecDateTime64:
			case CoreType.IecTimeOfDay64:
				return typeof(Int64);
			case CoreType.Stream:
				return typeof(Stream);
			case CoreType.Enumerator:
				return typeof(IEnumerator);
			case CoreType.Array:
				return GetSystemType(tag.ElementTag).MakeArrayType();
			case CoreType.Object:
				return typeof(object);
			default:
				return typeof(void);
		}
	}

	/// <summary>
	/// Method reads the transfer at server side non-blocking depending on the Command Type.
	/// </summary>
	/// <param name="stream"></param>
	/// <param name="packetType">CommandType enum describes what kind of header to read.</param>
	/// <param name="header"></param>
	/// <returns>
	/// Returns a bool value that is only valid if the command type
	/// was error (False).
	/// </returns>
	internal static unsafe bool ReadHeaderNonBlocking(RemotingStream stream, CommandType packetType, ref CommandHeader header)
	{
		// Read ahead as much as we expect (or at least one data byte)
		int headerSize = sizeof(CommandHeader);
		var buffer = new byte[headerSize];
		int count = 0;
		while (count < headerSize)
		{
			int length = stream.Read(buffer, count, (headerSize - count));
			if (length == 0)
			{
				throw new CommonRemotingFatalException("Socket closed. Could not read data from server.");
			}
			if (length > 0)
			{
				count += length;
			}
			else
			{
				System.Threading.Thread.Sleep(1);
			}
		}

		// Did we hit timeout?
		if (count != headerSize)
		{
			throw new CommonRemotingFatalException("Timeout - no response from server.");
		}

		// Buffer contains header. Prepare to be read as Message:
		using (var ms = new MemoryStream(buffer))
		using (var reader = new BinaryReader(ms))
		{
			header = CommandHeader.Read(reader);
		}

		if (header.Version > (byte)stream.RemotingVersion)
		{
			throw new CommonRemotingFatalException(string.Format("Unknown communication protocol version of the server) {0}", header.Version));
		}

		if (header.CommandType != packetType && header.CommandType != CommandType.Error)
		{
			throw new CommonRemotingFatalException("Protocol violation - invalid packet type in response");
		}

		return (header.CommandType != CommandType.Error);
	}

	/// <summary>
	/// Reads Remoting Protocol Version 1 exception type '2' from input stream.
	/// </summary>
	internal static void ReadError1(
		Stream stream,
		CommandHeader header,
		ref uint errorCode,
		ref string errorMessage)
	{
		int errorStringLength = header.DataLength;
		var buffer = new byte[errorStringLength];

		// Read error data if any (i.e. data length > 0)
		if (errorStringLength > 0)
		{
			int count = 0;
			while (count < errorStringLength)
			{
				int length = stream.Read(buffer, count, (errorStringLength - count));
				if (length <= 0)
				{
					if (count < errorStringLength)
					{
						System.Threading.Thread.Sleep(1);
					}
					break;
				}
				count += length;
			}
			if (count < errorStringLength)
			{
				throw new CommonRemotingFatalException("Timeout - no response from server.");
			}

			// Buffer contains error data. Prepare to be read:
			using (var ms = new MemoryStream(buffer))
			using (var reader = new BinaryReader(ms))
			{
				errorCode = reader.ReadUInt32();
				if (errorStringLength > sizeof(uint))
				{
					// Buffer also contains an error message string
					ushort errorStringLen = reader.ReadUInt16();
					errorMessage = Encoding.Default.GetString(reader.ReadBytes(errorStringLen), 0, errorStringLen - 1);
				}
			}
		}
	}

	/// <summary>
	/// Function reads error code and error string from input stream.
	/// </summary>
	internal static bool ReadError2(RemotingStream stream, out CommonRemotingException exception)
	{
		exception = null;

		var reader = new BinaryReader(stream);
		var errorCode = (uint)DeserializeValue(new TagInfo(typeof(uint), SyritiaMarshalType.None), reader, stream.RemotingVersion, stream.HasDataTagging);

		if ((errorCode & 0x80000000) == 0x80000000)
		{
			// Common Remoting fatal exception
			exception = new CommonRemotingFatalException((long)errorCode);
			return false;
		}

		var errorMessage = (string)DeserializeValue(new TagInfo(typeof(string), SyritiaMarshalType.AnsiString), reader, stream.RemotingVersion, stream.HasDataTagging);
		var userdata = (object[])DeserializeValue(new TagInfo(typeof(object[]), SyritiaMarshalType.AnsiString), reader, stream.RemotingVersion,
			stream.HasDataTagging);
		exception = new CommonRemotingServerException(errorCode, errorMessage, userdata);
		return true;
	}

	internal static int WriteStringRaw(BinaryWriter writer, string value)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		writer.Write((ushort)(bytes.Length + 1));
		writer.Write(bytes);
		writer.Write((byte)0);
		return 2 + bytes.Length + 1;
	}

	internal static int ReadStringRaw(BinaryReader reader, out string result)
	{
		var itemLength = reader.ReadUInt16();
		byte[] buffer = reader.ReadBytes(itemLength);
		char[] characters = Encoding.UTF8.GetChars(buffer, 0, itemLength - 1);
		result = new string(characters);
		return 2 + itemLength;
	}
}
