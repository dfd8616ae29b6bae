/*
 * Reads the id and instance segments of parameter addresses, finds device parameters that share
 * them, and converts parameter values between typed values and raw byte arrays. GetParameterValue
 * decodes bytes according to a data type definition, and GetArrayParameterValue splits an array
 * buffer into elements and decodes each one through it. GetParameterValueBytes encodes the value
 * held by the container matching the parameter's data state, and SetValue writes decoded bytes
 * back into a parameter. Numbers go through BitConverter in platform byte order, strings through
 * UTF-8 with trailing zero bytes trimmed on read, enums through EnumEntry, and union values as a
 * byte slice.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract.Log;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueContainer;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.DataModel.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    public static class ParameterExtensions
    {
        #region Public Methods

        /// <summary>
        /// Gets the instance number from the parameter address.
        /// </summary>
        /// <param name="parameter">The calculated parameter.</param>
        /// <returns>The instance number of the parameter.</returns>
        public static ushort GetInstanceNumber(this IParameter parameter)
        {
            // Both overloads read the same "InstanceId" segment, so a parameter and its own
            // address always give the same instance number.
            return parameter.ParameterAddress.GetSegmentAs<ushort>("InstanceId");
        }

        /// <summary>
        /// Gets the instance number from the parameter address.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <returns>The instance number of the parameter.</returns>
        public static ushort GetInstanceNumber(this IParameterAddress parameterAddress)
        {
            return parameterAddress.GetSegmentAs<ushort>("InstanceId");
        }

        /// <summary>
        /// Gets the parameter id from a parameter.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <returns>The id of the parameter address.</returns>
        public static uint GetId(this IParameter deviceParameter)
        {
            // The "Id" segment is read as uint, while the instance segment is read as ushort. The
            // array lookups below compare these values with ==.
            return deviceParameter.ParameterAddress.GetSegmentAs<uint>("Id");
        }

        /// <summary>
        /// Gets the parameter id from a parameter address.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <returns>The id of the parameter address.</returns>
        public static uint GetId(this IParameterAddress parameterAddress)
        {
            return parameterAddress.GetSegmentAs<uint>("Id");
        }

        /// <summary>
        /// Determines whether the parameter is an array parameter or not.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <returns>True if it is an array parameter, false otherwise.</returns>
        public static bool IsArrayParameter(this IParameter deviceParameter)
        {
            // Only the second item of the array definition tuple is checked. A value above zero
            // marks an array, and zero or less marks a scalar.
            return (deviceParameter.ParameterDefinition.GetArrayDefinition().Item2 > 0);
        }

        /// <summary>
        /// Determines whether the parameter is a channel parameter or not.
        /// </summary>
        /// <param name="deviceParameter">The device parameter.</param>
        /// <returns>True if it is a channel parameter, false otherwise.</returns>
        public static bool IsChannelParameter(this IParameter deviceParameter)
        {
            // This is a pure type test on the component address, so a null address or any other
            // address type gives false.
            return deviceParameter.ComponentAddress is APDDChannelParameterGroupComponentAddress;
        }

        /// <summary>
        /// Gets the parameter instance count.
        /// </summary>
        /// <param name="deviceParameters">The device parameters.</param>
        /// <returns>The number of parameter instances.</returns>
        public static int GetParameterInstanceCount(this List<IParameter> deviceParameters)
        {
            // Counts distinct instance numbers, not parameters. For example, parameters with
            // instances 1, 1 and 2 give 2, and an empty list gives 0.
            return deviceParameters.Select(p => GetInstanceNumber(p)).Distinct().Count();
        }

        /// <summary>
        /// Gets the parameter addresses from the array parameters.
        /// </summary>
        /// <param name="parameterId">The parameter id.</param>
        /// <param name="deviceParameters">The calculated parameters.</param>
        /// <returns>IEnumerable of IParameterAddress.</returns>
        public static IEnumerable<IParameterAddress> GetAllArrayParameterAddresses(this uint parameterId, IEnumerable<IParameter> deviceParameters)
        {
            // A null list returns null rather than an empty sequence, so callers must check the
            // result before enumerating it.
            if (deviceParameters is null)
            {
                return null;
            }

            // Only the Id is compared, so matches from every instance are returned. The query is
            // deferred, so each enumeration re-runs GetId over the list.
            return deviceParameters.Where(parameter => GetId(parameter) == parameterId)
                .Select(x => x.ParameterAddress);
        }

        /// <summary>
        /// Gets the parameter addresses from the array parameters.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="apDevice">The device.</param>
        /// <returns>IEnumerable of IParameterAddress.</returns>
        public static IEnumerable<IParameterAddress> GetAllArrayParameterAddresses(this IParameterAddress parameterAddress, IApDevice apDevice)
        {
            // Both Id and instance must match. For example, an address with Id 5 and instance 2
            // yields the addresses of all device parameters carrying Id 5 and instance 2, in the
            // order GetDeviceParameters returns them.
            return apDevice.GetDeviceParameters(parameter =>
                parameter.ParameterAddress.GetId() == parameterAddress.GetId()
                && parameter.ParameterAddress.GetInstanceNumber() == parameterAddress.GetInstanceNumber())
                .Select(x => x.ParameterAddress);
        }

        /// <summary>
        /// Uses the same Id-and-instance filter as the address overload above, but returns the
        /// parameters themselves.
        /// </summary>
        public static IEnumerable<IParameter> GetAllArrayParameters(
            this IParameterAddress parameterAddress, IApDevice apDevice)
        {
            return apDevice.GetDeviceParameters(parameter =>
                    parameter.ParameterAddress.GetId() == parameterAddress.GetId()
                    && parameter.ParameterAddress.GetInstanceNumber() == parameterAddress.GetInstanceNumber());
        }


        /// <summary>
        /// Drops the instance comparison, so parameters with the same Id are returned across all
        /// instances.
        /// </summary>
        public static IEnumerable<IParameter> GetAllInstancesArrayParameters(
            this IParameterAddress parameterAddress, IApDevice apDevice)
        {
            return apDevice.GetDeviceParameters(parameter =>
                    parameter.ParameterAddress.GetId() == parameterAddress.GetId());
        }

        /// <summary>
        /// Splits a concatenated array buffer into consecutive elements, decodes each through
        /// GetParameterValue, and returns them in buffer order. An empty buffer gives an empty
        /// list.
        /// </summary>
        public static IReadOnlyList<object> GetArrayParameterValue(this IDataTypeDefinition dataTypeDefinition, byte[] arrayParameterValueBytes)
        {
            List<object> arrayParameterValue = new List<object>();

            // Element types whose bit count is not a whole number of bytes are unpacked bit by
            // bit. For example, a BitCount of 12 takes this path, while 16 takes the byte path
            // below.
            if (dataTypeDefinition.BitCount % 8 != 0)
            {
                // A BitArray built from bytes lists byte 0 first, with each byte's least
                // significant bit first. For example, 0x0D gives the bits 1,0,1,1,0,0,0,0.
                BitArray arrayParameterValueBits = new BitArray(arrayParameterValueBytes);
                List<bool> bitList = new List<bool>();
                for (int i = 0; i < arrayParameterValueBits.Count; i++)
                {
                    bitList.Add(arrayParameterValueBits[i]);
                    // An element is closed after every BitCount bits. With BitCount 2 and the
                    // single byte 0x0D, the groups are [1,0], [1,1], [0,0] and [0,0], so four
                    // elements are produced.
                    if ((i + 1) % dataTypeDefinition.BitCount == 0)
                    {
                        // The collected bits are packed into bytes by
                        // BitArrayHelper.ConvertToBytes before decoding. Trailing bits that never
                        // reach BitCount form no element and are dropped.
                        BitArray arrayElementBits = new BitArray(bitList.ToArray());
                        arrayParameterValue.Add(
                            dataTypeDefinition.GetParameterValue(BitArrayHelper.ConvertToBytes(arrayElementBits)));
                        bitList.Clear();
                    }
                }
            }
            else
            {
                // Whole-byte elements are cut every ByteCount bytes. For example, with ByteCount
                // 2, a 6-byte buffer yields 3 elements.
                uint byteCount = dataTypeDefinition.ByteCount;
                List<byte> arrayElementBytesPerList = new List<byte>();
                for (int i = 0; i < arrayParameterValueBytes.Length; i++)
                {
                    arrayElementBytesPerList.Add(arrayParameterValueBytes[i]);
                    // Leftover bytes shorter than one element are never decoded. With ByteCount 2,
                    // a 5-byte buffer yields 2 elements and its last byte is dropped.
                    if ((i + 1) % byteCount == 0)
                    {
                        arrayParameterValue.Add(dataTypeDefinition.GetParameterValue(arrayElementBytesPerList.ToArray()));
                        arrayElementBytesPerList.Clear();
                    }
                }
            }

            return arrayParameterValue;
        }

        /// <summary>
        /// Get profile list from a <see cref="IParameterDefinition"/>.
        /// </summary>
        /// <param name="parameterDefinition">The parameter definition.</param>
        /// <returns>The profile list.</returns>
        public static IReadOnlyList<int> GetProfileList(this IParameterDefinition parameterDefinition)
        {
            // Reads the profile list from a ProfileListDefinitionAttribute among the definition's
            // additional attributes.
            var attributes = parameterDefinition.AdditionalPropertyDefinitionAttributes.OfType<ProfileListDefinitionAttribute>();
            if (attributes is null)
            {
                return null;
            }
            // SingleOrDefault gives null when no attribute exists, which makes the method return
            // null. It throws InvalidOperationException when more than one exists.
            var profileListDefintion = attributes.SingleOrDefault();
            return profileListDefintion?.ProfileList;
        }

        /// <summary>
        /// This is not an extension method, so it is called as
        /// ParameterExtensions.GetBitOffset(definition).
        /// </summary>
        public static uint? GetBitOffset(IParameterDefinition parameterDefinition)
        {
            var attributes = parameterDefinition.AdditionalPropertyDefinitionAttributes.OfType<BitOffsetDefinitionAttribute>();
            if (attributes is null)
            {
                return null;
            }
            // If several bit offset attributes exist, the first one wins. With none, null is
            // returned.
            var bitOffsetDefinition = attributes.FirstOrDefault();

            return bitOffsetDefinition?.BitOffset;
        }

        /// <summary>
        /// This method can be used to set the typed value from a byte array.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="valueBytes">The value bytes.</param>
        /// <returns>true if it was set as new value, false otherwise.</returns>
        public static bool SetValue(this IParameter parameter, byte[] valueBytes)
        {
            // Dispatches on the data type definition's Type and returns whatever SetAs reports for
            // the decoded value.
            Type parameterValueType = parameter.DataTypeDefinition.Type;
            if (parameterValueType == typeof(bool))
            {
                // BitConverter reads from index 0 in the platform's byte order. Extra bytes are
                // ignored, and an array that is too short throws. Any nonzero first byte reads as
                // true.
                return parameter.SetAs<bool>(BitConverter.ToBoolean(valueBytes, 0));
            }

            if (parameterValueType == typeof(string))
            {
                // A string-typed parameter is set from the whole decoded text, without trailing 0.
                return parameter.SetAs<string>(Encoding.UTF8.GetString(valueBytes).TrimEnd('\0'));
            }

            if (parameterValueType == typeof(byte))
            {
                // Single-byte types take only the first byte, and an empty array throws
                // IndexOutOfRangeException.
                return parameter.SetAs<byte>(valueBytes[0]);
            }

            if (parameterValueType == typeof(sbyte))
            {
                // The cast reinterprets the bits, so 0xFF becomes -1.
                return parameter.SetAs<sbyte>((sbyte)valueBytes[0]);
            }

            if (parameterValueType == typeof(ushort))
            {
                // On a little-endian platform, the bytes {0x34, 0x12} give 0x1234.
                return parameter.SetAs<ushort>(BitConverter.ToUInt16(valueBytes, 0));
            }

            if (parameterValueType == typeof(short))
            {
                return parameter.SetAs<short>(BitConverter.ToInt16(valueBytes, 0));
            }

            if (parameterValueType == typeof(uint))
            {
                return parameter.SetAs<uint>(BitConverter.ToUInt32(valueBytes, 0));
            }

            if (parameterValueType == typeof(int))
            {
                return parameter.SetAs<int>(BitConverter.ToInt32(valueBytes, 0));
            }

            if (parameterValueType == typeof(ulong))
            {
                return parameter.SetAs<ulong>(BitConverter.ToUInt64(valueBytes, 0));
            }

            if (parameterValueType == typeof(long))
            {
                return parameter.SetAs<long>(BitConverter.ToInt64(valueBytes, 0));
            }

            if (parameterValueType == typeof(float))
            {
                return parameter.SetAs<float>(BitConverter.ToSingle(valueBytes, 0));
            }

            if (parameterValueType == typeof(double))
            {
                return parameter.SetAs<double>(BitConverter.ToDouble(valueBytes, 0));
            }

            // Types not listed above, such as enums and unions, return false without calling
            // SetAs.
            return false;
        }

        /// <summary>
        /// This method can be used to get data bytes for parameter based on valuetype.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Return the byte array of parameter value.</returns>
        public static byte[] GetParameterValueBytes(this IParameter parameter)
        {
            IParameterValueContainer parameterContainer;
            // The data state picks which stored value is encoded: Online reads OnlineItem, Saved
            // reads SavedItem, and any other state reads ProjectItem.
            switch (parameter.DataState)
            {
                case DataState.Online:
                    parameterContainer = parameter.OnlineItem;
                    break;
                case DataState.Saved:
                    parameterContainer = parameter.SavedItem;
                    break;
                default:
                    parameterContainer = parameter.ProjectItem;
                    break;
            }

            if (parameter.ValueType == typeof(bool))
            {
                // Every value is read in the definition's default physical unit, so the bytes
                // carry that unit. A bool encodes to one byte.
                return BitConverter.GetBytes(parameterContainer.GetAs<bool>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(byte))
            {
                var value = parameterContainer.GetAs<byte>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition());
                return new[] { value };
            }

            if (parameter.ValueType == typeof(sbyte))
            {
                var value = parameterContainer.GetAs<sbyte>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition());
                // The cast keeps the bit pattern, so -1 is written as 0xFF.
                return new[] { (byte)value };
            }

            if (parameter.ValueType == typeof(short))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<short>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(ushort))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<ushort>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(int))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<int>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(uint))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<uint>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(long))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<long>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(ulong))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<ulong>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(float))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<float>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            if (parameter.ValueType == typeof(double))
            {
                return BitConverter.GetBytes(parameterContainer.GetAs<double>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition()));
            }

            // The enum check tests the data type definition rather than ValueType. It is reached
            // only when ValueType matched none of the primitive types above. The entry's Index is
            // written through EnumEntry.AddToWriter, and everything it wrote to the stream is
            // returned.
            if (parameter.DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                using (var stream = new MemoryStream())
                using (var writer = new BinaryWriter(stream))
                {
                    var parameterValueEnum = parameterContainer.GetAs<EnumEntry>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition());
                    EnumEntry.AddToWriter(writer, parameterValueEnum.Index, enumDataTypeDefinition);
                    return stream.ToArray();
                }
            }

            if (parameter.ValueType == typeof(string))
            {
                var parameterValueString = parameterContainer.GetAs<string>(parameter.ParameterDefinition.GetDefaultPhysicalUnitDefinition());
                // No terminator or padding is added. GetParameterValue trims trailing zero bytes,
                // so the text survives a round trip.
                return Encoding.UTF8.GetBytes(parameterValueString);
            }

            // Union bytes are taken from the container chosen by the data state above.
            if (parameterContainer is IUnionDefinitionParameterValueContainer unionContainer)
            {
                return unionContainer.ValueBytes;
            }

            // Any value that is not a primitive, enum, string or union container throws
            // ArgumentException.
            throw new ArgumentException($"Type: {parameter.DataTypeDefinition.Type} is not supported yet.");
        }

        /// <summary>
        /// This method can be used to get parameter value according to byte type.
        /// </summary>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="parameterValueBytes">The byte array of feedback.</param>
        /// <returns>Object of paramater value.</returns>
        public static object GetParameterValue(this IDataTypeDefinition dataTypeDefinition, byte[] parameterValueBytes)
        {
            // Mirrors GetParameterValueBytes: each type is checked in order and decoded from index
            // 0 in platform byte order, and a buffer that is too short throws.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                return BitConverter.ToBoolean(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(byte))
            {
                return parameterValueBytes[0];
            }

            if (dataTypeDefinition.Type == typeof(sbyte))
            {
                return (sbyte)parameterValueBytes[0];
            }

            if (dataTypeDefinition.Type == typeof(short))
            {
                return BitConverter.ToInt16(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(ushort))
            {
                return BitConverter.ToUInt16(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(int))
            {
                return BitConverter.ToInt32(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(uint))
            {
                return BitConverter.ToUInt32(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(long))
            {
                return BitConverter.ToInt64(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(ulong))
            {
                return BitConverter.ToUInt64(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(float))
            {
                return BitConverter.ToSingle(parameterValueBytes, 0);
            }

            if (dataTypeDefinition.Type == typeof(double))
            {
                return BitConverter.ToDouble(parameterValueBytes, 0);
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDefinition)
            {
                // The result can be null when parsing fails. ParseEnumEntry then logs a warning
                // instead of throwing.
                return ParseEnumEntry(enumDefinition, parameterValueBytes);
            }

            // The string check comes after the enum check. Trailing zero bytes are removed, but
            // zero bytes in the middle stay.
            if (dataTypeDefinition.Type == typeof(string))
            {
                //remove trailing 0
                return Encoding.UTF8.GetString(parameterValueBytes).TrimEnd('\0');
            }

            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                // A union value is returned as a new array holding only the leading bytes that the
                // union occupies.
                return CopyOfRelevantBytes(dataTypeDefinition, parameterValueBytes);
            }

            throw new ArgumentException($"Type: {dataTypeDefinition.Type} is not supported yet.");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses an enum entry from byte array and a given enum definition.
        /// </summary>
        /// <param name="enumDefinition">The enum definition.</param>
        /// <param name="parameterValueBytes">The parameter value bytes.</param>
        /// <returns>The enum entry.</returns>
        private static EnumEntry ParseEnumEntry(IEnumDataTypeDefinition enumDefinition, byte[] parameterValueBytes)
        {
            // Parsing always starts at offset 0 of the given bytes.
            var enumValue = EnumEntry.ParseEnumEntryFromByteArray(parameterValueBytes, 0, enumDefinition);

            if (enumValue is null)
            {
                // A failed parse only logs a warning, and the caller receives null.
                Logger.Warn($"Unable to parse parameter value for enum parameter {enumDefinition.Name}/{enumDefinition.Id}.");
            }

            return enumValue;
        }

        //Copy only relevant/valid bytes (Union)
        private static byte[] CopyOfRelevantBytes(IDataTypeDefinition dataTypeDefinition, byte[] parameterValueBytes)
        {
            //Copy only relevant/valid bytes (Union)
            uint valueLength = GetValueLengthByDataType(dataTypeDefinition);
            // The output length comes from the data type alone, not from the input length.
            byte[] outBytes = new byte[valueLength];
            // Copies from the start of the input. For example, with a union length of 4 and a
            // 6-byte input, the first 4 bytes are kept. An input shorter than the length throws
            // ArgumentException.
            Array.Copy(parameterValueBytes, 0, outBytes, 0, valueLength);

            return outBytes;
        }

        /// <summary>
        /// Maps a data type to its value length in bytes. Primitives use fixed sizes, enums use
        /// their ByteCount, and unions use their largest content type.
        /// </summary>
        private static uint GetValueLengthByDataType(IDataTypeDefinition dataTypeDefinition)
        {
            if (dataTypeDefinition.Type == typeof(bool))
            {
                return 1;
            }

            if (dataTypeDefinition.Type == typeof(char))
            {
                return 1;
            }

            if (dataTypeDefinition.Type == typeof(byte))
            {
                return 1;
            }

            if (dataTypeDefinition.Type == typeof(sbyte))
            {
                return 1;
            }

            if (dataTypeDefinition.Type == typeof(ushort))
            {
                return 2;
            }

            if (dataTypeDefinition.Type == typeof(short))
            {
                return 2;
            }

            if (dataTypeDefinition.Type == typeof(uint))
            {
                return 4;
            }

            if (dataTypeDefinition.Type == typeof(int))
            {
                return 4;
            }

            if (dataTypeDefinition.Type == typeof(ulong))
            {
                return 8;
            }

            if (dataTypeDefinition.Type == typeof(long))
            {
                return 8;
            }

            if (dataTypeDefinition.Type == typeof(float))
            {
                return 4;
            }

            if (dataTypeDefinition.Type == typeof(double))
            {
                return 8;
            }

            if (dataTypeDefinition is IEnumDataTypeDefinition enumDefinition)
            {
                // Enums take their length from the definition's ByteCount rather than from a fixed
                // table entry.
                return enumDefinition.ByteCount;
            }

            if (dataTypeDefinition is IUnionDataTypeDefinition unionDefinition)
            {
                // Due to alignment we cannot use exactly the byte count of the content type of the union
                return unionDefinition.ContentTypes.Max(x => x.ByteCount);
            }

            if (dataTypeDefinition.Type == typeof(string))
            {
                // Strings count as 1 byte here.
                return 1;
            }

            // Types not listed above throw ArgumentException, naming the type.
            throw new ArgumentException($"Unknown data type: {dataTypeDefinition.Type}");
        }

        #endregion Private Methods

        /// <summary>
        /// This shared logger is used by ParseEnumEntry to report enum values that cannot be
        /// parsed.
        /// </summary>
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(ParameterExtensions));
    }
}
