/*
 * Addresses one controller parameter by axis, data identifier, instance number and array index, as
 * a mutable struct that is copied on assignment.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers
{
    public struct CmmtParameterAddress
    {
        #region public properties

        public ushort AxisId;
        public uint   DataId;
        public ushort InstanceNr;
        public ushort ArrayIndex;

        #endregion
    }
}
