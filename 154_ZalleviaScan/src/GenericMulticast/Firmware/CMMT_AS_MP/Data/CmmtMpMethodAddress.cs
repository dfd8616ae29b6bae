namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    /// <summary>
    /// Address of a device method in the EngP header: axis (2 bytes), method id (4), instance (2),
    /// the payload lengths of request and answer and the block count (4 bytes each).
    /// Two addresses are equal when axis, method id and instance are equal (what an answer carries back).
    /// </summary>
    public class CmmtMpMethodAddress
    {
        public ushort AxisId { get; set; }

        public uint MethodId { get; set; }

        public ushort InstanceNr { get; set; }

        public uint RequestPayLoadLength { get; set; }

        public uint ResponsePayLoadLength { get; set; }

        public uint BlockCount { get; set; }

        public override bool Equals(object obj)
        {
            CmmtMpMethodAddress other = obj as CmmtMpMethodAddress;
            return other != null && other.AxisId == AxisId && other.MethodId == MethodId && other.InstanceNr == InstanceNr;
        }

        public override int GetHashCode()
        {
            return (int)MethodId ^ (AxisId << 16) ^ InstanceNr;
        }

        public override string ToString()
        {
            return string.Format("axis {0}, method {1}, instance {2}", AxisId, MethodId, InstanceNr);
        }
    }
}
