/*
 * Decodes the fixed 32-byte header of an error log notification into read-only fields, and passes
 * the 8-byte origin block at offset 8 to Origin. Multi-byte fields are read with BitConverter in
 * the machine's byte order. Bytes past offset 31 are never read here, and an array shorter than 32
 * bytes throws at the first read that runs past its end.
 */
using System;

namespace Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog
{
    /// <summary>
    /// The layout is: offset 0 timestamp (8 bytes), 8 origin (8), 16 diagnostic id (4), 20
    /// arguments length (4), then one byte each for offsets 24 to 31.
    /// </summary>
    public class ApErrorLogFrame
    {
        public ApErrorLogFrame(byte[] apNotificationFrameBytes)
        {
            Timestamp = BitConverter.ToUInt64(apNotificationFrameBytes, 0);
            var data = new byte[8];
            // Copies exactly 8 bytes because the Origin constructor rejects any other length.
            Array.Copy(apNotificationFrameBytes, 8, data, 0, data.Length);
            ErrorLogEntryOrigin = new Origin(data);
            DiagnosticId = BitConverter.ToUInt32(apNotificationFrameBytes, 16);
            ArgumentsTotalLength = BitConverter.ToUInt32(apNotificationFrameBytes, 20);
            Version = apNotificationFrameBytes[24];
            TimeStampQuality = apNotificationFrameBytes[25];
            NotificationType = apNotificationFrameBytes[26];
            Flags = apNotificationFrameBytes[27];
            //Only for Acknowledged notifications 
            AckType = apNotificationFrameBytes[28];
            Severity = apNotificationFrameBytes[29];
            FaultReaction = apNotificationFrameBytes[30];
            RestartBehaviour = apNotificationFrameBytes[31];
        }

        public ulong Timestamp { get; }

        public Origin ErrorLogEntryOrigin { get; }

        public uint DiagnosticId { get; }

        public uint ArgumentsTotalLength { get; }

        public byte Version { get; }

        public byte TimeStampQuality { get; }

        public byte NotificationType { get; }

        public byte Flags { get; }

        public byte AckType { get; }

        public byte Severity { get; }

        public byte FaultReaction { get; }

        public byte RestartBehaviour { get; }
    }

    public class Origin
    {
        /// <summary>
        /// Throws ArgumentException for null or for any length other than 8. The block splits into
        /// four 16-bit fields: module, submodule, channel and type.
        /// </summary>
        public Origin(byte[] data)
        {
            if (data == null
                || data.Length != 8)
            {
                throw new ArgumentException("data");
            }

            Module = BitConverter.ToUInt16(data, 0);
            SubModule = BitConverter.ToUInt16(data, 2);
            Channel = BitConverter.ToUInt16(data, 4);
            Type = BitConverter.ToUInt16(data, 6);
        }

        public ushort Module { get; }

        public ushort SubModule { get; }

        public ushort Channel { get; }

        /// <summary>
        /// ApErrorLogEntry reads this as the origin type code, 0 to 6.
        /// </summary>
        public ushort Type { get; }
    }
}
