/*
 * Checks and decodes the byte responses a controller sends back for login, logout, data-rights,
 * buffer-size, parameter reads and a firmware file transfer. Each operation-specific method first
 * rejects null or empty input, then passes the buffer to ParseEngPHeaderResponse, which checks the
 * header at offsets 0 to 29 against what the caller expects. It then reads the 16-bit method
 * return code at offset 30 and any operation fields after it. The operation methods turn every
 * header error into their own failure code and log the detail through the optional LogHelper.
 * Multi-byte fields go through BitConverter, so they follow the host byte order, and the class
 * keeps no state between calls beyond its constructor settings.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using MethodReturnCode = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.MethodReturnCode;
using ControllerFileType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerFileType;
using ControllerStateType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerStateType;
using ControllerAckType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums.ControllerAckType;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    /// <summary>
    /// Stateless apart from its four read-only settings, so one instance can check any number of
    /// responses in turn; every method returns a CommunicationManagerReturnCode rather than
    /// throwing for protocol mismatches.
    /// </summary>
    internal class MessageResponseParser
    {
        /// <summary>
        /// The logger may be null, since every logging call below uses the null-conditional
        /// operator and is skipped in that case.
        /// </summary>
        internal MessageResponseParser(LogHelper logHelper, int engPHeaderLength, string supportedEngPFormat, string supportedEngPVersion)
        {
            ParserLogHelper = logHelper;
            EngPHeaderLength = engPHeaderLength;
            SupportedEngPFormat = supportedEngPFormat;
            SupportedEngPVersion = supportedEngPVersion;
        }

        /// <summary>
        /// Joined after a slash with SupportedEngPFormat, plus a trailing null character, to form
        /// the exact text expected in the first eight response bytes.
        /// </summary>
        public string SupportedEngPVersion { get; }

        /// <summary>
        /// Comes first in the expected protocol text, before the slash and the version.
        /// </summary>
        public string SupportedEngPFormat { get; }

        /// <summary>
        /// Minimum response length in bytes that ParseEngPHeaderResponse accepts before it reads
        /// any header field.
        /// </summary>
        public int EngPHeaderLength { get; }

        /// <summary>
        /// Used only for debug logging of why a response was rejected; when null, the failure codes
        /// are still returned but no detail is recorded.
        /// </summary>
        public LogHelper ParserLogHelper { get; }

        /// <summary>
        /// Checks the header fields in a fixed order and returns the code of the first mismatch,
        /// without looking at later fields. It has no exception handling of its own, so callers
        /// that wrap it in try/catch turn a read past the buffer into their own failure code.
        /// Success here says nothing about the payload that starts at offset 30.
        /// </summary>
        internal CommunicationManagerReturnCode ParseEngPHeaderResponse(uint systemPacketId, uint payloadLength, CmmtMpMethodAddress methodAddress, byte[] response)
        {
            // A null buffer gets its own code, while an empty array falls through and is reported
            // as too short whenever EngPHeaderLength is positive.
            if (response == null)
            {
                ParserLogHelper?.LogDebugInfo("Response is NULL.", "");
                return CommunicationManagerReturnCode.EngPHeaderParseFailed;
            }

            // The guard depends on the configured length rather than on the 30 bytes the reads
            // below cover.
            if (response.Length < EngPHeaderLength)
            {
                ParserLogHelper?.LogDebugInfo("EngP-Header too short.", "");
                return CommunicationManagerReturnCode.EngPHeaderTooShort;
            }

            // Bytes 0 to 7 are decoded as UTF-8 and must equal the format, a slash, the version
            // and a null character exactly. For example, a 3-character format and a 3-character
            // version give 3 + 1 + 3 + 1 = 8 characters, filling the field; for ASCII text, a
            // combined length other than eight cannot match.
            var receivedProtocolString = Encoding.UTF8.GetString(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(response, 8)));
            if (!receivedProtocolString.Equals(SupportedEngPFormat + "/" + SupportedEngPVersion + "\0"))
            {
                ParserLogHelper?.LogDebugInfo("EngP protocol version not supported.", receivedProtocolString);
                return CommunicationManagerReturnCode.EngPHeaderProtocolVersionNotSupported;
            }

            // Byte 8 is cast straight to the enum, so undefined values pass the cast and only fail
            // the comparison; Enum.GetName then logs null for them.
            var controllerStateType = (ControllerStateType)(byte)System.Linq.Enumerable.First(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 8), 1));
            if (controllerStateType != ControllerStateType.Response)
            {
                ParserLogHelper?.LogDebugInfo("Invalid controller state - response expected.", Enum.GetName(typeof(ControllerStateType), controllerStateType));
                return CommunicationManagerReturnCode.EngPHeaderWrongCommunicationState;
            }

            // Byte 9 holds the acknowledge state; any value other than NoError rejects the
            // response, even when the later fields would match.
            var ackStateType = (ControllerAckType)(byte)System.Linq.Enumerable.First(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 9), 1));
            if (ackStateType != ControllerAckType.NoError)
            {
                ParserLogHelper?.LogDebugInfo("Invalid ACK code.", Enum.GetName(typeof(ControllerAckType), ackStateType));
                return CommunicationManagerReturnCode.EngPHeaderAcknowledgeIncorrect;
            }

            // Bytes 10 to 13 must echo the packet id the caller sent, which ties this response to
            // its request.
            var packetId = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 10), 4)), 0);
            if (packetId != systemPacketId)
            {
                ParserLogHelper?.LogDebugInfo("Incorrect packet id.", $"Expected {systemPacketId}, received {packetId}.");
                return CommunicationManagerReturnCode.EngPHeaderIncorrectPackageId;
            }

            // Bytes 14 to 17 hold the payload length, that is, the bytes after offset 29; callers
            // pass either a fixed expected size or a value derived from the response.
            var responsePayloadLength = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 14), 4)), 0);
            if (responsePayloadLength != payloadLength)
            {
                ParserLogHelper?.LogDebugInfo("Incorrect payload length.", $"Expected {payloadLength}, received {responsePayloadLength}.");
                return CommunicationManagerReturnCode.EngPHeaderIncorrectPayloadLength;
            }

            // The echoed method address occupies offsets 18 to 25: a 2-byte AxisId at 18, a 4-byte
            // MethodId at 20 and a 2-byte InstanceNr at 24; it is compared through
            // CmmtMpMethodAddress.Equals.
            var receivedMethodAddress = new CmmtMpMethodAddress
            {
                AxisId = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 18), 2)), 0),
                MethodId = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 20), 4)), 0),
                InstanceNr = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 24), 2)), 0)
            };

            if (!methodAddress.Equals(receivedMethodAddress))
            {
                ParserLogHelper?.LogDebugInfo("Incorrect method address.", $"Expected {methodAddress}, received {receivedMethodAddress}");
                return CommunicationManagerReturnCode.EngPHeaderIncorrectMethodAddress;
            }

            // Bytes 26 to 29 must hold exactly 1, so both zero and multi-block responses are
            // rejected.
            var blockCount = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 26), 4)), 0);
            if (blockCount != 1)
            {
                ParserLogHelper?.LogDebugInfo("Incorrect block count.", $"Expected 1, received {blockCount}");
                return CommunicationManagerReturnCode.EngPHeaderIncorrectBlockCount;
            }

            // The payload, which starts at offset 30, is left to the calling method.
            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Can parse login response.
        /// </summary>
        [SuppressMessage("Style", "IDE0018:Inline-Deklaration vereinfachen", Justification = "<Pending>")]
        internal CommunicationManagerReturnCode ParseLoginResponse(uint systemPacketId, CmmtMpMethodAddress loginMethodAddress, byte[] response, out ControllerUserRoleType userRole, out uint sessionTtl)
        {
            // Set before any check so that early returns leave Undefined and 0. A throw partway
            // through the switch can still leave userRole set while the method returns
            // LoginFailed, so read the outputs only on Success.
            userRole = ControllerUserRoleType.Undefined;
            sessionTtl = 0;

            // Every failure path in this method, including the header errors, ends as LoginFailed;
            // the specific reason goes only to the log.
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Login failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.LoginFailed;
            }

            try
            {
                // Taken from the response's own bytes 14 to 17 before the header is checked; fewer
                // than 18 bytes makes BitConverter throw, which the catch below turns into
                // LoginFailed. Since this value is passed back as the expected length, the
                // header's length comparison always matches, and the switch below is what actually
                // checks the length.
                var payloadLength = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 14), 4)), 0);

                var pktInfo = ParseEngPHeaderResponse(systemPacketId, payloadLength, loginMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.LoginFailed;
                }

                // Offsets 30 and 31 hold the method's own result, the first two payload bytes;
                // anything but MrcOk means the controller refused the login.
                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.LoginFailed;
                }

                // The payload length selects the layout, always counting the 2-byte return code. 6
                // = 2 + 4 gives only a session TTL at 32, leaving userRole Undefined. 8 = 2 + 2 +
                // 4 gives a 2-byte role at 32 and the TTL at 34. 10 = 2 + 4 + 4 gives a 4-byte
                // role field at 32 and the TTL at 36.
                switch (payloadLength)
                {
                    case 6:
                        sessionTtl = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 4)), 0);
                        break;
                    case 8:
                        userRole = (ControllerUserRoleType)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0);
                        sessionTtl = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 4)), 0);
                        break;
                    case 10:
                        // Four bytes are taken at offset 32, but ToUInt16 decodes only the first
                        // two of them, at 32 and 33; the TTL then starts after the full 4-byte
                        // field.
                        userRole = (ControllerUserRoleType)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 4)), 0);
                        sessionTtl = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 36), 4)), 0);
                        break;
                    // Any other length, including one that passed the header check, is rejected,
                    // and the outputs keep their initial values.
                    default:
                        ParserLogHelper?.LogDebugInfo("Invalid payload length.", payloadLength.ToString());
                        return CommunicationManagerReturnCode.LoginFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                // Catches read failures such as BitConverter's ArgumentException on a truncated
                // buffer, logs them, and falls through to the LoginFailed return below.
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.LoginFailed;
        }

        /// <summary>
        /// A logout reply must carry a payload of exactly 2 bytes, the method return code and
        /// nothing else. Unlike the login parser, no try/catch surrounds the header parsing or the
        /// return-code read here.
        /// </summary>
        internal CommunicationManagerReturnCode ParseLogoutResponse(uint systemPacketId, CmmtMpMethodAddress logoutMethodAddress, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Logout failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.LogoutFailed;
            }

            // A fixed expected length of 2 means a reply with extra payload bytes fails with
            // EngPHeaderIncorrectPayloadLength, which is logged and reported as LogoutFailed.
            var pktInfo = ParseEngPHeaderResponse(systemPacketId, 2, logoutMethodAddress, response);
            if (pktInfo != CommunicationManagerReturnCode.Success)
            {
                ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                return CommunicationManagerReturnCode.LogoutFailed;
            }

            // Offsets 30 and 31 hold the controller's result for the logout; the header parse has
            // already confirmed that these two bytes are the whole payload.
            var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
            if (methodReturnCode != MethodReturnCode.MrcOk)
            {
                ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                return CommunicationManagerReturnCode.LogoutFailed;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// Same layout as the logout reply (a 2-byte payload holding only the return code), but
        /// every failure, including null or empty input, is reported as NotConnected.
        /// </summary>
        internal CommunicationManagerReturnCode ParseRequestExclusiveDataRightAccessResponse(uint systemPacketId, CmmtMpMethodAddress requestExclusiveDataRightsMethodAddress, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Request Exclusive Data Right Access failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.NotConnected;
            }

            // The expected payload length of 2 leaves no room for extra fields in this reply.
            var pktInfo = ParseEngPHeaderResponse(systemPacketId, 2, requestExclusiveDataRightsMethodAddress, response);
            if (pktInfo != CommunicationManagerReturnCode.Success)
            {
                ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                return CommunicationManagerReturnCode.NotConnected;
            }

            var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
            if (methodReturnCode != MethodReturnCode.MrcOk)
            {
                ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                return CommunicationManagerReturnCode.NotConnected;
            }

            return CommunicationManagerReturnCode.Success;
        }

        /// <summary>
        /// On success bufferSize holds the 32-bit value at offsets 32 to 35; on any failure it
        /// stays 0.
        /// </summary>
        internal CommunicationManagerReturnCode ParseGetBufferSizeResponse(uint systemPacketId, CmmtMpMethodAddress getBufferSizeMethodAddress, byte[] response, out uint bufferSize)
        {
            bufferSize = 0;

            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Get buffer size failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.GetBufferSizeFailed;
            }

            try
            {
                // As in the login parser, the length comes from the response itself, so the header
                // check accepts any value and the switch below enforces the only allowed size.
                var payloadLength = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 14), 4)), 0);

                var pktInfo = ParseEngPHeaderResponse(systemPacketId, payloadLength, getBufferSizeMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                // Only 6 = 2 return-code bytes + 4 size bytes is accepted; any other payload
                // length fails.
                switch (payloadLength)
                {
                    case 6:
                        bufferSize = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 4)), 0);
                        break;
                    default:
                        ParserLogHelper?.LogDebugInfo("Invalid payload length.", payloadLength.ToString());
                        return CommunicationManagerReturnCode.GetBufferSizeFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                // A buffer too short for one of the fixed-offset reads ends up here and returns
                // GetBufferSizeFailed.
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.GetBufferSizeFailed;
        }

        /// <summary>
        /// The caller supplies the value width in bytes, which fixes the whole expected payload
        /// size. On success parameterValueArray holds exactly valueByteSize bytes copied from
        /// offset 46; on failure it is null.
        /// </summary>
        internal CommunicationManagerReturnCode ParseReadValueResponse(uint systemPacketId, CmmtMpMethodAddress readValueMethodAddress, CmmtMpParameterAddress readValueParameterAddress, byte[] response, uint valueByteSize, out byte[] parameterValueArray)
        {
            parameterValueArray = null;

            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Read value failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.ReadValueFailed;
            }

            try
            {
                // The 16 fixed payload bytes are a 2-byte return code, a 10-byte parameter address
                // (2 + 4 + 2 + 2) and a 4-byte size field. For example, a 4-byte value gives a
                // payload of 20 and value bytes at 46 to 49.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, (16 + valueByteSize), readValueMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                // The echoed parameter address lies at offsets 32 to 41 (AxisId 2 bytes, DataId 4,
                // InstanceNr 2, ArrayIndex 2) and must equal the requested address through
                // CmmtMpParameterAddress.Equals.
                var receivedParameterAddress = new CmmtMpParameterAddress
                {
                    AxisId = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0),
                    DataId = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 4)), 0),
                    InstanceNr = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 38), 2)), 0),
                    ArrayIndex = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 40), 2)), 0)
                };

                if (!receivedParameterAddress.Equals(readValueParameterAddress))
                {
                    ParserLogHelper?.LogDebugInfo("Mismatch of request and response parameter addresses.", $"Expected {readValueParameterAddress} but received {receivedParameterAddress}.");
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                // Offsets 42 to 45 repeat the value width and must equal valueByteSize; the log
                // text reports only the expected size.
                var responseParameterValueByteSize = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 42), 4)), 0);
                if (!responseParameterValueByteSize.Equals(valueByteSize))
                {
                    ParserLogHelper?.LogDebugInfo("Wrong resulting data type.", valueByteSize.ToString());
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                // Take stops at the end of the buffer, so a truncated response yields fewer bytes
                // instead of throwing; the length check below catches that case.
                parameterValueArray = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 46), (int)valueByteSize));

                // A mismatch here returns ReadValueFailed while parameterValueArray still holds
                // the short copy, so callers should use it only on Success.
                if (parameterValueArray.Length != valueByteSize)
                {
                    ParserLogHelper?.LogDebugInfo("Incorrect parameter value array length.", $"Expected {valueByteSize} but was {parameterValueArray.Length}.");
                    return CommunicationManagerReturnCode.ReadValueFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.ReadValueFailed;
        }

        /// <summary>
        /// Parses an array read in which valueByteSize is the total data size, and the echoed
        /// element count must equal maxCount. The data is every byte from offset 48 to the end of
        /// the buffer. The null-input log text is the one used for write start.
        /// </summary>
        internal CommunicationManagerReturnCode ParseReadValueArrayResponse(uint systemPacketId, CmmtMpMethodAddress readValueArrayMethodAddress, CmmtMpParameterAddress readValueArrayParameterAddress, byte[] response, uint valueByteSize, ushort maxCount, out byte[] parameterValueArray)
        {
            parameterValueArray = null;

            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Write start failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.ReadValueArrayFailed;
            }

            try
            {
                // The 18 fixed payload bytes are the 2-byte return code, the 10-byte parameter
                // address, a 2-byte count and a 4-byte size. For example, a valueByteSize of 8
                // gives a payload of 26 and a 56-byte response with data at 48 to 55.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, (18 + valueByteSize), readValueArrayMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                var receivedParameterAddress = new CmmtMpParameterAddress
                {
                    AxisId = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0),
                    DataId = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 4)), 0),
                    InstanceNr = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 38), 2)), 0),
                    ArrayIndex = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 40), 2)), 0)
                };

                if (!receivedParameterAddress.Equals(readValueArrayParameterAddress))
                {
                    ParserLogHelper?.LogDebugInfo("Mismatch of request and response parameter addresses.", $"Expected {readValueArrayParameterAddress} but received {receivedParameterAddress}.");
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                // Offsets 42 and 43 hold the element count reported by the controller, which must
                // match the requested maxCount exactly.
                var responseParameterMaxCount = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 42), 2)), 0);
                if (responseParameterMaxCount != maxCount)
                {
                    ParserLogHelper?.LogDebugInfo("Array size mismatch.", $"Expected {maxCount} but received {responseParameterMaxCount}.");
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                // Offsets 44 to 47 give the data size in bytes. It is compared with the bytes
                // actually present, not with valueByteSize, which the header's payload-length
                // check has already covered.
                var responseParameterValueByteSize = BitConverter.ToUInt32(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 44), 4)), 0);

                // Copies everything after offset 47, so any trailing bytes count toward the length
                // compared below; the array stays assigned even when that comparison fails.
                parameterValueArray = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 48), response.Length - 48));

                if (responseParameterValueByteSize != parameterValueArray.Length)
                {
                    ParserLogHelper?.LogDebugInfo("Array size mismatch.", $"Expected {responseParameterValueByteSize} but received {parameterValueArray.Length}.");
                    return CommunicationManagerReturnCode.ReadValueArrayFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.ReadValueArrayFailed;
        }

        /// <summary>
        /// Checks the reply that opens a file transfer: a 6-byte payload with the return code, a
        /// file type that must be Firmware, and the echoed slot number.
        /// </summary>
        internal CommunicationManagerReturnCode ParseWriteStartResponse(uint systemPacketId, CmmtMpMethodAddress writeStartMethodAddress, ushort fileSlot, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Write start failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.WriteStartFailed;
            }

            try
            {
                // 6 = 2 return-code bytes + 2 file-type bytes + 2 slot bytes.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, 6, writeStartMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }

                // Offsets 32 and 33 hold the file type; any type but Firmware fails, so this
                // parser only accepts firmware transfers.
                var fileType = (ControllerFileType)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0);
                if (fileType != ControllerFileType.Firmware)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file type.", Enum.GetName(typeof(ControllerFileType), fileType));
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }

                // Offsets 34 and 35 must echo the slot the caller targeted, so a reply for another
                // slot is not mistaken for this one.
                var responseFileSlot = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 2)), 0);
                if (responseFileSlot != fileSlot)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file slot.", $"Expected {fileSlot}, received {responseFileSlot}.");
                    return CommunicationManagerReturnCode.WriteStartFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.WriteStartFailed;
        }

        /// <summary>
        /// Uses the same 6-byte layout and the same checks as the write-start reply, differing only
        /// in the failure code and log text.
        /// </summary>
        internal CommunicationManagerReturnCode ParseWriteDataResponse(uint systemPacketId, CmmtMpMethodAddress writeDataMethodAddress, ushort fileSlot, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Write data failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.WriteDataFailed;
            }

            try
            {
                // The data chunk itself is not echoed; only the return code, file type and slot
                // confirm the write.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, 6, writeDataMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.WriteDataFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.WriteDataFailed;
                }

                var fileType = (ControllerFileType)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0);
                if (fileType != ControllerFileType.Firmware)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file type.", Enum.GetName(typeof(ControllerFileType), fileType));
                    return CommunicationManagerReturnCode.WriteDataFailed;
                }

                var responseFileSlot = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 2)), 0);
                if (responseFileSlot != fileSlot)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file slot.", $"Expected {fileSlot}, received {responseFileSlot}.");
                    return CommunicationManagerReturnCode.WriteDataFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.WriteDataFailed;
        }

        /// <summary>
        /// Checks the reply that closes the transfer, with the same 6-byte layout and checks as the
        /// write-start and write-data replies.
        /// </summary>
        internal CommunicationManagerReturnCode ParseWriteEndResponse(uint systemPacketId, CmmtMpMethodAddress writeEndMethodAddress, ushort fileSlot, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Write end failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.WriteEndFailed;
            }

            try
            {
                // The fixed length 6 rejects replies that carry extra payload bytes.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, 6, writeEndMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }

                var fileType = (ControllerFileType)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0);
                if (fileType != ControllerFileType.Firmware)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file type.", Enum.GetName(typeof(ControllerFileType), fileType));
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }

                var responseFileSlot = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 34), 2)), 0);
                if (responseFileSlot != fileSlot)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file slot.", $"Expected {fileSlot}, received {responseFileSlot}.");
                    return CommunicationManagerReturnCode.WriteEndFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.WriteEndFailed;
        }

        /// <summary>
        /// The firmware-update reply has a 4-byte payload: the return code at 30 and the echoed
        /// slot at 32, with no file-type field.
        /// </summary>
        internal CommunicationManagerReturnCode ParseExecuteFirmwareUpdateResponse(uint systemPacketId, CmmtMpMethodAddress executeFirmwareUpdateMethodAddress, ushort fileSlot, byte[] response)
        {
            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Execute firmware update failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            try
            {
                // 4 = 2 return-code bytes + 2 slot bytes, so the slot check below reads the last
                // two payload bytes.
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, 4, executeFirmwareUpdateMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                if (methodReturnCode != MethodReturnCode.MrcOk)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                // The slot in offsets 32 and 33 must match the one the caller asked to apply.
                var responseFileSlot = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 2)), 0);
                if (responseFileSlot != fileSlot)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file slot.", $"Expected {fileSlot}, received {responseFileSlot}.");
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
        }

        /// <summary>
        /// The version text fills the rest of the response after offset 35. Success is also
        /// returned when the controller reports the slot as empty or not readable, so an empty
        /// version string can come with Success.
        /// </summary>
        internal CommunicationManagerReturnCode ParseGetFirmwarePackageVersionResponse(uint systemPacketId, CmmtMpMethodAddress getFirmwarePackageVersionMethodAddress, ushort fileSlot, byte[] response, out string firmwarePackageVersion)
        {
            firmwarePackageVersion = string.Empty;

            if (response == null || response.Length == 0)
            {
                ParserLogHelper?.LogDebugInfo("Execute firmware update failed.", "Response is NULL or empty.");
                return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
            }

            try
            {
                // Counting every byte after the 30-byte header as payload makes the header check
                // confirm that the reported length matches the bytes received. For example, a
                // 44-byte response must report 14.
                var responsePayloadLength = response.Length - 30;
                var pktInfo = ParseEngPHeaderResponse(systemPacketId, (uint)responsePayloadLength, getFirmwarePackageVersionMethodAddress, response);
                if (pktInfo != CommunicationManagerReturnCode.Success)
                {
                    ParserLogHelper?.LogDebugInfo("Error parsing EngP header.", Enum.GetName(typeof(CommunicationManagerReturnCode), pktInfo));
                    return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
                }

                var methodReturnCode = (MethodReturnCode)BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 30), 2)), 0);
                // Besides MrcOk, MrcSlotEmpty and MrcNotReadable are accepted as valid replies,
                // and parsing continues with the slot and version fields.
                if (methodReturnCode != MethodReturnCode.MrcOk && methodReturnCode != MethodReturnCode.MrcSlotEmpty && methodReturnCode != MethodReturnCode.MrcNotReadable)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong method return code.", Enum.GetName(typeof(MethodReturnCode), methodReturnCode));
                    return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
                }

                // Four bytes are taken from offset 32, but ToUInt16 decodes only offsets 32 and
                // 33; the version text then starts at 36.
                var responseFileSlot = BitConverter.ToUInt16(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 32), 4)), 0);
                if (responseFileSlot != fileSlot)
                {
                    ParserLogHelper?.LogDebugInfo("Wrong file slot.", $"Expected {fileSlot}, received {responseFileSlot}.");
                    return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
                }

                // Trim('\0') removes null padding from both ends. In the 44-byte example, bytes 36
                // to 43 are decoded, so a shorter version padded with nulls comes back without
                // them.
                firmwarePackageVersion = Encoding.UTF8.GetString(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Skip(response, 36), response.Length - 36))).Trim('\0');
                return CommunicationManagerReturnCode.Success;
            }
            catch (Exception e)
            {
                ParserLogHelper?.LogDebugInfo("Exception caught.", e?.ToString());
            }

            return CommunicationManagerReturnCode.GetFirmwarePackageVersionFailed;
        }
    }
}
