/*
 * Recognises three controller variants by comparing a device's type code and id string, and
 * reports which child device types each variant may carry. IsCPX combines the three exact-match
 * checks. Supports uses IsCPX to gate a lookup that returns Predefined, Generic or NotSupported.
 * IsSupported applies the same test to a project's device object.
 */
using System;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys;
using Zallevia.CoDeSys;
using Zallevia.CoDeSys.Shared;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.Utilities;
using _3S.CoDeSys.DeviceCommunicationEditorObject;
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.TaskConfig;
using _3S.CoDeSys.ImplementationObject;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Project;
using Zallevia.CoDeSys.Management;

namespace Zallevia.CPXCEC
{
	[TypeGuidAttribute("{71A89BCC-2425-43B4-931C-8A582FDE5250}")]
	public class Management : ManagementBase
	{
		public const string DEVICEIDENTIFICATION_GUID = "{05ee0b98-6639-4276-bc32-b75578b819ef}";

		#region Devices
		/// <summary>
		/// Check if given device is a SPS.
		/// </summary>
		/// <param name="device">Device</param>
		/// <returns>If it's a SPS. </returns>
		public static bool IsCPX(IDeviceIdentification device)
		{
			// A null identification counts as not recognised, so Supports also returns
			// NotSupported when given a null parent.
			if (device == null)
				return false;
			else
				return IsCPX_CEC_S1(device.Type, device.Id) || IsCPX_CEC_C1(device.Type, device.Id) || IsCPX_CEC_M1(device.Type, device.Id);
		}

		public static DeviceSupport Supports(IDeviceIdentification parentDevice, int type, string id)
		{
			DeviceSupport retval = DeviceSupport.NotSupported;
			if (IsCPX(parentDevice))
			{
				switch (type)
				{
					// Type 0x0010 is Predefined only under the C1 or M1 variants; under S1 it
					// stays NotSupported.
					case 0x0010:
					{
						if (IsCPX_CEC_C1(parentDevice.Type, parentDevice.Id)
						|| IsCPX_CEC_M1(parentDevice.Type, parentDevice.Id)
						)
							retval = DeviceSupport.Predefined;
						break;
					}
					// These six types are Generic under any of the three variants, and any other
					// type code falls through and stays NotSupported.
					case 0x0011:
					case 0x00A0:
					case 0x81B0:
					case 0x8214:
					case 0x84D1:
					case 0x84DA:
					{
						retval = DeviceSupport.Generic;
						break;
					}
				}
			}
			return retval; 
		}

		public static bool IsCPX_CEC_S1(int type, string id)
		{
			// Both the type and the id must match exactly, and the id comparison is ordinal, so
			// case and the inner space matter.
			return (type == 0x1000) && (id == "103D 9C4A");
		}
				
		public static bool IsCPX_CEC_C1(int type, string id)
		{
			return (type == 0x1000) && (id == "103D 9C4B");
		}
				
		public static bool IsCPX_CEC_M1(int type, string id)
		{
			return (type == 0x1006) && (id == "103D 9C4C");
		}
		#endregion

		public override bool IsSupported(IDeviceObject device)
		{
			// Only the device's identification is checked, and the device itself must not be null
			// because its property is read directly.
			return IsCPX(device.DeviceIdentification);
		}

	}
}
