using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    /// <summary>
    /// Provider class to create firmware update protocol requests.
    /// </summary>
    internal class MessageRequestProvider
    {
        /// <summary>
        /// The format and version strings form the text prefix of every request. The pair is
        /// separated by '/' and ends with a NUL byte.
        /// </summary>
        internal MessageRequestProvider(LogHelper logHelper, string supportedEngPFormat, string supportedEngPVersion)
        {
            ProviderLogHelper = logHelper;
            SupportedEngPFormat = supportedEngPFormat;
            SupportedEngPVersion = supportedEngPVersion;
        }

        public string SupportedEngPVersion { get; set; }
        public string SupportedEngPFormat { get; set; }

        public LogHelper ProviderLogHelper { get; }

        /// <summary>
        /// Creates the login request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="loginMethodAddress">The login method address.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="userPassword">The user password.</param>
        /// <returns>Login message request.</returns>
        internal byte[] CreateLoginRequest(uint systemPacketId, CmmtMpMethodAddress loginMethodAddress, string userName,
            string userPassword)
        {
            // All Create methods return null on bad input or on an exception, never a partial
            // array, so callers must check for null.
            byte[] loginRequest = null;

            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPassword))
            {
                ProviderLogHelper?.LogDebugInfo("Unable to create login request.",
                    "User name / user password is NULL or empty.");
                return null;
            }

            try
            {
                var userNameArray = Encoding.UTF8.GetBytes(userName);
                // BitConverter writes integers in the host's byte order. On the usual x86/x64
                // hosts this is little-endian, so every numeric field below is little-endian.
                var userNameArrayLength = BitConverter.GetBytes((uint) userNameArray.Length);
                var password = PasswordHasher.HashStringToUint32(PasswordHasher.HashPassword(userPassword));
                var passwordArray = BitConverter.GetBytes(password);

                var loginDataList = new List<byte>();
                // Login payload layout: 4-byte password hash, 4-byte name length, UTF-8 name
                // bytes, then one NUL. For the name "ab" that is 4+4+2+1 = 11 bytes.
                loginDataList.AddRange(passwordArray);
                loginDataList.AddRange(userNameArrayLength);
                loginDataList.AddRange(userNameArray);
                loginDataList.AddRange(new byte[1]); //EngPG login string null termination byte

                var request = Encoding.UTF8.GetBytes(SupportedEngPFormat + "/" + SupportedEngPVersion + "\0").ToList();
                request.Add(0x1); //Response flag
                request.Add(0x0); //Broadcast flag
                request.AddRange(BitConverter.GetBytes(systemPacketId));
                // The payload length is computed from the actual login data, unlike the generic
                // header, which takes RequestPayLoadLength from the method address.
                request.AddRange(BitConverter.GetBytes((uint) loginDataList.Count()));
                request.AddRange(BitConverter.GetBytes(loginMethodAddress.AxisId));
                request.AddRange(BitConverter.GetBytes(loginMethodAddress.MethodId));
                request.AddRange(BitConverter.GetBytes(loginMethodAddress.InstanceNr));
                // The block count here is fixed at 1 and is not taken from
                // loginMethodAddress.BlockCount.
                request.AddRange(BitConverter.GetBytes(1U));
                request.AddRange(loginDataList);
                loginRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return loginRequest;
        }

        /// <summary>
        /// Creates the logout request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="logoutMethodAddress">The logout method address.</param>
        /// <returns>Logout message request.</returns>
        internal byte[] CreateLogoutRequest(uint systemPacketId, CmmtMpMethodAddress logoutMethodAddress)
        {
            byte[] logoutRequest = null;

            try
            {
                // The logout request has no payload beyond the standard header.
                var request = CreateEngPRequestHeader(systemPacketId, logoutMethodAddress);

                logoutRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return logoutRequest;
        }

        /// <summary>
        /// Creates the get buffer size request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="getBufferSizeMethodAddress">The get buffer size method address.</param>
        /// <returns>Get buffer size message request.</returns>
        internal byte[] CreateGetBufferSizeRequest(uint systemPacketId, CmmtMpMethodAddress getBufferSizeMethodAddress)
        {
            byte[] getBufferSizeRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, getBufferSizeMethodAddress);

                getBufferSizeRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return getBufferSizeRequest;
        }

        /// <summary>
        /// Creates the read value request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="readValueMethodAddress">The read value method address.</param>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <returns>Read value message request.</returns>
        internal byte[] CreateReadValueRequest(uint systemPacketId, CmmtMpMethodAddress readValueMethodAddress,
            CmmtMpParameterAddress parameterAddress)
        {
            byte[] readValueRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, readValueMethodAddress);

                // These offsets count from the payload length field of the header, which is at +8.
                request.AddRange(BitConverter.GetBytes(parameterAddress.AxisId)); //+12
                request.AddRange(BitConverter.GetBytes(parameterAddress.DataId)); //+16
                request.AddRange(BitConverter.GetBytes(parameterAddress.InstanceNr)); //+20
                request.AddRange(BitConverter.GetBytes(parameterAddress.ArrayIndex)); //+24

                readValueRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return readValueRequest;
        }

        /// <summary>
        /// Creates the read value array request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="readValueMethodAddress">The read value method address.</param>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="maxCount">The maximum count.</param>
        /// <returns>Read value array message request.</returns>
        internal byte[] CreateReadValueArrayRequest(uint systemPacketId, CmmtMpMethodAddress readValueMethodAddress,
            CmmtMpParameterAddress parameterAddress, ushort maxCount)
        {
            byte[] readValueRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, readValueMethodAddress);

                request.AddRange(BitConverter.GetBytes(parameterAddress.AxisId)); //+12
                request.AddRange(BitConverter.GetBytes(parameterAddress.DataId)); //+16
                request.AddRange(BitConverter.GetBytes(parameterAddress.InstanceNr)); //+20
                request.AddRange(BitConverter.GetBytes(parameterAddress.ArrayIndex)); //+24
                // maxCount is a ushort, so it adds 2 bytes and the request ends at +30.
                request.AddRange(BitConverter.GetBytes(maxCount)); //+28

                readValueRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return readValueRequest;
        }

        /// <summary>
        /// Creates the write start request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="writeStartMethodAddress">The write start method address.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <param name="fileSize">The file size.</param>
        /// <returns>Firmware update start message request.</returns>
        internal byte[] CreateWriteStartRequest(uint systemPacketId, CmmtMpMethodAddress writeStartMethodAddress,
            ushort fileSlot, uint fileSize)
        {
            byte[] writeStartRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, writeStartMethodAddress);

                // This ushort and fileSlot together fill 4 bytes before the uint fileSize.
                request.AddRange(BitConverter.GetBytes(((ushort) 1))); //...its always one according to spec.
                request.AddRange(BitConverter.GetBytes(fileSlot)); //+14
                request.AddRange(BitConverter.GetBytes(fileSize)); //+16

                writeStartRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return writeStartRequest;
        }

        /// <summary>
        /// Creates the write data request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="writeDataMethodAddress">The write data method address.</param>
        /// <param name="controllerFirmwareDataStream">The controll- and firmware- data stream.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <param name="fileOffset">The file offset.</param>
        /// <param name="dataLength">The data length.</param>
        /// <returns>The firmware update data message request.</returns>
        internal byte[] CreateWriteDataRequest(uint systemPacketId, CmmtMpMethodAddress writeDataMethodAddress,
            MemoryStream controllerFirmwareDataStream,
            ushort fileSlot, uint fileOffset, uint dataLength)
        {
            byte[] writeDataRequest = null;

            try
            {
                // The header is built inline because the length depends on the chunk size. For
                // example, a 1000-byte chunk gives 1012 in the length field.
                List<byte> request = Encoding.UTF8.GetBytes(SupportedEngPFormat + "/" + SupportedEngPVersion + "\0")
                    .ToList();
                request.Add(0x1); //Response flag
                request.Add(0x0); //Broadcast flag
                request.AddRange(BitConverter.GetBytes(systemPacketId));
                request.AddRange(BitConverter.GetBytes(dataLength +
                                                       12U)); //12Bytes for controller id, method reference, slot index, offset and data length
                request.AddRange(BitConverter.GetBytes(writeDataMethodAddress.AxisId));
                request.AddRange(BitConverter.GetBytes(writeDataMethodAddress.MethodId));
                request.AddRange(BitConverter.GetBytes(writeDataMethodAddress.InstanceNr));
                request.AddRange(BitConverter.GetBytes(writeDataMethodAddress.BlockCount));
                // Payload layout: ushort 1, ushort slot, uint offset, uint length, then the data.
                // 2+2+4+4 = 12 is the fixed part added to dataLength.
                request.AddRange(BitConverter.GetBytes((ushort) 1)); //...its always one according to spec.
                request.AddRange(BitConverter.GetBytes(fileSlot));
                request.AddRange(BitConverter.GetBytes(fileOffset));
                request.AddRange(BitConverter.GetBytes(dataLength));
                // The buffer is sized to dataLength and sent in full. If the stream holds fewer
                // bytes, the rest stays zero, because the return value of Read is ignored.
                byte[] data = new byte[dataLength];
                // The stream is read from its current position, so chunks must be requested in
                // file order without moving the stream in between.
                controllerFirmwareDataStream?.Read(data, 0, (int) dataLength);
                request?.AddRange(data);
                writeDataRequest = request?.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return writeDataRequest;
        }

        /// <summary>
        /// Creates the write end request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="writeEndMethodAddress">The write end method address.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <returns>The write end message request.</returns>
        internal byte[] CreateWriteEndRequest(uint systemPacketId, CmmtMpMethodAddress writeEndMethodAddress,
            ushort fileSlot)
        {
            byte[] writeEndRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, writeEndMethodAddress);

                // Payload layout: ushort 1, then ushort fileSlot.
                request.AddRange(BitConverter.GetBytes(((ushort) 1))); //+12 //...its always one according to spec.
                request.AddRange(BitConverter.GetBytes(fileSlot)); //+14

                writeEndRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return writeEndRequest;
        }

        /// <summary>
        /// Creates the execute firmware update request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="executeFirmwareUpdateMethodAddress">The execute firmware update method address.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <returns>The execute firmware update message request.</returns>
        internal byte[] CreateExecuteFirmwareUpdateRequest(uint systemPacketId,
            CmmtMpMethodAddress executeFirmwareUpdateMethodAddress, ushort fileSlot)
        {
            byte[] executeFirmwareUpdateRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, executeFirmwareUpdateMethodAddress);

                // The payload is just the 2-byte slot of the file to be activated.
                request.AddRange(BitConverter.GetBytes(fileSlot)); //+12

                executeFirmwareUpdateRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return executeFirmwareUpdateRequest;
        }

        /// <summary>
        /// Creates the get firmware pacakge version request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="getFirmwarePackageVersionMethodAddress">The get firmware package version method address.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <returns>The firmware package version message request.</returns>
        internal byte[] CreateGetFirmwarePackageVersionRequest(uint systemPacketId,
            CmmtMpMethodAddress getFirmwarePackageVersionMethodAddress, ushort fileSlot)
        {
            byte[] getFirmwarePackageVersionRequest = null;

            try
            {
                var request = CreateEngPRequestHeader(systemPacketId, getFirmwarePackageVersionMethodAddress);

                request.AddRange(BitConverter.GetBytes(fileSlot)); //+12

                getFirmwarePackageVersionRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return getFirmwarePackageVersionRequest;
        }

        /// <summary>
        /// Creates the set safety operation mode request.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="SetSafetyOperationModeMethodAddress">The set safety operation mode method address.</param>
        /// <param name="fileSlot">The file slot.</param>
        /// <returns>The set_safety_operation_mode message request.</returns>
        internal byte[] CreateSetSafetyOperationModeRequest(uint systemPacketId,
            CmmtMpMethodAddress SetSafetyOperationModeMethodAddress,
            ushort fileSlot)
        {
            // This method always returns null.
            byte[] setSafetyOperationModeRequest = null;

            return setSafetyOperationModeRequest;
        }

        /// <summary>
        /// Creates the exclusive write access request.
        /// </summary>
        /// <param name="packetId">The packet identifier.</param>
        /// <param name="requestExclusiveDataWriteAccessMethodAddress">The request exclusive data write access method address.</param>
        /// <returns>The request exclusive data write access message request.</returns>
        internal byte[] CreateRequestExclusiveDataWriteAccessRequest(uint packetId,
            CmmtMpMethodAddress requestExclusiveDataWriteAccessMethodAddress)
        {
            byte[] requestExclusiveDataWriteAccessMethodRequest = null;

            try
            {
                // The request has no payload, so the header's length field comes only from the
                // method address.
                var request = CreateEngPRequestHeader(packetId, requestExclusiveDataWriteAccessMethodAddress);

                requestExclusiveDataWriteAccessMethodRequest = request.ToArray();
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return requestExclusiveDataWriteAccessMethodRequest;
        }

        /// <summary>
        /// Creates the engine p request header.
        /// </summary>
        /// <param name="systemPacketId">The system packet identifier.</param>
        /// <param name="methodAddress">The method address of the called method.</param>
        /// <returns>Engine p standard request header with the given systemPacketId and method address</returns>
        private List<byte> CreateEngPRequestHeader(uint systemPacketId, CmmtMpMethodAddress methodAddress)
        {
            List<byte> request = null;

            try
            {
                request = Encoding.UTF8.GetBytes(SupportedEngPFormat + "/" + SupportedEngPVersion + "\0")
                    .ToList();

                // These are the response flag (1) and the broadcast flag (0), the same as in the
                // login and write data requests.
                request.Add(0x1);
                request.Add(0x0);
                request.AddRange(BitConverter.GetBytes(systemPacketId));
                // The declared payload length comes from the method address. Callers that append
                // data must make sure it matches the bytes actually added.
                request.AddRange(BitConverter.GetBytes(methodAddress.RequestPayLoadLength)); //+8
                request.AddRange(BitConverter.GetBytes(methodAddress.AxisId)); //+12
                request.AddRange(BitConverter.GetBytes(methodAddress.MethodId)); //+16
                request.AddRange(BitConverter.GetBytes(methodAddress.InstanceNr)); //+20
                request.AddRange(BitConverter.GetBytes(methodAddress.BlockCount)); //+24
            }
            catch (Exception exception)
            {
                ProviderLogHelper?.LogDebugInfo("Exception caught.", exception?.ToString());
            }

            return request;
        }
    }
}
