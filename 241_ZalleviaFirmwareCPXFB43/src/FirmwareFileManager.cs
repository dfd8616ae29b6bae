/*
 * Derives a file manager type that adds nothing to the shared base class.
 */
using Zallevia.Firmware.CPX_FB4x.Base;

namespace Zallevia.Firmware.CPX_FB43
{
	public class FirmwareFileManager: global::Zallevia.Firmware.CPX_FB4x.Base.FirmwareFileManager
	{
	}
}
