/*
 * Sets up the shared base firmware manager with the "CPX-FB43" string and the derived file
 * manager.
 */
using Zallevia.Firmware.CPX_FB4x.Base;

namespace Zallevia.Firmware.CPX_FB43
{
	public class FirmwareManager: global::Zallevia.Firmware.CPX_FB4x.Base.FirmwareManager
	{
		/// <summary>
		/// Each instance builds its own new file manager instead of sharing one.
		/// </summary>
		public FirmwareManager() : base("CPX-FB43", new FirmwareFileManager())
		{
		}
    
    public override string DeviceType => ConstDeviceType;
	}
}
