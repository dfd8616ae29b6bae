using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Instance that provides a device repository for CDS.
    /// </summary>
    public interface ICdsDeviceRepository3 : ICdsDeviceRepository2
    {
        /// <summary>
        /// Returns true if a device is a plc device
        /// Used in the MPD plugin
        /// routes to CDS function IecLibrary.IsPLC
        /// </summary>
        /// <param name="codesysDeviceIdentification">device identification</param>
        bool IsPLC(string codesysDeviceIdentification);
    }
}
