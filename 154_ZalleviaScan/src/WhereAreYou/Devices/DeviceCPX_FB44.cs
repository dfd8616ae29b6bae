/*
 * Describes the CPX-FB44 node for DeviceCPX_Profinet. The base gets "CPX-FB44" as its hardware
 * name plus a one-entry product list, while the display name reported to callers is the separate
 * "CPX-M-FB44". The description and part number come from the first product information entry.
 * Firmware, ident code and capability answers are fixed.
 */
using System;

using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
		/// <summary>
		/// Zallevia CPX profinet device handler
		/// </summary>
		public class DeviceCPX_FB44 : DeviceCPX_Profinet
		{
			public const string ID = "{2B7106D4-CCF4-4DE1-B0F6-E9CDD33774AC}";
			private const string HARDWARE_TYPE_NAME = "CPX-FB44";
            /// <summary>
            /// Kept apart from HARDWARE_TYPE_NAME. The base and the product entry use the hardware
            /// name, and GetDeviceTypeDisplayName returns this one.
            /// </summary>
            private const string DEVICE_DISPLAY_NAME = "CPX-M-FB44";
            private const string HARDWARE_TYPE_ID = "31";

			/// <summary>
			/// A single ProductInfo goes to the base. Its name field reuses HARDWARE_TYPE_NAME, not
			/// the display name.
			/// </summary>
			public DeviceCPX_FB44(IScanHandler scanHandler, ICommandManager commandManager)
				: base(commandManager, HARDWARE_TYPE_ID, new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>
			           {
			           	new ProductInfo(new Guid("{36D48FD5-4C4F-4CCD-80F7-96701AD9BDEF}"), 1, "8110370", HARDWARE_TYPE_NAME, "CPX", "Fieldbus node ProfiNet AIDA")
			           })
			{
				
			}

		    /// <summary>
		    /// appTypeId is ignored, so every id yields "CPX-M-FB44".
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
                return new List<string> { "fb44f" };
            }

            public override string GetDescription(ScanInformationVar device)
            {
                // Takes entry 0, which requires GetProductInformations to return at least one
                // entry for the device, or the index throws.
                return this.GetProductInformations(device)[0].Description;
            }

            public override string GetPartNumber(ScanInformationVar device)
            {
                // Read from the same first entry as the description.
                return this.GetProductInformations(device)[0].PartNumber;
            }

            public override string GetIdentcode(ScanInformationVar device)
            {
                return "F44";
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
