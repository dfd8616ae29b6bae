namespace Zallevia.Scan.GenericMulticast.Firmware.CMAD.Managers
{
    /// <summary>
    /// Compatibility check of the CMAD (which DeviceCMAD hands to the CMMT_AS_MP firmware handler): the CMAD firmware files
    /// carry the same controller list and compatibility index range, so the CMMT_AS_MP check applies unchanged.
    /// </summary>
    internal class CompatibilityManager : CMMT_AS_MP.Managers.CompatibilityManager
    {
    }
}
