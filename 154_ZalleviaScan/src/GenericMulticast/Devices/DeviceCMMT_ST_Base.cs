/*
 * Represents the CMMT-ST drive family and holds its PN, EC, EP and MP variants, which the public
 * constructor creates through the protected constructor. GetDeviceTypeVariant returns the first
 * variant, in that order, whose IsDevice accepts a scanned device, or the family object when none
 * does. The family and its variants share the capability answers, the "pck" firmware handlers and
 * the electric drive category. Part numbers of network-scanned devices are their ApplicationType
 * as text.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Zallevia.EditorSDK;
using Zallevia.Firmware;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
using Zallevia.Scan.GenericMulticast.Services;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol;
using Zallevia.Scan.Protocol.Multicast;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast.Devices
{
    public class DeviceCMMT_ST_Base : DeviceBase
    {
	    /// <summary>
	    /// Populated only by the public constructor; each variant's own list stays empty, so
	    /// variants report no sub-variants.
	    /// </summary>
	    private readonly List<DeviceCMMT_ST_Base> _deviceTypeVariants = new List<DeviceCMMT_ST_Base>();
	    private const string ID = "436ABC71-A53F-4749-BFFF-71B8847F3929";
	    private const string HARDWARE_TYPE_NAME = "CMMT-ST";
	    /// <summary>
	    /// Hardware type id shared by the family and its variants; the variants' IsDevice compares
	    /// it as the integer 33.
	    /// </summary>
	    public const string UniqueDeviceId = "33";
		public DeviceCMMT_ST_Base(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, UniqueDeviceId, new Guid(ID), HARDWARE_TYPE_NAME, scanHandler, new List<ProductInfo>())
		{
			_deviceTypeVariants.Add(new DeviceCMMT_ST_PN(scanHandler, commandManager));
			_deviceTypeVariants.Add(new DeviceCMMT_ST_EC(scanHandler, commandManager));
			_deviceTypeVariants.Add(new DeviceCMMT_ST_EP(scanHandler, commandManager));
			_deviceTypeVariants.Add(new DeviceCMMT_ST_MP(scanHandler, commandManager));
		}

		/// <summary>
		/// Leaves _deviceTypeVariants empty so that constructing a variant does not create further
		/// variants.
		/// </summary>
		protected DeviceCMMT_ST_Base(IScanHandler scanHandler, ICommandManager commandManager, Guid id,
			string hardwareTypeName, List<ProductInfo> productInfos) : base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
		{
		}

		public override List<IDeviceType> GetDeviceTypeVariants()
		{
			return new List<IDeviceType>(_deviceTypeVariants);
		}

		public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
		{
			foreach (var deviceVar in GetDeviceTypeVariants())
			{
				// The first match wins, in the order PN, EC, EP, MP.
				if (deviceVar.IsDevice(device))
					return deviceVar;
			}
			return this;
		}

		public override string GetPartNumber(ScanInformationVar device)
		{
			var nDev = device as NetInformationVar;
			if (nDev == null)
				return base.GetPartNumber(device);
			// For example, an ApplicationType of 8084004 becomes "8084004", the PartNumber form
			// used in the variant tables.
			return Convert.ToString(nDev.ApplicationType);
		}

		public override string GetDeviceTypeName(uint appTypeId)
		{
			return HardwareTypeName;
		}
		public override string GetDeviceTypeDisplayName(uint appTypeId)
		{
			return GetDeviceTypeName(appTypeId);
		}

		public override string GetProductFamilyName(ScanInformationVar device)
		{
			// Returns the constant "CMMT-ST" even on a variant, whose HardwareTypeName is its
			// product group instead.
			return HARDWARE_TYPE_NAME;
		}

		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}

		public override bool IsRecoveryPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
		{
			return true;
		}
		public override bool IsTelnetSessionPossible(ScanInformationVar device)
		{
			return false;
		}

		public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
		{
			return true;
		}
		public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
		{
			return true;
		}
		public override bool IsHostNameValidUri(ScanInformationVar device)
		{
			return false;
		}
		public override bool IsDNSServerSettingPossible(ScanInformationVar informationVar)
		{
			return false;
		}

		protected override void AppendCategories(List<DeviceCategory> catList)
		{
			base.AppendCategories(catList);
			catList.Add(DeviceCategory.ElectricDrive);
		}

		public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
		{
			return new List<string> { "pck" };
		}

		public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider,
			string lateBindingPath, ScanInformationVar device)
		{

			// Only the first extension is used, so GetFirmwareFileExtensions must return at least
			// one entry.
			IFirmwareHandler handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
			AttachFirmwareHandlerProperties(handler, serviceProvider, lateBindingPath, device);
			return handler;
		}

		public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
		{
			IFirmwareHandler handler = new FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
			AttachBaseFirmwareHandlerProperties(handler, device);
			return handler;
		}
		public override IFirmwareHandler CreateFirmwareHandler()
		{
			// The null device is accepted because GetFirmwareFileExtensions here does not look at
			// it.
			IFirmwareHandler handler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
			AttachBaseFirmwareHandlerProperties(handler, null);
			return handler;
		}
		public override bool IsHomePageLaunchPossible(ScanInformationVar device)
		{
			return true;
		}
		public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
		{
			return false;
		}
	}
}
