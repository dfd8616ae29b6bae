namespace Zallevia.Scan.GenericMulticast.Firmware.CAMF.Managers
{
    /// <summary>
    /// Compatibility check of the CAMF (which DeviceCAMF hands to the CMMT_AS_MP firmware handler): its firmware files carry
    /// the same controller list and compatibility index range, so the CMMT_AS_MP check applies unchanged.
    /// </summary>
    internal class CompatibilityManager : CMMT_AS_MP.Managers.CompatibilityManager
    {
    }
}
