/*
 * Describes, read-only, one extra parameter reported for a scanned device through
 * ICdsScannedDevice.AdditionalParams.
 */
namespace Zallevia.CoDeSys.Contract.Scan
{
    public interface IAdditionalParameter
    {
        int Index { get; }
        long ParameterID { get; }
        ushort Len { get; }
        ushort Type { get; }
        string Value { get; }
        bool Hidden { get; }
    }
}
