/*
 * Builds and parses a colon-separated ASCII protocol for MTX objects. The read and write
 * generators turn an MtxObject into a command made of a two-letter prefix, an optional component
 * number, a four-digit hex object index, an eight-digit hex value for writes and an optional
 * checksum. Device replies go through ParseDeviceResponse for index/value replies, ParseErrorCode
 * for prefixed error replies, and IsOk or IsChecksumError for fixed acknowledgements. The same
 * byte-sum checksum is used when sending and when receiving, so a reply parsed with withChecksum
 * must carry the two extra hex digits.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

using Zallevia.MtxClient.Enums;

namespace Zallevia.MtxClient.Mtx
{
    internal class MtxCommunicationRule
    {
        /// <summary>
        /// These are exact reply lengths. Four index digits, a colon and eight value digits make
        /// 13. Adding a colon and two checksum digits makes 16. A two-letter prefix, a colon and
        /// eight digits make 11.
        /// </summary>
        private const int DeviceResponseWithChecksumLength = 16;
        private const int DeviceResponseLength = 13;
        private const int DeviceErrorCodeLength = 11;
        /// <summary>
        /// The patterns are not anchored, so they could match inside longer text. The exact length
        /// test in the parse methods is what rejects extra characters.
        /// </summary>
        private readonly Regex deviceResponseWithChecksumRegex = new Regex(@"(?<KoObject>[0-9a-fA-F]{4}):(?<Value>[0-9a-fA-F]{8}):(?<Checksum>[0-9a-fA-F]{2})", RegexOptions.Compiled);
        private readonly Regex deviceResponseRegex = new Regex(@"(?<KoObject>[0-9a-fA-F]{4}):(?<Value>[0-9a-fA-F]{8})", RegexOptions.Compiled);
        private readonly Regex deviceErrorCodeRegex = new Regex(@"(?<Prefix>O[RWNXI]{1}):(?<Value>[0-9a-fA-F]{8})", RegexOptions.Compiled);

        public string GenerateReadCommand(MtxObject mtxObject, CommunicationTypes communicationType, Boolean withChecksum = false)
        {
            // Debug.Assert is removed from release builds, where a missing KoObject instead makes
            // .Value throw InvalidOperationException.
            Debug.Assert(mtxObject.KoObject.HasValue, "Object index not specified!");

            return GenerateCommand(mtxObject.KoObject.Value, mtxObject.ComponentNumber, null, communicationType, withChecksum);
        }

        public string GenerateWriteCommand(MtxObject mtxObject, Boolean withChecksum = false)
        {
            Debug.Assert(mtxObject.KoObject.HasValue, "Object index not specified!");

            return GenerateCommand(mtxObject.KoObject.Value, mtxObject.ComponentNumber, mtxObject.Value, CommunicationTypes.WriteValue, withChecksum);
        }

        /// <summary>
        /// Returns null when the reply has the wrong length or shape. A checksum mismatch still
        /// yields a response, only with checksumIsOk false, so callers must check it.
        /// </summary>
        public MtxDeviceResponse ParseDeviceResponse(string receiveString, Boolean withChecksum = false)
        {
            Match match;
            Boolean success;
            if (withChecksum)
            {
                match = deviceResponseWithChecksumRegex.Match(receiveString);
                success = receiveString.Length == DeviceResponseWithChecksumLength;
            }
            else
            {
                match = deviceResponseRegex.Match(receiveString);
                success = receiveString.Length == DeviceResponseLength;
            }

            success &= match.Success;
            success &= match.Groups["KoObject"].Success;
            success &= match.Groups["Value"].Success;
            if (withChecksum)
                success &= match.Groups["Checksum"].Success;

            if (success)
            {
                Int32 objectIndex = Int32.Parse(match.Groups["KoObject"].Value, NumberStyles.AllowHexSpecifier);
                // Eight hex digits can reach 0xFFFFFFFF, which is beyond Int32, hence Int64 for
                // the value.
                Int64 objectValue = Int64.Parse(match.Groups["Value"].Value, NumberStyles.AllowHexSpecifier);

                Boolean checksumIsOk = true;
                if (withChecksum)
                {
                    Int64 checksum = Int64.Parse(match.Groups["Checksum"].Value, NumberStyles.AllowHexSpecifier);
                    // Checksum covers everything before the final two hex digits, so the
                    // last 2 characters are cut off; on a 16-character reply that leaves 14
                    // characters, colon included, matching how GenerateCommand sums the text up to
                    // and including its own trailing ":".
                    Int32 calculatedChecksum = CalculateChecksum(receiveString.Remove(receiveString.Length - 2));
                    checksumIsOk = checksum == calculatedChecksum;
                }

                return new MtxDeviceResponse(objectIndex, objectValue, checksumIsOk);
            }
            else
                return null;
        }

        public MtxDeviceErrorCode ParseErrorCode(string receiveString)
        {
            Match match = deviceErrorCodeRegex.Match(receiveString);
            Boolean success = receiveString.Length == DeviceErrorCodeLength;

            success &= match.Success;
            success &= match.Groups["Prefix"].Success;
            success &= match.Groups["Value"].Success;

            if (success)
            {
                // The regex limits the prefix to O followed by one of R, W, N, X or I, so every
                // successful match maps to a defined type rather than Undefined.
                CommunicationTypes communicationType = GetCommunicationTypeByCommandPrefix(match.Groups["Prefix"].Value);
                Int32 errorCode = Int32.Parse(match.Groups["Value"].Value, NumberStyles.AllowHexSpecifier);

                return new MtxDeviceErrorCode(communicationType, errorCode);
            }
            else
                return null;
        }

        /// <summary>
        /// This is an exact, case-sensitive comparison, so trailing whitespace or line endings make
        /// it false, and a null string throws.
        /// </summary>
        public Boolean IsOk(string receiveString)
        {
            return receiveString.Equals("OK!");
        }

        public Boolean IsChecksumError(string receiveString)
        {
            return receiveString.Equals("CHK-ERR!");
        }

        private String GenerateCommand(Int32 index, Int32? componentNumber, Int64? value, CommunicationTypes communicationType, Boolean withChecksum)
        {
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append(GetCommandPrefixByCommunicationType(communicationType));
            // A component number of 0 is treated like none and left out. Others are written in
            // decimal, e.g. component 3 with index 0x1A gives "OR:3:001A".
            if (componentNumber.HasValue && (componentNumber.Value != 0))
            {
                commandBuilder.Append(":");
                commandBuilder.Append(componentNumber.Value);
            }
            commandBuilder.Append(":");
            commandBuilder.Append(index.ToString("X4"));
            // Only writes carry a value, e.g. value 255 becomes "OW:001A:000000FF". A value passed
            // with any read type is ignored.
            if (communicationType == CommunicationTypes.WriteValue)
            {
                Debug.Assert(value.HasValue, "Object value not specified!");

                commandBuilder.Append(":");
                commandBuilder.Append(value.Value.ToString("X8"));
            }
            // The colon is appended before summing, so it is part of the checksum. For "OR:001A:"
            // the bytes sum to 487, and 487 & 0xFF is 231, giving "OR:001A:E7".
            if (withChecksum)
            {
                commandBuilder.Append(":");
                Int32 checksum = CalculateChecksum(commandBuilder.ToString());
                commandBuilder.Append(checksum.ToString("X2"));
            }

            return commandBuilder.ToString();
        }

        /// <summary>
        /// Types without a mapping, such as Undefined, return null.
        /// </summary>
        private String GetCommandPrefixByCommunicationType(CommunicationTypes communicationType)
        {
            switch (communicationType)
            {
                case CommunicationTypes.ReadValue: return "OR";
                case CommunicationTypes.WriteValue: return "OW";
                case CommunicationTypes.ReadMinimum: return "ON";
                case CommunicationTypes.ReadMaximum: return "OX";
                case CommunicationTypes.ReadActualValue: return "OI";
                default: return null;
            }
        }

        /// <summary>
        /// Inverse of GetCommandPrefixByCommunicationType; unknown prefixes map to Undefined.
        /// </summary>
        private CommunicationTypes GetCommunicationTypeByCommandPrefix(String commandPrefix)
        {
            switch (commandPrefix)
            {
                case "OR": return CommunicationTypes.ReadValue;
                case "OW": return CommunicationTypes.WriteValue;
                case "ON": return CommunicationTypes.ReadMinimum;
                case "OX": return CommunicationTypes.ReadMaximum;
                case "OI": return CommunicationTypes.ReadActualValue;
                default: return CommunicationTypes.Undefined;
            }
        }

        /// <summary>
        /// Adds the ASCII byte values and keeps the low 8 bits, so the result is 0 to 255 and fits
        /// the two-digit hex field. Non-ASCII characters are encoded as '?' (63) before summing.
        /// </summary>
        private Int32 CalculateChecksum(String command)
        {
            return Encoding.ASCII.GetBytes(command).Aggregate(0, (current, @byte) => current + @byte) & 0xFF;
        }

    }
}
