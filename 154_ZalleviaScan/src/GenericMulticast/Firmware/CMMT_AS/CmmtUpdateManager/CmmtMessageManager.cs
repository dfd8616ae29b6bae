/*
 * Drives a firmware update on a controller through the request/response link held by
 * CmmtCommunicationManager. It queries protocol info and buffer size with short text commands,
 * then builds binary requests that open a file in a slot, send the firmware in chunks, close the
 * file and start the update. Every public method first requires a set and connected communication
 * manager, sends through SendAndReceiveMessage, and turns any failure or exception into a
 * step-specific UpdateManagerReturnCode instead of throwing. The binary requests share one layout:
 * a null-terminated format/version prefix, a fixed header carrying PacketId and a method address,
 * then segment data. Replies to the start, end and execute steps are checked field by field
 * against that layout, including an echo of PacketId, so each reply must be parsed before the
 * counter advances.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager
{
    /// <summary>
    /// Holds no connection of its own: it uses the communication manager passed in, and calls only
    /// its IsConnected, ControllerBufferSize and SendAndReceiveMessage members.
    /// </summary>
    public class CmmtMessageManager
    {
        /// <summary>
        /// Command words are sent as null-terminated UTF-8 text, and the device reply must contain
        /// the same word before GetEngPInfo or GetBufferSize will parse it.
        /// </summary>
        private const string GetEngPInfoConst = "GETENGPINFO";
        private const string GetBufferSizeConst = "GETBUFFERSIZE";

        /// <summary>
        /// Size of the fixed reply header checked in ParseEngPHeaderResponse: an 8-byte format
        /// prefix plus 1+1+4+4+2+4+2+4 bytes of state, ack, packet id, payload length, axis, id,
        /// instance and block count, which gives 30. The payload fields of the replies therefore
        /// start at offset 30.
        /// </summary>
        private const int EngPHeaderLength = 30;

        /// <summary>
        /// PacketId starts at 0, so the first binary request carries id 0. debugInfo is kept by
        /// reference and appended to directly, and passing null turns logging off. The format and
        /// version strings become the prefix of every binary request and the exact text each reply
        /// header must begin with.
        /// </summary>
        public CmmtMessageManager(List<string> debugInfo, CmmtCommunicationManager communicationManager, string supportedEngPFormat, string supportedEngPVersion)
        {
            PacketId = 0;
            DebugInfo = debugInfo;
            _communicationManager = communicationManager;
            SupportedEngPFormat = supportedEngPFormat;
            SupportedEngPVersion = supportedEngPVersion;
        }

        /// <summary>
        /// Stamped into every binary request and compared with the id in each parsed reply. It goes
        /// up by one after each exchange that got through SendAndReceiveMessage, and this class
        /// never resets it.
        /// </summary>
        public uint PacketId { get; private set; }
        public string SupportedEngPVersion { get; private set; }
        public string SupportedEngPFormat { get; private set; }
        
        public List<string> DebugInfo { get; private set; }

        private readonly CmmtCommunicationManager _communicationManager;

        /// <summary>
        /// Sends GETENGPINFO and turns a reply of the form GETENGPINFO;key/value;key/value into
        /// pairs. For example, GETENGPINFO;F1/2;F3/4 gives (F1,2) and (F3,4). Every failure,
        /// including a thrown exception, is reported as EngPVersionNotSupported. engPInfoList is
        /// assigned first, so the caller never gets null, even on failure.
        /// </summary>
        public UpdateManagerReturnCode GetEngPInfo(out List<KeyValuePair<string, string>> engPInfoList)
        {
            engPInfoList = new List<KeyValuePair<string, string>>();

            // The same guard opens every public method, so nothing is sent over a missing or
            // disconnected link and no request is built.
            if((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                // DebugInfo is tested here as well as inside LogDebugInfo, so the stack walk in
                // GetCurrentMethodBase is skipped entirely when logging is off.
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.EngPVersionNotSupported;
            }

            try
            {
                // The trailing \0 terminates the command. The bytes go out with no binary header
                // and no PacketId, so this query neither uses nor advances the counter.
                var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}\0", GetEngPInfoConst));

                byte[] response;
                var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                // Any code other than UpdateStepOk from the link is collapsed into this method's
                // single failure code, and the specific link code is not passed on.
                if(rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Auslesen der EngP-Versionen fehlgeschlagen.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }

                // Trailing null bytes are trimmed so the terminator does not end up inside the
                // last value.
                var responseMessage = Encoding.UTF8.GetString(response).TrimEnd(new char[]{'\0'});
                // Contains accepts the command word anywhere in the reply, not only as the first
                // field.
                if(!(responseMessage.Contains(GetEngPInfoConst)))
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("Das Basiskommando {0} ist nicht korrekt implementiert.", GetEngPInfoConst));
                    }

                    return UpdateManagerReturnCode.EngPVersionNotSupported;
                }

                // The first ';' field is dropped whatever its text. A reply of only GETENGPINFO
                // leaves no entries, so the method returns UpdateStepOk with an empty list.
                List<string> engPInfoStringList = responseMessage.Split(';').ToList();
                engPInfoStringList.RemoveAt(0); // remove "GetEngPInfo"-Entry

                // Each entry is split on '/' and only the first two parts are kept, so A/1/x
                // becomes (A,1). An entry without '/' throws IndexOutOfRangeException, which the
                // catch below turns into EngPVersionNotSupported.
                engPInfoList.AddRange(
                    engPInfoStringList.Select(engPInfoEntry => engPInfoEntry.Split('/'))
                        .Select(engPInfoEntryArray => new KeyValuePair<string, string>(engPInfoEntryArray[0], engPInfoEntryArray[1])));
            }
            catch (Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.EngPVersionNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Sends GETBUFFERSIZE and reads the number after the first ';'. For example,
        /// GETBUFFERSIZE;1042 sets bufferSize to 1042. The value is only handed back through
        /// bufferSize and is not stored by this method. bufferSize is 0 on every failure path.
        /// </summary>
        public UpdateManagerReturnCode GetBufferSize(out int bufferSize)
        {
            bufferSize = 0;

            if ((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }
                return UpdateManagerReturnCode.BufferSizeNotSupported;
            }


            try
            {
                var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}\0", GetBufferSizeConst));

                byte[] response;
                var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Auslesen der Puffergröße fehlgeschlagen.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.BufferSizeNotSupported;
                }

                var responseMessage = Encoding.UTF8.GetString(response).TrimEnd(new char[] { '\0' });
                if (!(responseMessage.Contains(GetBufferSizeConst)))
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("Das Basiskommando {0} ist nicht korrekt implementiert.", GetBufferSizeConst));
                    }

                    return UpdateManagerReturnCode.BufferSizeNotSupported;
                }

                // Only field 1 is read. A reply with no ';' throws IndexOutOfRangeException and
                // ends in the catch as BufferSizeNotSupported. A non-numeric field, or a value
                // outside the int range such as 3000000000, makes TryParse fail and yields
                // InvalidBufferSize with bufferSize 0.
                var responseMessageParts = responseMessage.Split(';');
                if(!(Int32.TryParse(responseMessageParts[1], out bufferSize)))
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo("Puffergröße konnte nicht bestimmt werden.");
                    }

                    return UpdateManagerReturnCode.InvalidBufferSize;
                }
            }
            catch (Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.BufferSizeNotSupported;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Announces a file of fileSize bytes for the given slot, then checks the reply with
        /// ParseWriteFileStartResponse against the PacketId the request was stamped with.
        /// </summary>
        public UpdateManagerReturnCode WriteFileStart(ushort slot, UInt32 fileSize)
        {
            if ((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.WriteFileStartFailed;
            }


            try
            {
                byte[] request = CreateWriteFileStartRequest(slot, fileSize);

                byte[] response;
                var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Anfrage konnte nicht korrekt verarbeitet werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.WriteFileStartFailed;
                }

                // The reply is parsed before PacketId is advanced because ParseEngPHeaderResponse
                // compares the echoed id with the current PacketId. Swapping these two steps would
                // make every reply fail the id check.
                rValue = ParseWriteFileStartResponse(slot, response);

                // Incremented whether or not the reply parsed, so the next request uses a new id
                // after any exchange that reached this point. A failed SendAndReceiveMessage or an
                // exception leaves the counter unchanged.
                ++PacketId;

                if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Die Antwort des Geräts konnte nicht korrekt geparst werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.WriteFileStartFailed;
                }
            }
            catch (Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.WriteFileStartFailed;
            }
           
            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Sends the firmware bytes to the slot in consecutive chunks, one request per chunk, each
        /// stamped with the next PacketId. Per chunk, only the return code of SendAndReceiveMessage
        /// is checked, and the reply bytes are not parsed here. An empty array sends nothing and
        /// returns UpdateStepOk.
        /// </summary>
        public UpdateManagerReturnCode WriteFile(byte[] controllerFirmwareDataBytes, ushort slot)
        {
            if ((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.WriteFileFailed;
            }

            try
            {
                // Paketgröße um maximale Headergröße verkleinern
                var dataLength = (uint)(_communicationManager.ControllerBufferSize - 42);

                uint offset = 0;
                uint filesize = (uint)controllerFirmwareDataBytes.Length;

                // Example: a 2500-byte file with dataLength 1000 goes out at offsets 0, 1000 and
                // 2000 with lengths 1000, 1000 and 500, and PacketId advances by three.
                while (offset < filesize)
                {
                    // Wird aktuelles Paket gesendet oder Restpaket?
                    if (filesize - offset <= dataLength)
                    {
                        // Restpaket wird gesendet
                        dataLength = filesize - offset;
                    }

                    byte[] request = CreateWriteFileRequest(controllerFirmwareDataBytes, slot, offset, dataLength);

                    byte[] response;
                    var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                    if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                    {
                        if (DebugInfo != null)
                        {
                            LogDebugInfo(string.Format("{0}: Anfrage konnte nicht korrekt verarbeitet werden.", GetCurrentMethodBase()));
                        }

                        return UpdateManagerReturnCode.WriteFileFailed;
                    }

                    // Advanced only after a successful exchange, so if a chunk fails, PacketId
                    // still holds the value that chunk was stamped with.
                    ++PacketId;

                    offset += dataLength;
                }
            }
            catch (Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.WriteFileFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Closes the file written to the slot, following the same send, parse and increment order
        /// as WriteFileStart, with the reply checked by ParseWriteFileEndResponse.
        /// </summary>
        public UpdateManagerReturnCode WriteFileEnd(ushort slot)
        {
            if ((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.WriteFileEndFailed;
            }


            try
            {
                byte[] request = CreateWriteFileEndRequest(slot);

                byte[] response;
                var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if(DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Anfrage konnte nicht korrekt verarbeitet werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.WriteFileEndFailed;
                }

                // As in WriteFileStart, parsing must come before the increment so that the echoed
                // packet id matches.
                rValue = ParseWriteFileEndResponse(slot, response);

                ++PacketId;

                if (rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Die Antwort des Geräts konnte nicht korrekt geparst werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.WriteFileEndFailed;
                }
            }
            catch (Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.WriteFileEndFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Asks the device to run the update for the slot and checks the reply with
        /// ParseExecuteFirmwareUpdateResponse. That parser expects a shorter payload than the file
        /// steps: a return code and the slot, 4 bytes.
        /// </summary>
        public UpdateManagerReturnCode ExecuteFirmwareUpdate(ushort slot)
        {
            if((_communicationManager == null) || !(_communicationManager.IsConnected))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Communication-Manager nicht gesetzt oder nicht verbunden.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            try
            {
                byte[] request = CreateExecuteFirmwareUpdateRequest(slot);

                byte[] response;
                var rValue = _communicationManager.SendAndReceiveMessage(request, out response);
                if(rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if(DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Anfrage konnte nicht korrekt verarbeitet werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                // Parse, then increment, for the same packet-id reason as in WriteFileStart.
                rValue = ParseExecuteFirmwareUpdateResponse(slot, response);

                ++PacketId;                

                if(rValue != UpdateManagerReturnCode.UpdateStepOk)
                {
                    if (DebugInfo != null)
                    {
                        LogDebugInfo(string.Format("{0}: Die Antwort des Geräts konnte nicht korrekt geparst werden.", GetCurrentMethodBase()));
                    }

                    return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }
            catch(Exception e)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("Exception in {0} aufgetreten: {1}", GetCurrentMethodBase(), e));
                }

                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }
            
            return UpdateManagerReturnCode.UpdateStepOk;
        }


        /// <summary>
        /// Appends, in order: prefix, state byte, ack byte, PacketId, payload length, a three-part
        /// address, block count and segment data. BitConverter writes each number in the host's
        /// byte order, which is little-endian on the usual x86 and ARM platforms.
        /// </summary>
        private byte[] CreateWriteFileStartRequest(ushort slot, uint fileSize)
        {
            // This is the same format/version text, including its \0, that ParseEngPHeaderResponse
            // expects at the start of each reply.
            var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}/{1}\0", SupportedEngPFormat, SupportedEngPVersion)).ToList();

            // Request
            request.Add((byte)ControllerStateType.Request);
            request.Add((byte)ControllerAckType.Success);
            request.AddRange(BitConverter.GetBytes(PacketId));

            // Datenlänge Nutzdaten
            request.AddRange(BitConverter.GetBytes((UInt32)8));

            // Adressierung Power Handling, WriteFileStart      
            request.AddRange(BitConverter.GetBytes((UInt16)0));
            // This id is the one ParseWriteFileStartResponse expects echoed back. Axis and
            // instance are 0 on both sides.
            request.AddRange(BitConverter.GetBytes((UInt32)11244));
            request.AddRange(BitConverter.GetBytes((UInt16)0));

            // Datenblockanzahl
            request.AddRange(BitConverter.GetBytes((UInt32)1));

            // Datensegmente
            request.AddRange(BitConverter.GetBytes((UInt16)1));
            request.AddRange(BitConverter.GetBytes(slot));
            request.AddRange(BitConverter.GetBytes(fileSize));

            var requestArray = request.ToArray();

            return requestArray;
        }

        /// <summary>
        /// Same layout as the start request, with offset, chunk length and the chunk bytes as
        /// segment data. The declared length dataLength + 12 counts the UInt16 1, slot, offset and
        /// length fields (2+2+4+4) plus the data; for example, a 500-byte chunk declares 512.
        /// </summary>
        private byte[] CreateWriteFileRequest(byte[] controllerFirmwareDataBytes, ushort slot, uint offset, uint dataLength)
        {
            var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}/{1}\0", SupportedEngPFormat, SupportedEngPVersion)).ToList();

            // Request
            request.Add((byte)ControllerStateType.Request);
            request.Add((byte)ControllerAckType.Success);
            request.AddRange(BitConverter.GetBytes(PacketId));

            // Datenlänge Nutzdaten
            request.AddRange(BitConverter.GetBytes(dataLength + 12));

            // Adressierung Power Handling, WriteFile      
            request.AddRange(BitConverter.GetBytes((UInt16)0));
            request.AddRange(BitConverter.GetBytes((UInt32)11245));
            request.AddRange(BitConverter.GetBytes((UInt16)0));

            // Datenblockanzahl
            request.AddRange(BitConverter.GetBytes((UInt32)1));

            // Datensegmente
            request.AddRange(BitConverter.GetBytes((UInt16)1));
            request.AddRange(BitConverter.GetBytes(slot));
            request.AddRange(BitConverter.GetBytes(offset));
            request.AddRange(BitConverter.GetBytes(dataLength));

            // Copies bytes offset through offset+dataLength-1 of the firmware image. The int casts
            // stay in range because offset and dataLength never exceed the array's int Length.
            request.AddRange(controllerFirmwareDataBytes.Skip((int)offset).Take((int)dataLength));

            var requestArray = request.ToArray();

            return requestArray;
        }

        /// <summary>
        /// Segment data here is the UInt16 1 and the slot, 4 bytes, matching the declared length.
        /// ParseWriteFileEndResponse expects the id written by this method.
        /// </summary>
        private byte[] CreateWriteFileEndRequest(ushort slot)
        {
            var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}/{1}\0", SupportedEngPFormat, SupportedEngPVersion)).ToList();

            // Request
            request.Add((byte)ControllerStateType.Request);
            request.Add((byte)ControllerAckType.Success);
            request.AddRange(BitConverter.GetBytes(PacketId));

            // Datenlänge Nutzdaten
            request.AddRange(BitConverter.GetBytes((UInt32)4));

            // Adressierung Power Handling, WriteFileEnd
            request.AddRange(BitConverter.GetBytes((UInt16)0));
            request.AddRange(BitConverter.GetBytes((UInt32)11246));
            request.AddRange(BitConverter.GetBytes((UInt16)0));

            // Datenblockanzahl
            request.AddRange(BitConverter.GetBytes((UInt32)1));

            // Datensegmente
            request.AddRange(BitConverter.GetBytes((UInt16)1));
            request.AddRange(BitConverter.GetBytes(slot));

            var requestArray = request.ToArray();

            return requestArray;
        }

        /// <summary>
        /// Unlike the three file requests, the segment data is the slot alone, 2 bytes, matching
        /// the declared length of 2. ParseExecuteFirmwareUpdateResponse expects the id written
        /// here.
        /// </summary>
        private byte[] CreateExecuteFirmwareUpdateRequest(ushort slot)
        {
            var request = System.Text.Encoding.UTF8.GetBytes(string.Format("{0}/{1}\0", SupportedEngPFormat, SupportedEngPVersion)).ToList();

            // Request
            request.Add((byte)ControllerStateType.Request);
            request.Add((byte)ControllerAckType.Success);
            request.AddRange(BitConverter.GetBytes(PacketId));

            // Datenlänge Nutzdaten
            request.AddRange(BitConverter.GetBytes((UInt32)2));

            // Adressierung Power Handling, ExecuteFirmwareUpdate
            request.AddRange(BitConverter.GetBytes((UInt16)0));
            request.AddRange(BitConverter.GetBytes((UInt32)960));
            request.AddRange(BitConverter.GetBytes((UInt16)0));

            // Datenblockanzahl
            request.AddRange(BitConverter.GetBytes((UInt32)1));

            // Datensegmente
            request.AddRange(BitConverter.GetBytes(slot));

            var requestArray = request.ToArray();

            return requestArray;
        }


        /// <summary>
        /// Checks the fixed reply header in order and returns EngPHeaderParseFailed at the first
        /// mismatch: format prefix, Response state, Success ack, PacketId echo, payload length,
        /// method address (axis, id, instance) and a block count of exactly 1. It reads only
        /// offsets 0 to 29, so callers read their payload from offset 30 once this returns
        /// UpdateStepOk.
        /// </summary>
        private UpdateManagerReturnCode ParseEngPHeaderResponse(uint payloadLength, ushort axis, uint id, ushort instance, byte[] response)
        {
            if (response == null)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Response ist NULL.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Shorter replies are rejected before any field is read, so every header offset read
            // below lies inside the array.
            if (response.Length < EngPHeaderLength)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: EngP-Header zu kurz.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // EngineeringProtocolFormat ueberpruefen
            // Header 0x00 - 0x08 (8 Byte): EngP-Format und -Version
            var engineeringProtocolFormat = Encoding.UTF8.GetString(response.Take(8).ToArray());
            // The 8 leading bytes are compared with the format/version string plus \0. A match is
            // only possible when that text is exactly 8 UTF-8 bytes, for example a four-character
            // format and a two-character version.
            if (!engineeringProtocolFormat.Equals(string.Format("{0}/{1}\0", SupportedEngPFormat, SupportedEngPVersion)))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: EngP-Protokoll wird nicht unterstützt.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x08 - 0x09 (1 Byte): "Die Dienstnummer"
            var controllerStateType = (ControllerStateType)response.Skip(8).Take(1).First();
            if (controllerStateType != ControllerStateType.Response)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Controller-State - response erwartet.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x09 - 0x0A (1 Byte): "Die Diensterweiterung OK ist 0"
            var controllerAckType = (ControllerAckType)response.Skip(9).Take(1).First();
            if (controllerAckType != ControllerAckType.Success)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher ACK-Code.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x0A - 0x0E (4 Byte): "Die Pakete-ID"
            var packetId = BitConverter.ToUInt32(response.Skip(10).Take(4).ToArray(), 0);
            // The comparison uses the current PacketId, so this check must run before the calling
            // method increments the counter.
            if (packetId != PacketId)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falsche Packet-ID.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x0E - 0x12 (4 Byte): "Die Gesamtlaenge der Nutzdaten"
            var messageLength = BitConverter.ToUInt32(response.Skip(14).Take(4).ToArray(), 0);
            // payloadLength counts only the bytes after the block count, as in the requests: 6 for
            // the file-step replies and 4 for the execute reply.
            if (messageLength != payloadLength)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falsche Länge der Nutzdaten.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x12 - 0x14 (2 Byte): "Die Achsenauswahl in den Nutzdaten"
            var axisIdInPayload = BitConverter.ToUInt16(response.Skip(18).Take(2).ToArray(), 0);
            var idInPayload = BitConverter.ToUInt32(response.Skip(20).Take(4).ToArray(), 0);
            var instanceInPayload = BitConverter.ToUInt16(response.Skip(24).Take(2).ToArray(), 0);

            // All three address parts must equal what the caller passes, which ties the reply to
            // the method address that was sent.
            if ((axisIdInPayload != axis) || (idInPayload != id) || (instanceInPayload != instance))
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falsche Methodenadresse.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            // Header 0x1A - 0x1E (4 Byte): "Die Anzahl der Nutzdaten"
            var blockCount = BitConverter.ToUInt32(response.Skip(26).Take(4).ToArray(), 0);
            if (blockCount != 1)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Block Count.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.EngPHeaderParseFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// After the header check, reads three UInt16 payload fields at offsets 30, 32 and 34:
        /// method return code, file type and slot. It requires a successful return code, the
        /// Firmware file type and the slot that was requested.
        /// </summary>
        private UpdateManagerReturnCode ParseWriteFileStartResponse(ushort slot, byte[] response)
        {
            // 6 is the size of the three UInt16 payload fields. 11244 is the id that
            // CreateWriteFileStartRequest sends.
            var rValue = ParseEngPHeaderResponse(6, 0, 11244, 0, response);

            if (rValue != UpdateManagerReturnCode.UpdateStepOk)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Fehler beim Parsen des EngP-Headers.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x1E - 0x20 (2 Byte): "Antwort auf Power Handling, WriteFileStart"
            var methodReturnCode = (MethodReturnCode)(BitConverter.ToUInt16(response.Skip(30).Take(2).ToArray(), 0));
            if (methodReturnCode != MethodReturnCode.MethodSuccessful)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Returncode.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x20 - 0x22 (2 Byte): "Dateityp bei VAR_OUTPUT bFileType"
            var controllerFileType = (ControllerFileType)(BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0));
            if (controllerFileType != ControllerFileType.Firmware)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Filetype.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x22 - 0x24 (2 Byte): "Slot bei VAR_OUTPUT usSlot"
            var slotInResponse = (BitConverter.ToUInt16(response.Skip(34).Take(2).ToArray(), 0));
            if (slotInResponse != slot)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Slot.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Same offsets and checks as ParseWriteFileStartResponse, against the id sent by
        /// CreateWriteFileEndRequest. Callers still see WriteFileEndFailed on any failure, because
        /// WriteFileEnd only tests for UpdateStepOk and returns its own code.
        /// </summary>
        private UpdateManagerReturnCode ParseWriteFileEndResponse(ushort slot, byte[] response)
        {
            var rValue = ParseEngPHeaderResponse(6, 0, 11246, 0, response);

            if (rValue != UpdateManagerReturnCode.UpdateStepOk)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Fehler beim Parsen des EngP-Headers.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x1E - 0x20 (2 Byte): "Antwort auf Power Handling, WriteFileEnd"
            var methodReturnCode = (MethodReturnCode)(BitConverter.ToUInt16(response.Skip(30).Take(2).ToArray(), 0));
            if (methodReturnCode != MethodReturnCode.MethodSuccessful)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Returncode.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x20 - 0x22 (2 Byte): "Dateityp bei VAR_OUTPUT bFileType"
            var controllerFileType = (ControllerFileType)(BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0));
            if (controllerFileType != ControllerFileType.Firmware)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Filetype.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }

            // Payload 0x22 - 0x24 (2 Byte): "Slot bei VAR_OUTPUT usSlot"
            var slotInResponse = (BitConverter.ToUInt16(response.Skip(34).Take(2).ToArray(), 0));
            if (slotInResponse != slot)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Slot.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.WriteFileStartFailed;
            }


            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Expects a 4-byte payload: the return code at offset 30 and the slot at 32, with no file
        /// type field. slot is a uint here but the echoed value is a UInt16, so only values up to
        /// 65535 can match; the calling method passes a ushort.
        /// </summary>
        private UpdateManagerReturnCode ParseExecuteFirmwareUpdateResponse(uint slot, byte[] response)
        {           
            var rValue = ParseEngPHeaderResponse(4, 0, 960, 0, response);

            if (rValue != UpdateManagerReturnCode.UpdateStepOk)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Fehler beim Parsen des EngP-Headers.", GetCurrentMethodBase()));
                }

                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // Payload 0x1E - 0x20 (2 Byte): "Antwort auf Power Handling, ExecuteFirmwareUpdate"
            var methodReturnCode = (MethodReturnCode)(BitConverter.ToUInt16(response.Skip(30).Take(2).ToArray(), 0));
            if (methodReturnCode != MethodReturnCode.MethodSuccessful)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Returncode.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // Payload 0x20 - 0x22 (2 Byte): "Slot bei VAR_OUTPUT usSlot"
            var slotInResponse = (BitConverter.ToUInt16(response.Skip(32).Take(2).ToArray(), 0));
            if (slotInResponse != slot)
            {
                if (DebugInfo != null)
                {
                    LogDebugInfo(string.Format("{0}: Falscher Slot.", GetCurrentMethodBase()));
                }


                return UpdateManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            return UpdateManagerReturnCode.UpdateStepOk;
        }

        /// <summary>
        /// Appends one line of the form (type name) local time - message. GetType().Name gives the
        /// runtime type, and DateTime.Now is formatted with the current culture.
        /// </summary>
        private void LogDebugInfo(string debugInfo)
        {
            if (DebugInfo != null)
            {
                DebugInfo.Add(string.Format("({0}) {1} - {2}", GetType().Name, DateTime.Now, debugInfo));
            }
        }

        /// <summary>
        /// Frame 0 is this method, so frame 1 is its caller. The logging calls format the returned
        /// MethodBase into text that shows the caller's signature.
        /// </summary>
        private System.Reflection.MethodBase GetCurrentMethodBase()
        {
            var st = new StackTrace();
            var sf = st.GetFrame(1);

            return sf.GetMethod();
        }
        
    }
}
