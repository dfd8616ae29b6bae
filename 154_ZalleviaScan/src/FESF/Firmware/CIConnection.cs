/*
 * Talks to a device over a text command protocol and parses its replies into version,
 * module-count, master-index, module and serial-number values. Subclasses supply the transport
 * through the abstract Open, Close, DoSend and DoReceive. Send(string) sends the prepared command,
 * reads into one shared 2048-byte buffer, keeps only the text after the first '=' and trims it at
 * the last carriage return. Each query returns false on failure and records a message in LastError
 * where it detects the problem itself, and GetModuleInfo combines a DM query with four
 * serial-number queries.
 */
using System;
using System.Text;

using Zallevia.FirmwareInterfaces.CPX;

namespace Zallevia.Scan.FESF.Firmware
{
    /// <summary>
    /// Internal used structe for firmware version information.
    /// </summary>
    public class CIFirmwareVersion : IDeviceVersion
    {
        /// <summary>
        /// Leaves every property at its default: null strings and hardware revision 0.
        /// </summary>
        public CIFirmwareVersion()
        {

        }

        public CIFirmwareVersion(string protocolName, string protocolVersion, string swRevision, int hwRevision, string osVersion)
        {
            this.ProtocolName = protocolName;
            this.ProtocolVersion = protocolVersion;
            this.SWRevision = swRevision;
            this.HWRevision = hwRevision;
            this.OSVersion = osVersion;
        }

        public string ProtocolVersion { get; internal set; }
        public string SWRevision { get; internal set; }
        public Int32 HWRevision { get; internal set; }
        public string OSVersion { get; internal set; }
        public string ProtocolName { get; internal set; }
    }

    public class ModuleInfo : IModuleInfo
    {
        /// <summary>
        /// These defaults mark an entry not yet filled from a device: index -1, codes 0 and "-" for
        /// both names, while SerialNumber stays null.
        /// </summary>
        public ModuleInfo()
        {
            this.Index = -1;
            this.IsModuleCodeSupported = true;
            this.Code = 0;
            this.SubCode = 0;
            this.ShortName = "-";
            this.LongName = "-";
        }
 
        public Int32 Index { get; internal set; }
        public Boolean IsModuleCodeSupported { get; internal set; }
        public UInt32 Code { get; internal set; }
        public UInt32 SubCode { get; internal set; }
        public string ShortName { get; internal set; }
        public string LongName { get; internal set; }
        public string SerialNumber { get; internal set; }
    }

    public abstract class CIConnection
    {
        #region Attributes
        /// <summary>
        /// Send(string) and Logon both read replies into this one array, so overlapping calls on
        /// the same connection would overwrite each other's reply.
        /// </summary>
        private byte[] buffer = new byte[2048];
        #endregion
        public abstract void Open();

        public abstract void Close();

        protected abstract bool DoSend(Byte[] command, Int32 commandLen);

        protected abstract bool DoSend(string command);

        protected abstract bool DoReceive(Byte[] receiveData, out Int32 recLen);

        public string LastError { get; protected set; }

        public bool Send(string command, out string result)
        {
            if (!DoSend(PrepareSendCommand(command)))
            {
                result = string.Empty;
                return false;
            }

            Int32 recLen;
            if (!DoReceive(this.buffer, out recLen))
            {
                result = string.Empty;
                return false;
            }

            // Only recLen bytes are decoded, so bytes left from an earlier, longer reply are
            // ignored; non-ASCII bytes become '?'.
            result = Encoding.ASCII.GetString(buffer, 0, recLen);
            
            int index = result.IndexOf('=');
            // A reply without '=' returns false but leaves result holding the whole decoded reply
            // instead of an empty string.
            if (index < 0)
            {
                LastError = "Invalid answer received!";
                return false;
            }

            // For a reply "DM=4\r" the text after '=' is "4\r", which TrimAnswer turns into "4".
            result = TrimAnswer(result.Substring(index+1));
            return true;
        }

        /// <summary>
        /// Byte commands go straight to DoSend and skip PrepareSendCommand.
        /// </summary>
        public bool Send(Byte[] command, Int32 commandLen)
        {
            return DoSend(command, commandLen);
        }

        /// <summary>
        /// DoReceive fills the caller's array; the ref is never reassigned here, and resultLen is 0
        /// when sending fails.
        /// </summary>
        public bool Send(Byte[] command, Int32 commandLen, ref Byte[] result, out Int32 resultLen)
        {
            if (!DoSend(command, commandLen))
            {
                resultLen = 0;
                return false;
            }

            return DoReceive(result, out resultLen);
        }

        public bool Logon(out string result)
        {
            // The request is one byte long and its reply is read back into the same shared buffer,
            // overwriting the request.
            this.buffer[0] = 20;
            Int32 recLen;

            if (!Send(this.buffer, 1, ref this.buffer, out recLen))
            {
                result = string.Empty;
                LastError = "Error on logon (Ctrl-t)";
                return false;
            }

            // Unlike Send(string), no '=' is required; the whole reply is decoded and only cut at
            // its last carriage return.
            result = TrimAnswer(Encoding.ASCII.GetString(this.buffer, 0, recLen));
            return true;
        }

        /// <summary>
        /// Get the firmware version of the device.
        /// </summary>
        /// <param name="versionInfo">received firmware version info</param>
        /// <returns>returns true on success, otherwise false</returns>
        public bool GetFirmwareVersion(out IDeviceVersion versionInfo)
        {
            string result;
            if (Send("DV", out result))
            {
                try
                {
                    // 12,SW:1.0.0,HW:2,02 ZALLEVIA GmbH
                    var segments = result.Split(",".ToCharArray());
                    // A reply with any other number of comma fields leaves subSegments null and
                    // falls through to the invalid-response message.
                    var subSegments = segments.Length == 4 ? segments[3].Split(" ".ToCharArray(), 2) : null;
                    if (subSegments != null)
                    {
                        // Example: "12,SW:1.0.0,HW:2,02 ZALLEVIA GmbH" gives protocol version 12,
                        // SW 1.0.0, HW 2, OS 02, and everything after the first space as the
                        // protocol name.
                        versionInfo = new CIFirmwareVersion(subSegments[1], segments[0], segments[1].Replace("SW:", string.Empty), Int32.Parse(segments[2].Replace("HW:", string.Empty)), subSegments[0]);
                        return true;
                    }

                    LastError = "Invalid resonse '" + result + "' on DV command!";
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                }
            }

            // Reached after a failed send, a wrong field count or a parse exception.
            versionInfo = null;
            return false;
        }

        public bool GetMasterIndex(out int masterIndex)
        {
            string result;
            if (Send("DO6", out result))
            {
                try
                {
                    // Int32.Parse throws on an empty or non-numeric reply; the catch records the
                    // message and masterIndex falls back to -1.
                    masterIndex = Int32.Parse(result);
                    return true;
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                }
            }

            masterIndex = -1;
            return false;
        }

        public bool GetModuleCount(out int moduleCount)
        {
            string result;
            // A bare "DM" asks for the count, while GetModuleInfo appends a module index to the
            // same command.
            if (Send("DM", out result))
            {
                try
                {
                    moduleCount = Int32.Parse(result);
                    return true;
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                }
            }

            moduleCount = 0;
            return false;
        }

        public bool GetSerialNumber(int index, out uint serialNumber)
        {
            serialNumber = 0;

            // Builds the serial number from four one-byte replies, most significant first: for
            // index 2 the commands are DO792 to DO795, and replies 1, 2, 3 and 4 give 0x01020304,
            // which is 16909060.
            for(int i = 0; i < 4; i++)
            {
                string result;
                if (Send(string.Format("DO{0}", (784 + 4 * index + i)), out result))
                {
                    try
                    {
                        int serialNumberByte = Int32.Parse(result);
                        if (serialNumberByte >= 0 && serialNumberByte < 256)
                        {
                            // Four shifts of eight bits exactly fill the 32-bit uint, so no byte
                            // that was read is lost.
                            serialNumber = serialNumber << 8;
                            serialNumber = serialNumber | (uint)serialNumberByte;
                        }
                        else
                        {
                            LastError = "Inavlid response to 'DO" + (784 + 4 * index + i).ToString() + "' command: " + result;
                            return false;
                        }

                    }
                    catch (Exception ex)
                    {
                        // A reply that is not a number sets LastError and stops the read, which
                        // returns false.
                        LastError = ex.Message;
                        return false;
                    }
                }
                else
                {
                    // A failed send ends the read without a LastError of its own, and serialNumber
                    // keeps whatever bytes were already shifted in.
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Gets for the module with the given index the module information.
        /// </summary>
        /// <param name="index">The module index of the module to get the information for.</param>
        /// <param name="moduleInfo">If <c>true</c>, the method was successful, otherwise should be treated as invalid.</param>
        /// <returns>The module information for the requested module.</returns>
        public bool GetModuleInfo(int index, out IModuleInfo moduleInfo)
        {
            string result;
            if (Send("DM" + index.ToString(), out result))
            {
                try
                {
                    var segments = result.Split(",".ToCharArray());
                    // The fields are code, subcode, short name and long name; a long name that
                    // contains a comma yields more than four fields and is rejected.
                    if (segments.Length == 4)
                    {
                        UInt32 uSerial;
                        // Reading the serial number takes four more round trips; if any fails,
                        // only GetSerialNumber's LastError remains, and the method returns false
                        // with moduleInfo null.
                        if (GetSerialNumber(index, out uSerial))
                        {
                            // Convert.ToString writes the serial as a decimal number, such as
                            // "16909060".
                            moduleInfo = new ModuleInfo()
                            {
                                Index = index,
                                Code = UInt32.Parse(segments[0]),
                                SubCode = UInt32.Parse(segments[1]),
                                ShortName = segments[2],
                                LongName = segments[3],
                                SerialNumber = Convert.ToString(uSerial)
                            };
                            return true;
                        }
                    }
                    else
                    {
                        LastError = "Inavlid response to DM" + index.ToString() + " command: " + result;
                    }
                }
                catch(Exception ex)
                {
                    LastError = ex.Message;
                }
            }
            moduleInfo = null;
            return false;
        }
  
        /// <summary>
        /// Trims the answer from the CI-Server. E.g.: 
        /// 
        /// DM15
        /// 8,2565,08,CP-M16P-Mark1
        /// 
        /// will be trimmed to:
        /// 
        /// 8,2565,08,CP-M16P-Mark1
        /// 
        /// </summary>
        /// <param name="answer">answer to trim</param>
        /// <returns>trimmed answer</returns>
        public static string TrimAnswer(string answer)
        {
            // Walks every '\r' to find the last one and cuts there, dropping that return and
            // everything after it: "a\rb\rc" becomes "a\rb", and text with no '\r' comes back
            // unchanged.
            int lastReturnIndex = -1;

            int index = -1;
            while ((index = answer.IndexOf('\r', index + 1)) >= 0)
            {
                lastReturnIndex = index;
            }

            if (lastReturnIndex >= 0)
                answer = answer.Substring(0, lastReturnIndex);
            return answer;
        }

        /// <summary>
        /// Subclasses can override this to change text commands before sending; the default sends
        /// the text unchanged, and it applies only to Send(string).
        /// </summary>
        public virtual string PrepareSendCommand(string command)
        {
            return command;
        }

        #region IDisposable Member

        /// <summary>
        /// Forwards to the virtual Dispose(bool), which does nothing here, so any release of
        /// transport resources must come from a subclass override.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        #endregion
    }
}
