using System;
using System.Collections;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    // The IO-Link encoding of parameter values (ISDU data is sent most significant byte first) and the addresses they are
    // read and written under, as the parameter reader and writer, the online logic, the diagnosis and the device
    // connection use them.
    internal static class CommunicationExtensions
    {
        /// <summary>The ISDU index of an IO-Link address (its "Id" segment).</summary>
        public static ushort GetIndex(this IAddress address)
        {
            return address.GetSegmentAs<ushort>("Id");
        }

        /// <summary>The ISDU sub-index of an IO-Link address (its "SubId" segment; 0, the whole variable, when it has none).</summary>
        public static ushort GetSubIndex(this IAddress address)
        {
            return address.GetSegmentAs<ushort>("SubId");
        }

        /// <summary>
        /// The address a parameter is transferred under as a whole: its record for a record member, its array for an
        /// array element, else its own address.
        /// </summary>
        public static IAddress GetGroupingAddress(this IParameter parameter)
        {
            return (IAddress)parameter.ParameterDefinition?.GetParameterRecordAddress()
                   ?? (IAddress)parameter.ParameterArrayAddress
                   ?? parameter.ParameterAddress;
        }

        /// <summary>Whether the parameter is a member of a record variable.</summary>
        public static bool IsRecordType(this IParameter parameter)
        {
            return parameter.ParameterDefinition?.GetParameterRecordAddress() != null;
        }

        /// <summary>The project value of the parameter as it is sent to the device.</summary>
        public static byte[] GetCommunicationBytes(this IParameter parameter)
        {
            return parameter.ProjectItem.GetCommunicationBytes();
        }

        /// <summary>The value as it is sent to the device: numbers most significant byte first, texts and octets as they are.</summary>
        public static byte[] GetCommunicationBytes(this IParameterValueBase value)
        {
            return value.GetAs<byte[]>().ReverseIfNeeded(value.DataTypeDefinition?.Type);
        }

        /// <summary>
        /// The bits of the parameter's project value, least significant first, in an array of the record's bit length (so
        /// that every bit of the member's width can be taken from it).
        /// </summary>
        public static BitArray GetParameterValueBits(this IParameter parameter, int recordBitLength)
        {
            var bytes = parameter.GetCommunicationBytes() ?? new byte[0];
            var valueBits = new BitArray(bytes.Reverse().ToArray());
            var bits = new BitArray(Math.Max(recordBitLength, valueBits.Length));
            for (var i = 0; i < valueBits.Length; i++)
            {
                bits[i] = valueBits[i];
            }

            return bits;
        }

        /// <summary>
        /// Turns the bytes of a number between the device's order (most significant first) and this machine's; the
        /// bytes of texts, octet strings and booleans stay in their order.
        /// </summary>
        public static byte[] ReverseIfNeeded(this byte[] data, Type type)
        {
            if (data == null || type == null || !BitConverter.IsLittleEndian || !IsNumber(type))
            {
                return data;
            }

            return data.Reverse().ToArray();
        }

        private static bool IsNumber(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                type = Enum.GetUnderlyingType(type);
            }

            return type == typeof(sbyte) || type == typeof(byte) || type == typeof(short) || type == typeof(ushort)
                   || type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong)
                   || type == typeof(float) || type == typeof(double) || type == typeof(decimal);
        }
    }
}
