/*
 * Builds the ASCII command strings for reading and writing device objects and decodes the device's
 * replies to them. A read is "?" plus the index as four hex digits and the subindex as two. A
 * write starts with "=", then adds ":" and the value, whose width follows the object's data type.
 * With a checksum, ":" and two hex digits are appended, computed over everything before them. A
 * reply must have the fixed length for its data type (string types are exempt) and match that
 * type's pattern; it then becomes a CanDeviceResponse, or null when it does not fit.
 */
using Zallevia.MtxClient.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.MtxClient.Can
{
    internal class CanCommunicationRule
    {
        /// <summary>
        /// Each reply pattern is "=", a four-digit hex index, a two-digit hex subindex, ":" and the
        /// value; the WithChecksum variants add ":" and two hex digits. The patterns are not
        /// anchored, so for fixed-width types the length check in ParseDeviceResponse is what
        /// rejects extra text.
        /// </summary>
        private readonly Regex deviceResponse8BitRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{2})", RegexOptions.Compiled);
        private readonly Regex deviceResponse8BitWithChecksumRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{2}):(?<Checksum>[0-9a-fA-F]{2})", RegexOptions.Compiled);
        private readonly Regex deviceResponse16BitRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{4})", RegexOptions.Compiled);
        private readonly Regex deviceResponse16BitWithChecksumRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{4}):(?<Checksum>[0-9a-fA-F]{2})", RegexOptions.Compiled);
        private readonly Regex deviceResponse32BitRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{8})", RegexOptions.Compiled);
        private readonly Regex deviceResponse32BitWithChecksumRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-fA-F]{8}):(?<Checksum>[0-9a-fA-F]{2})", RegexOptions.Compiled);
        /// <summary>
        /// String values are 1 to 20 letters, digits, '/' or '-'. Because ':' is not among them,
        /// the value stops before a trailing checksum.
        /// </summary>
        private readonly Regex deviceResponseStringTypeRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-zA-Z/-]{1,20})", RegexOptions.Compiled);
        private readonly Regex deviceResponseStringTypeWithChecksumRegex = new Regex("=(?<KoObject>[0-9a-fA-F]{4})(?<SubIndex>[0-9a-fA-F]{2}):(?<Value>[0-9a-zA-Z/-]{1,20}):(?<Checksum>[0-9a-fA-F]{2})", RegexOptions.Compiled);

        /// <summary>
        /// Each length counts "=", 4 index digits, 2 subindex digits, ":" and the value digits, so
        /// 8-bit is 1+4+2+1+2 = 10. A checksum adds ":" and 2 digits, giving 13.
        /// </summary>
        private const int DeviceResponse8BitLength = 10;
        private const int DeviceResponse8BitWithChecksumLength = 13;

        private const int DeviceResponse16BitLength = 12;
        private const int DeviceResponse16BitWithChecksumLength = 15;

        private const int DeviceResponse32BitLength = 16;
        private const int DeviceResponse32BitWithChecksumLength = 19;

        public string GenerateReadCommand(CanObject canObject, bool withChecksum = false)
        {
            // The asserts only run in debug builds. Otherwise a null Index or SubIndex throws
            // InvalidOperationException at the casts below.
            Debug.Assert(canObject.Index.HasValue, "Object index not specified!");
            Debug.Assert(canObject.SubIndex.HasValue, "Object subindex not specified!");

            StringBuilder commandString = new StringBuilder();
            commandString.Append("?");
            commandString.Append(((int) canObject.Index).ToString("X4"));
            commandString.Append(((int) canObject.SubIndex).ToString("X2"));

            if (withChecksum)
            {
                commandString.Append(":");
                // The checksum covers the colon too. For index 0x1234 and subindex 1, "?123401:"
                // sums to 420, and 420 & 0xFF = 0xA4, giving "?123401:A4".
                int checksum = CalculateChecksum(commandString.ToString());
                commandString.Append(checksum.ToString("X2"));
            }

            return commandString.ToString();
        }

        public string GenerateWriteCommand(CanObject canObject, bool withChecksum = false)
        {
            Debug.Assert(canObject.Index.HasValue, "Object index not specified!");
            Debug.Assert(canObject.SubIndex.HasValue, "Object subindex not specified!");

            StringBuilder commandString = new StringBuilder();
            commandString.Append("=");
            commandString.Append(((int)canObject.Index).ToString("X4"));
            commandString.Append(((int)canObject.SubIndex).ToString("X2"));
            commandString.Append(":");
            // Only the numeric Value is written; StringValue plays no part in a write command.
            commandString.Append(GenerateValueStringByDataType(canObject.Value, canObject.DataType));

            if (withChecksum)
            {
                commandString.Append(":");
                int checksum = CalculateChecksum(commandString.ToString());
                commandString.Append(checksum.ToString("X2"));
            }

            return commandString.ToString();
        }

        public CanDeviceResponse ParseDeviceResponse(string receiveString, DataTypes expectedDataType,  bool withChecksum = false)
        {
            // String replies have no fixed length, so only the pattern checks them.
            bool valid = receiveString.Length == GetDeviceResponseLengthByDataType(expectedDataType, withChecksum) 
                || expectedDataType == DataTypes.StringType;

            Regex deviceResponseRegex = GetDeviceResponseRegexByDataType(expectedDataType, withChecksum);
            Match deviceResponseMatch = deviceResponseRegex.Match(receiveString);

            valid &= deviceResponseMatch.Success;
            valid &= deviceResponseMatch.Groups["KoObject"].Success;
            valid &= deviceResponseMatch.Groups["SubIndex"].Success;
            valid &= deviceResponseMatch.Groups["Value"].Success;
            if (withChecksum)
            {
                valid &= deviceResponseMatch.Groups["Checksum"].Success;
            }
            
            if (valid)
            {
                int deviceResponseKoObjectIndex = int.Parse(deviceResponseMatch.Groups["KoObject"].Value, NumberStyles.AllowHexSpecifier);
                int deviceResponseKoObjectSubIndex = int.Parse(deviceResponseMatch.Groups["SubIndex"].Value, NumberStyles.AllowHexSpecifier);
                long deviceResponseValue = 0;
                string deviceResponseValueAsString = deviceResponseMatch.Groups["Value"].Value;

                // For string types the numeric value stays 0 and the text is carried only as
                // StringValue.
                if(expectedDataType != DataTypes.StringType)
                {
                    // The hex is read as unsigned with no sign extension. An Int8 reply "FF" gives
                    // 255, and a 32-bit "FFFFFFFF" gives 4294967295, not -1.
                    deviceResponseValue = long.Parse(deviceResponseMatch.Groups["Value"].Value, NumberStyles.AllowHexSpecifier);
                }

                bool checkSumValid = true;
                if (withChecksum)
                {
                    int deviceResponseChecksum = int.Parse(deviceResponseMatch.Groups["Checksum"].Value, NumberStyles.AllowHexSpecifier);
                    // Drops only the trailing "CC" and keeps the colon before it. For example,
                    // "=123401:5F:xx" is checksummed over "=123401:5F:", which is the same
                    // order used when sending.
                    int calculatedChecksum = CalculateChecksum(receiveString.Remove(receiveString.Length - 2));

                    checkSumValid = deviceResponseChecksum == calculatedChecksum;
                }

                // A checksum mismatch still returns a response, flagged through its last argument;
                // only a reply that fails the length or pattern check gives null.
                return new CanDeviceResponse(deviceResponseKoObjectIndex, deviceResponseKoObjectSubIndex, deviceResponseValue, deviceResponseValueAsString, checkSumValid);
            }

            return null;
        }

        /// <summary>
        /// Every type other than 8 or 16 bit, including Undefined, is written as eight hex digits.
        /// 8 and 16 bit values are masked to their width; for the eight-digit types a negative value
        /// gives its 16-digit two's-complement hex, because ToString("X") on a long does not truncate.
        /// </summary>
        private string GenerateValueStringByDataType(long value, DataTypes dataType)
        {
            switch (dataType)
            {
                case DataTypes.Int8:
                case DataTypes.UInt8:
                    return (value & 0xFF).ToString("X2");
                case DataTypes.Int16:
                case DataTypes.UInt16:
                    return (value & 0xFFFF).ToString("X4");
                default:
                    return value.ToString("X8");
            }
        }

        private int GetDeviceResponseLengthByDataType(DataTypes dataType, bool withChecksum)
        {
            switch (dataType)
            {
                case DataTypes.Int8:
                case DataTypes.UInt8:
                    return withChecksum ? DeviceResponse8BitWithChecksumLength : DeviceResponse8BitLength;
                case DataTypes.Int16:
                case DataTypes.UInt16:
                    return withChecksum ? DeviceResponse16BitWithChecksumLength : DeviceResponse16BitLength;
                // The default branch also covers Int32, UInt32, StringType and every other type.
                // For StringType, ParseDeviceResponse ignores the result.
                default:
                    return withChecksum ? DeviceResponse32BitWithChecksumLength : DeviceResponse32BitLength;
            }
        }

        private Regex GetDeviceResponseRegexByDataType(DataTypes dataType, bool withChecksum)
        {
            switch (dataType)
            {
                case DataTypes.Int8:
                case DataTypes.UInt8:
                    return withChecksum ? deviceResponse8BitWithChecksumRegex : deviceResponse8BitRegex;
                case DataTypes.Int16:
                case DataTypes.UInt16:
                    return withChecksum ? deviceResponse16BitWithChecksumRegex : deviceResponse16BitRegex;
                case DataTypes.Int32:
                case DataTypes.UInt32:
                    return withChecksum ? deviceResponse32BitWithChecksumRegex : deviceResponse32BitRegex;
                // Every type not listed above is matched with the string pattern, not only
                // StringType.
                default :
                    return withChecksum ? deviceResponseStringTypeWithChecksumRegex : deviceResponseStringTypeRegex;
            }
        }

        private int CalculateChecksum(string command)
        {
            // Sums the ASCII bytes and keeps the low eight bits, so the result is 0 to 255 and
            // always prints as two hex digits. Encoding.ASCII turns non-ASCII characters into '?'
            // before they are summed.
            return Encoding.ASCII.GetBytes(command).Aggregate(0, (current, @byte) => current + @byte) & 0xFF;
        }
    }
}
