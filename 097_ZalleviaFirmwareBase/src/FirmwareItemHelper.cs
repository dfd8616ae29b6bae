/*
 * Turns an IFirmwareItem's support lists into comma-separated text for display, returning "empty"
 * when there is nothing to show, and splits a combined hardware version string into two parts.
 */
using System;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base
{
	public partial class FirmwareItemHelper
	{
		public static string GetSupportedApplicationTyes(IFirmwareItem firmwareItem)
		{
			string result = "";
			if (firmwareItem == null || firmwareItem.SupportedSoftwareIDs.Length == 0)
				return "empty";

			foreach (int type in firmwareItem.SupportedSoftwareIDs)
				result += Convert.ToString(type) + ", ";

			// For the IDs {3, 7}, the loop builds "3, 7, ". TrimEnd then drops the space and
			// TrimEnd(',') drops the comma, which gives "3, 7".
			return result.TrimEnd().TrimEnd(',');
		}

		public static string GetSupportedHardwareVersions(IFirmwareItem firmwareItem)
		{
			string result = "";

			if (firmwareItem?.SupportedHardwareTypeVersions == null || firmwareItem.SupportedHardwareTypeVersions.Length == 0) 
				return "empty";

			foreach (string type in firmwareItem.SupportedHardwareTypeVersions)
				result += type + ", ";

			return result.TrimEnd().TrimEnd(',');
		}

		public static string GetSupportedHardwareTypes(IFirmwareItem firmwareItem)
		{
			string result = "";

			if (firmwareItem?.SupportedHardwareVersions == null || firmwareItem.SupportedHardwareVersions.Length == 0) 
				return "empty";

			foreach (uint type in firmwareItem.SupportedHardwareVersions)
				result += type != FirmwareItem.VersionToForce ? Devices.GetHardwareTypeName(type) + ", " : "all devices, ";

			return result.TrimEnd().TrimEnd(',');
		}

		public static void ExtractVersions(string hwVersions, out string hwCPUversions, out string hwIOversions)
		{
			// Splits at the first ';', so "1,2;5" gives "1,2" and "5". Without a ';', IndexOf
			// returns -1 and Substring throws ArgumentOutOfRangeException.
			var pos = hwVersions.IndexOf(';');
			hwCPUversions = hwVersions.Substring(0, pos);		
			hwIOversions = hwVersions.Substring(pos + 1);		
		}
	}
}
