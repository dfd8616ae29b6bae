/*
 * Represents the CMMT-AS drive family and acts as the parent of its fieldbus variants. The public
 * constructor creates one instance each of the EC, PN, EP and MP variants through the protected
 * constructor, so each variant carries its own product table but no variant list.
 * GetDeviceTypeVariant walks those variants in that order and returns the first whose IsDevice
 * accepts the scanned device, falling back to the family object itself. Capability answers, "pck"
 * firmware handlers and the electric drive category are shared by the family and its variants
 * unless a variant overrides them.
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
    public class DeviceCMMT_AS_Base : DeviceBase
    {
        public const string ID = "{25D18F43-1CD7-4723-913B-CA3DD396F958}";
        /// <summary>
        /// Hardware type id shared by the family and all its variants; the variants' IsDevice
        /// compares it, parsed as the integer 23, with the id a scanned device reports.
        /// </summary>
        public const string UniqueDeviceId = "23";
		/// <summary>
		/// Filled only by the public constructor. On a variant it stays empty, so a variant reports
		/// no sub-variants and GetDeviceTypeVariant on it returns the variant itself.
		/// </summary>
		private readonly List<DeviceCMMT_AS_Base> _deviceTypeVariants = new List<DeviceCMMT_AS_Base>();

		public DeviceCMMT_AS_Base(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, UniqueDeviceId, new Guid(ID), "CMMT-AS", scanHandler, new List<ProductInfo>())
        {
	        _deviceTypeVariants.Add(new DeviceCMMT_AS_EC(scanHandler, commandManager));
	        _deviceTypeVariants.Add(new DeviceCMMT_AS_PN(scanHandler, commandManager));
	        _deviceTypeVariants.Add(new DeviceCMMT_AS_EP(scanHandler, commandManager));
	        _deviceTypeVariants.Add(new DeviceCMMT_AS_MP(scanHandler, commandManager));
		}

		/// <summary>
		/// Used by the variants. It must not populate _deviceTypeVariants, because creating
		/// variants here would make each variant construct further variants without end.
		/// </summary>
		protected DeviceCMMT_AS_Base(IScanHandler scanHandler, ICommandManager commandManager, Guid id,
			string hardwareTypeName, List<ProductInfo> productInfos) : base(commandManager, UniqueDeviceId, id, hardwareTypeName, scanHandler, productInfos)
		{
		}

		public override List<IDeviceType> GetDeviceTypeVariants()
		{
			// Returns a copy, so callers that add or remove entries do not change the family's own
			// list.
			return new List<IDeviceType>(_deviceTypeVariants);
		}

		public override IDeviceType GetDeviceTypeVariant(ScanInformationVar device)
		{
			foreach (var deviceVar in GetDeviceTypeVariants())
			{
				// The first match wins, so the order EC, PN, EP, MP set in the constructor decides
				// when more than one variant accepts a device.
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
			// For a network-scanned device the part number is its ApplicationType as text. For
			// example, 5340819 becomes "5340819", the same form as the PartNumber strings in the
			// variant tables.
			return Convert.ToString(nDev.ApplicationType);
		}

		public override string GetDeviceTypeName(uint appTypeId)
        {
            // Ignores appTypeId; the EC, EP and PN variants override this to map the number to an
            // order code.
            return HardwareTypeName;
        }
		public override string GetDeviceTypeDisplayName(uint appTypeId)
        {
            return GetDeviceTypeName(appTypeId);
        }

        public override string GetProductFamilyName(ScanInformationVar device)
        {
            // HardwareTypeName is "CMMT-AS" on the family object but the product group, such as
            // "CMMT-AS-EC", on a variant, because the variants pass their group as the name.
            return HardwareTypeName;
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

        public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
        {
            return false;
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

        public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
        {
            
            // Takes the first entry of GetFirmwareFileExtensions, so that list must never be
            // empty; here it is always "pck".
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
            // Passing null works here because this class's GetFirmwareFileExtensions never looks
            // at the device.
            IFirmwareHandler handler = new FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
            AttachBaseFirmwareHandlerProperties(handler, null);
            return handler;
        }
    }
}
