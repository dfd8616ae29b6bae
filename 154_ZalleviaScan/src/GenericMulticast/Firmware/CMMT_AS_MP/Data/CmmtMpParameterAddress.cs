namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    /// <summary>
    /// Address of a device parameter: axis (2 bytes), data id (4), instance (2), array index (2).
    /// Two addresses are equal when all four parts are equal.
    /// </summary>
    public class CmmtMpParameterAddress
    {
        public ushort AxisId { get; set; }

        public uint DataId { get; set; }

        public ushort InstanceNr { get; set; }

        public ushort ArrayIndex { get; set; }

        public override bool Equals(object obj)
        {
            CmmtMpParameterAddress other = obj as CmmtMpParameterAddress;
            return other != null && other.AxisId == AxisId && other.DataId == DataId && other.InstanceNr == InstanceNr && other.ArrayIndex == ArrayIndex;
        }

        public override int GetHashCode()
        {
            return (int)DataId ^ (AxisId << 16) ^ (InstanceNr << 8) ^ ArrayIndex;
        }

        public override string ToString()
        {
            return string.Format("axis {0}, data {1}, instance {2}, index {3}", AxisId, DataId, InstanceNr, ArrayIndex);
        }
    }
}
