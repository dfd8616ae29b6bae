/*
 * Adds nothing to the inherited base file manager; it only gives this namespace its own file
 * manager type.
 */
using Zallevia.Firmware.CPX_FB4x.Base;

namespace Zallevia.Firmware.CPX_FB45
{
    public class FirmwareFileManager : CPX_FB4x.Base.FirmwareFileManager
    {
    }
}
