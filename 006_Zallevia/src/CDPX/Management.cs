/*
 * Recognises one family of parent devices, which all have type 0x1000 and one of three exact id
 * strings, and decides which child device types may sit under them. Supports first runs the parent
 * through IsCDPX, then maps the child type to Allowed, Multiple or None. IsSupported applies the
 * same parent check to a device object's identification.
 */
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CoDeSys.Management;
using System;

namespace Zallevia.CDPX
{
	[TypeGuid( "{8F2CF67E-5725-483C-AC83-B8C4B9E2E034}" )]
	public class Management : Zallevia.CoDeSys.Shared.ManagementBase
	{
		public const String DEVICEIDENTIFICATION_GUID = "{05ee0b98-6639-4276-bc32-b75578b819ef}";

		static public bool IsCDPX( IDeviceIdentification device )
		{
			// A null identification yields false before any of the id checks read Type or Id.
			return ( device != null
				&& ( IsCDPX_A( device.Type, device.Id ) || IsCDPX_B(device.Type, device.Id) || IsCDPX_E(device.Type, device.Id ) ) );
		}

		public static DeviceSupport Supports(IDeviceIdentification parentDevice, int type, String id)
		{
			if (!IsCDPX(parentDevice))
				return DeviceSupport.None;

			// Only the child type decides the result; id is never read. For example, 0x84DA under
			// a matching parent gives Allowed, and 0x1000 gives None.
			switch (type)
			{
				// Gateway
				case 0x0010: // MotionCtrl
				case 0x84D1:
				case 0x84DA:
					return DeviceSupport.Allowed;
				// Axes
				case 0x0011:
				case 0x00a0:
				case 0x81B0:
				case 0x8214:
					return DeviceSupport.Multiple;
				default:
					return DeviceSupport.None;
			}
		}

		public override bool IsSupported( IDeviceObject device )
		{
			return IsCDPX(device.DeviceIdentification);
		}

		static public bool IsCDPX_A( Int32 type, String id )
		{
            // The comparison is exact, case-sensitive string equality, so the embedded space must
            // match too.
            return type == 0x1000 && id == "10A3 0001";
		}
        static public bool IsCDPX_B(Int32 type, String id)
        {
            return type == 0x1000 && id == "10A3 0004";
        }
        static public bool IsCDPX_E(Int32 type, String id)
        {
            return type == 0x1000 && id == "10A3 0003";
        }
    }
}
