/*
 * Describes the Ethernet/IP variant of the CMMT-ST family, which has one product. It reports that
 * a reboot is not possible while still answering true for a reboot after an IP address change.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.Multicast;

namespace Zallevia.Scan.GenericMulticast.Devices
{
	public class DeviceCMMT_ST_EP : DeviceCMMT_ST_Base
	{
		private const string ProductGroup = "CMMT-ST-EP";
		private const string ProductGroupDescription = "CMMT-ST Ethernet/IP";
		private  const string ID = "D746A199-65CB-4D5D-8BD0-651847C6EE42";
		/// <summary>
		/// The product group "CMMT-ST-EP" becomes this variant's HardwareTypeName.
		/// </summary>
		public DeviceCMMT_ST_EP(IScanHandler scanHandler, ICommandManager commandManager)
			: base(scanHandler, commandManager, new Guid(ID), ProductGroup, new List<ProductInfo>
			{
				new ProductInfo(new Guid("{72507BA0-806C-444C-905F-434DF7943A4B}"), 8084006, "8084006", "CMMT-ST-C8-1C-EP-S0", ProductGroup, ProductGroupDescription)
			})
		{
		}

		public override bool IsDevice(ScanInformationVar device)
		{
			var nDev = device as NetInformationVar;
			// Only a NetInformationVar reporting hardware type 33 reaches the product lookup.
			if (nDev == null || nDev.HardwareTypeId != Convert.ToInt32(HardwareTypeId))
				return false;

			return GetProductInfo(device) != null;
		}

		public override bool IsRebootPossible(ScanInformationVar device) => false;

		/// <summary>
		/// Returns the same true as the family base.
		/// </summary>
		public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device) => true;

		public override bool SupportsInternetUpdate { get { return true; } }

		public override string GetDeviceTypeName(uint appTypeId)
		{
			foreach (var info in GetProductInformations(null))
			{
				// appTypeId 8084006 yields "CMMT-ST-C8-1C-EP-S0", and other numbers yield
				// "CMMT-ST-EP".
				if (Convert.ToUInt32(info.PartNumber) == appTypeId)
					return info.OrderCode;
			}
			return HardwareTypeName;
		}
		public override string GetDeviceTypeDisplayName(uint appTypeId)
		{
			return GetDeviceTypeName(appTypeId);
		}

	}
}
