/*
 * Maps a port status record to and from the SMI binary stream. Seven single bytes (state,
 * qualifier, revision, rate, master cycle time, input and output lengths) come first. They are
 * followed by a 2-byte vendor ID, a 4-byte device ID, a one-byte count of diagnostic entries
 * written through the writer's DiagEntry overload, and two length-prefixed strings for product ID
 * and serial number. Both directions end with the base implementation.
 */
using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Port status data. Returned with a ReadRequest to the Status VarAddress.
    /// </summary>
    [Serializable]
    public class PortStatus : LinkedDataObject<PortStatus>
    {
        private DiagEntry[] _diagEntries;

        public SmiState State { get; set; }

        public PortQualifierInfo PQI { get; set; }
        public byte RevisionId { get; set; }
        public TransmissionRate TxRate { get; set; }
        public CycleTime MasterCycleTime { get; set; }
        public byte InputDataLength { get; set; }
        public byte OutputDataLength { get; set; }
        /// <summary>
        /// Vendor ID: 310 = Zallevia
        /// </summary>
        public ushort VendorId { get; set; }
        /// <summary>
        /// Device ID/Module Type (284-295 = AL1302)
        /// </summary>
        public uint DeviceId { get; set; }

        public DiagEntry[] DiagEntries
        {
            // Never null: an unset or null array reads as empty, so WriteTo writes a zero count.
            get => _diagEntries ?? Array.Empty<DiagEntry>();
            set => _diagEntries = value;
        }

        public PString ProductId { get; } = new PString();
        public PString SerialNumber { get; } = new PString();

        public override void WriteTo(SmiBinaryWriter writer)
        {
            // Only the low byte of the int-backed state is sent; every defined SmiState fits, the
            // largest being 0xFF.
            writer.Write((byte)State);
            writer.Write((byte)PQI);
            writer.Write(RevisionId);
            writer.Write((byte)TxRate);
            writer.Write((byte)MasterCycleTime);
            writer.Write(InputDataLength);
            writer.Write(OutputDataLength);
            writer.Write(VendorId);
            writer.Write(DeviceId);
            var entries = DiagEntries;
            // The array must hold 255 entries or fewer, since its length is cast to a single byte.
            writer.Write((byte)entries.Length);
            foreach (var entry in entries)
            {
                writer.Write(entry);
            }
            ProductId.WriteTo(writer);
            SerialNumber.WriteTo(writer);
            base.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            State = (SmiState)reader.ReadByte();
            PQI = (PortQualifierInfo)reader.ReadByte();
            RevisionId = reader.ReadByte();
            TxRate = (TransmissionRate)reader.ReadByte();
            MasterCycleTime = (CycleTime)reader.ReadByte();
            InputDataLength = reader.ReadByte();
            OutputDataLength = reader.ReadByte();
            VendorId = reader.ReadUInt16();
            DeviceId = reader.ReadUInt32();
            var entryCount = reader.ReadByte();
            // Replaces any previous array; a zero count leaves an empty array and the loop does
            // nothing.
            DiagEntries = new DiagEntry[entryCount];
            for (var i = 0; i < entryCount; i++)
            {
                DiagEntries[i] = reader.ReadDiagEntry();
            }
            ProductId.ReadFrom(reader);
            SerialNumber.ReadFrom(reader);
            base.ReadFrom(reader);
        }

        protected override string ToSingleString()
        {
            // Vendor and device IDs and the diagnostic entries are left out of this text.
            return $"State = {State}, PQI = ({PQI}), Rev = {RevisionId}, TxRate = {TxRate}, CycleTime = {MasterCycleTime}, InLen = {InputDataLength}, OutLen = {OutputDataLength}, Product = '{ProductId}', SerNum = '{SerialNumber}'";
        }
    }
}
