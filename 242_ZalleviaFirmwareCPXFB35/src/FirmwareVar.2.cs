namespace Zallevia.Firmware.CPX_FB35 
{
    /// <summary>
    /// Represents the value of a firmware variant (".7z" files).
    /// </summary>
    public class FirmwareVar : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareVar
    {      
    }
}
