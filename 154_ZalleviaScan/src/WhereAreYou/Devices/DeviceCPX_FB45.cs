/*
 * Describes the CPX-FB45 node for DeviceCPX_Profinet in the same pattern as FB44. The hardware
 * name and a one-entry product list go to the base, and a separate display name is reported to
 * callers. The description and part number are read from the first product information entry, and
 * the other overrides return constants.
 */
using System;

using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
		/// <summary>
		/// Zallevia CPX profinet device handler
		/// </summary>
		public class DeviceCPX_FB45 : DeviceCPX_Profinet
		{
			public const string ID = "{A0DC8C3E-90B2-441E-9072-9339CE4F47DC}";
			private const string HARDWARE_TYPE_NAME = "CPX-FB45";
            /// <summary>
            /// Not the same text as HARDWARE_TYPE_NAME. This is only what GetDeviceTypeDisplayName
            /// reports.
            /// </summary>
            private const string DEVICE_DISPLAY_NAME = "CPX-M-FB45";
            private const string HARDWARE_TYPE_ID = "32";

			/// <summary>
			/// The product list holds one ProductInfo, named with HARDWARE_TYPE_NAME so it matches
			/// the hardware name passed alongside.
			/// </summary>
			public DeviceCPX_FB45(IScanHandler scanHandler, ICommandManager commandManager)
				: base(commandManager, HARDWARE_TYPE_ID, new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>
			           {
			           	new ProductInfo(new Guid("{DFB82BBA-138B-4F35-9868-4EA4D6DFCF35}"), 1, "8110371", HARDWARE_TYPE_NAME, "CPX", "Fieldbus node ProfiNet AIDA, fiber optic")
			           })
			{
			}

			/// <summary>
			/// Returns the same name for every appTypeId.
			/// </summary>
			public override string GetDeviceTypeDisplayName(uint appTypeId)
            {
            	return DEVICE_DISPLAY_NAME;
            }

            public override bool SupportsInternetUpdate
            {
                get { return true; }
            }

            public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
            {
                // A new single-element list on each call, whatever the device.
                return new List<string> { "fb45f" };
            }

            public override string GetDescription(ScanInformationVar device)
            {
                // Index 0 presumes GetProductInformations gives at least one entry for this
                // device, or the access throws.
                return this.GetProductInformations(device)[0].Description;
            }

            public override string GetPartNumber(ScanInformationVar device)
            {
                // Shares the first entry with GetDescription.
                return this.GetProductInformations(device)[0].PartNumber;
            }

            public override string GetIdentcode(ScanInformationVar device)
            {
                return "F45";
            }

            public override bool IsPhysicalDevice(ScanInformationVar device)
            {
                return true;
            }

            public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
            {
                return true;
            }
        }
}
