/*
 * Parses a raw diagnosis byte array into an ApDeviceDiagnosisFrame and its list of
 * ApDeviceDiagnosisEntry objects. TryParseApDeviceDiagnosisFrame reads a fixed 12-byte header,
 * then walks the entries one after another with a single running index until the byte count in the
 * header is used up. Each entry is built from count-prefixed lists, and the Flags and Arguments
 * fields are present only when the frame version is 1 or higher. The two Get helpers map raw bytes
 * to the status and timestamp-quality enums during that walk.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Engp.Methods.AP.Diagnosis
{
    public static class DiagnosisHelper
    {
        /// <summary>
        /// Header size: one version byte, one timestamp-quality byte, eight timestamp bytes and a
        /// two-byte length of the entry area that follows.
        /// </summary>
        private const int HeaderFieldLength = 12;

        /// <summary>
        ///     Tries to parse the given frame
        /// </summary>
        /// <param name="fullDiagDataBytes">The diagnosis frame</param>
        /// <param name="frame">The parsed diagnosis frame</param>
        /// <param name="errMsg">An error message in case of a parsing error</param>
        /// <returns>
        ///     Returns true if the frame could be parsed successfully, false in case of an error (see
        ///     <paramref name="errMsg" />)
        /// </returns>
        public static bool TryParseApDeviceDiagnosisFrame(byte[] fullDiagDataBytes, out ApDeviceDiagnosisFrame frame, out string errMsg)
        {
            // The frame and its entry list are assigned before any check, so the out parameter is
            // never null, and after a failure it keeps whatever was read so far.
            var entries = new List<ApDeviceDiagnosisEntry>();
            frame = new ApDeviceDiagnosisFrame
            {
                Entries = entries
            };
            errMsg = "";

            try
            {
                if (fullDiagDataBytes.Length < HeaderFieldLength)
                {
                    errMsg = "Invalid frame. At least 12 bytes have to be provided.";
                    return false;
                }

                frame.Version = fullDiagDataBytes[0];
                frame.TimestampQuality = GetDiagnosisTimestampQuality(fullDiagDataBytes[1]);
                // BitConverter reads in the host's byte order, so this and the later multi-byte
                // fields are decoded in that order.
                frame.Timestamp = BitConverter.ToUInt64(fullDiagDataBytes, 2);

                // A frame of exactly 12 bytes is a valid frame with no entries, and its length
                // field is never read.
                if (fullDiagDataBytes.Length > HeaderFieldLength)
                {
                    ushort diagFrameLength = BitConverter.ToUInt16(fullDiagDataBytes, 10);
                    ushort index = HeaderFieldLength;

                    // Loops while fewer bytes than the length field have been consumed after the
                    // header. Example: a version 1 entry with two arguments, one submodule and no
                    // channels takes 4+1+1+2+2+1+2+2+2+2 = 19 bytes, so index moves from 12 to 31
                    // and a length of 19 ends the loop. The check runs only before each entry, so
                    // an entry that runs past the length is still read in full.
                    while (diagFrameLength > index - HeaderFieldLength)
                    {
                        var arguments = new List<byte>();
                        var subModules = new List<ushort>();
                        var inputChannels = new List<ushort>();
                        var outputChannels = new List<ushort>();

                        var entry = new ApDeviceDiagnosisEntry
                        {
                            Id = BitConverter.ToUInt32(fullDiagDataBytes, index),
                            Arguments = arguments,
                            SubModules = subModules,
                            InputChannels = inputChannels,
                            OutputChannels = outputChannels
                        };
                        // The entry is added before its fields are read, so a failure partway
                        // through leaves a partly filled entry in the list.
                        entries.Add(entry);
                        index += 4;

                        entry.Status = GetApDiagnosisStatus(fullDiagDataBytes[index]);
                        index += 1;

                        // Version 0 frames have no flags byte and no argument list, so Arguments
                        // stays empty and Flags stays 0.
                        if (frame.Version >= 1)
                        {
                            entry.Flags = fullDiagDataBytes[index];
                            index += 1;

                            var argumentsCount = BitConverter.ToUInt16(fullDiagDataBytes, index);
                            index += 2;

                            for (int i = 0; i < argumentsCount; i++)
                            {
                                arguments.Add(fullDiagDataBytes[index]);
                                index += 1;
                            }
                        }

                        // ToBoolean treats any nonzero byte as true.
                        entry.IsModuleDiagnostic = BitConverter.ToBoolean(fullDiagDataBytes, index);
                        index += 1;

                        ushort submoduleCount = BitConverter.ToUInt16(fullDiagDataBytes, index);
                        index += 2;

                        for (int i = 0; i < submoduleCount; i++)
                        {
                            subModules.Add(BitConverter.ToUInt16(fullDiagDataBytes, index));
                            index += 2;
                        }


                        ushort inputChannelCount = BitConverter.ToUInt16(fullDiagDataBytes, index);
                        index += 2;

                        for (int i = 0; i < inputChannelCount; i++)
                        {
                            inputChannels.Add(BitConverter.ToUInt16(fullDiagDataBytes, index));
                            index += 2;
                        }


                        ushort outputChannelCount = BitConverter.ToUInt16(fullDiagDataBytes, index);
                        index += 2;

                        for (int i = 0; i < outputChannelCount; i++)
                        {
                            outputChannels.Add(BitConverter.ToUInt16(fullDiagDataBytes, index));
                            index += 2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                errMsg = e.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The cast maps the byte value as it is, with no check that it is a defined
        /// ApDiagnosisStatus member.
        /// </summary>
        public static ApDiagnosisStatus GetApDiagnosisStatus(byte status)
        {
            try
            {
                return (ApDiagnosisStatus) status;
            }
            catch
            {
                throw new NotSupportedException(string.Format("AP device status: {0} is not supported.", status));
            }
        }

        /// <summary>
        /// Same direct cast for the timestamp-quality byte, again without a defined-member check.
        /// </summary>
        public static DiagnosisTimestampQuality GetDiagnosisTimestampQuality(byte quality)
        {
            try
            {
                return (DiagnosisTimestampQuality) quality;
            }
            catch
            {
                throw new NotSupportedException(string.Format("Timestamp quality: {0} is not supported.", quality));
            }
        }
    }
}
