/*
 * Parses firmware from a DataReader into an IFirmwareRoot and returns a LoadStates value.
 * ParseHeader and Parse share this shape, and one Parse overload takes the hardware type id as a
 * string, although IFirmwareRoot exposes it as uint.
 */
using Zallevia.Data;
using Zallevia.Scan.GenericUnicast.Firmware.Data;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public interface IFFWUFirmwareLoader
    {
        LoadStates ParseHeader(DataReader fwData, out IFirmwareRoot firmware);
        LoadStates Parse(DataReader fwData, out IFirmwareRoot firmware);
        LoadStates Parse(DataReader fwData, string hardwareTypeId, out IFirmwareRoot firmware);
    }
}
