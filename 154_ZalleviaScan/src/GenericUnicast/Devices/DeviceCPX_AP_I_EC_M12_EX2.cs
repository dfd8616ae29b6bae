/*
 * Describes one hardware type to the scan framework by subclassing DeviceBase. The constructor
 * registers a hardware type id, a GUID, the type name and a single ProductInfo, and the overrides
 * answer the framework's per-device questions. Every capability query returns a fixed value
 * whatever device is passed in, so no firmware download, reboot, telnet, diagnosis,
 * identification, IP setting, home page or ENGP use is offered. Part number, order code and device
 * type name come from the list returned by GetProductInformations. The display string adds the
 * ENGP flags that the scanned device reports in its generic information.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.GenericUnicast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Zallevia.Scan.GenericUnicast.Devices
{
	public class DeviceCPX_AP_I_EC_M12_EX2 : DeviceBase
	{
		private enum Device
		{
			CPX_AP_I_EC_M12_EX2 = 1
		}

		/// <summary>
		/// BlackListItem joins this with HARDWARE_TYPE_NAME. The constructor parses the same string
		/// with new Guid, so it must stay a valid GUID literal or construction throws
		/// FormatException.
		/// </summary>
		internal const string ID = "{5427A00C-9A48-424A-B753-66396A4CFD0C}";
		internal const string HARDWARE_TYPE_NAME = "CPX_AP_I_EC_M12_EX2";

		private const string ProductGroup = "CPX_AP_I_EC_M12_EX2";
		private const string ProductGroupDescription = "CPX-AP-I EtherCat interface";

		/// <summary>
		/// The product list holds exactly one entry. The Count == 1 checks below take that entry's
		/// values only when GetProductInformations yields a single product, and otherwise fall
		/// back.
		/// </summary>
		public DeviceCPX_AP_I_EC_M12_EX2(IScanHandler scanHandler, ICommandManager commandManager)
		: base(
			commandManager: commandManager,
			hardwareTypeId: "50",
			guid: new Guid(ID),
			hardwareTypeName: HARDWARE_TYPE_NAME,
			scanHandler: scanHandler,
			productInfos: new List<ProductInfo>
			{
				new ProductInfo(new Guid("{EBE2F3F7-D5D0-40FB-8CBE-A136CCCC140B}"), 1, "99999999", HARDWARE_TYPE_NAME, ProductGroup, ProductGroupDescription),
			})
		{
		}

		public static string BlackListItem()
		{
			// Gives the GUID text, one space, then CPX_AP_I_EC_M12_EX2.
			return string.Format("{0} {1}", ID, HARDWARE_TYPE_NAME);
		}

		//Does not support the update over the internet
		public override bool SupportsInternetUpdate { get { return false; } }

		/// <summary>
		/// The device argument is ignored here and in each capability override below, so every
		/// answer is fixed for this hardware type.
		/// </summary>
		public override bool SupportsENGPoverENGT(ScanInformationVar device)
		{
			return false;
		}

		public override bool SupportsENGP(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}

		public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
		{
			// A new empty list on each call, which matches IsFirmwareDownloadPossible returning
			// false.
			return new List<string> { };
		}

		public override string GetDescription(ScanInformationVar device)
		{
			return ProductGroupDescription;
		}

		public override string GetProductFamilyName(ScanInformationVar device)
		{
			return "CPX-AP-I";
		}

		public override string GetPartNumber(ScanInformationVar device)
		{
			List<ProductInfo> products = GetProductInformations(device);
			// This lookup uses the scanned device. A null result, or any count other than one (for
			// example two entries), goes to the DeviceBase implementation.
			return products != null && products.Count == 1 ? products[0].PartNumber : base.GetPartNumber(device);
		}

		public override string GetNOC(ScanInformationVar device)
		{
			// The lookup passes null instead of the device, so the device argument plays no part
			// in the result. Without a single product the result is an empty string.
			List<ProductInfo> products = GetProductInformations(null);
			return products != null && products.Count == 1 ? products[0].OrderCode : string.Empty;
		}

		public override string GetDeviceTypeName(uint appTypeId)
		{
			//The CPX-AP-I cannot be updated. In this case the NOC is send as device type
			List<ProductInfo> products = GetProductInformations(null); //this returns the product information
			// appTypeId is not used. Without a single product the hardware type name is returned
			// in place of an order code.
			return products != null && products.Count == 1 ? products[0].OrderCode : HardwareTypeName;
		}

		public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsHomePageLaunchPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsRebootPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsTelnetSessionPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsDiagnosePossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsIdentificationPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsIPAddressSettingPossible(ScanInformationVar device)
		{
			return false;
		}

		public override string GetGenericDisplayString(ScanInformationVar device, bool console)
		{
			NetInformationVar net = device as NetInformationVar;
			// A device that is not a NetInformationVar, or has no generic information, gets an
			// empty string rather than the base text.
			if (net == null || net.ContainsGenericDeviceInformation == false)
				return string.Empty;

			string str = base.GetGenericDisplayString(device, console);
			var info = new GenericProtocolDeviceInformation(net.GenericDeviceInformation);
			// These flags come from the device's reported data, so they can read True even though
			// SupportsENGP and SupportsENGPoverENGT above always return false.
			str += "ENGP over ENGT:" + "\t" + info.SupportsENGPoverENGT().ToString() + Environment.NewLine;
			str += "ENGP:" + "\t\t" + info.SupportsENGP().ToString() + Environment.NewLine;
			return str;
		}

		public override string ToString()
		{
			// Returns the same constant passed to the base constructor as hardwareTypeName.
			return HARDWARE_TYPE_NAME;
		}
	}
}
