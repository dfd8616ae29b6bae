/*
 * Describes the CPX-FB43 fieldbus node on top of DeviceCPX_Profinet, giving the base a one-entry
 * product list built from the class constants. GetDescription and GetPartNumber read that
 * information back through GetProductInformations, while firmware, ident code and capability
 * answers are constants.
 */
using System;

using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
		/// <summary>
		/// Zallevia CPX profinet device handler
		/// </summary>
		public class DeviceCPX_FB43 : DeviceCPX_Profinet
		{
			public const string ID = "{3FC2ED48-2EAD-4F16-9CFE-3AA1048F2D4F}";
			/// <summary>
			/// Used both as the hardware name given to the base and inside the product entry, so a
			/// single edit keeps the two in step.
			/// </summary>
			private const string HARDWARE_TYPE_NAME = "CPX-FB43";
			private const string HARDWARE_TYPE_ID = "30";

			/// <summary>
			/// Exactly one ProductInfo goes to the base, built with HARDWARE_TYPE_NAME.
			/// </summary>
			public DeviceCPX_FB43(IScanHandler scanHandler, ICommandManager commandManager)
				: base(commandManager, HARDWARE_TYPE_ID, new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>
			           {
			           	new ProductInfo(new Guid("{AD96F854-CBD4-47BD-B451-BF93BABBDA81}"), 1, "8110369", HARDWARE_TYPE_NAME, "CPX", "Fieldbus node ProfiNet")
			           })
			{
				
			}
		
            public override bool SupportsInternetUpdate
            {
                get { return true; }
            }

            /// <summary>
            /// Returns a new one-element list on each call, whatever the device.
            /// </summary>
            public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
            {
                return new List<string> { "fb43f" };
            }


            public override string GetDescription(ScanInformationVar device)
            {
                // Reads entry 0 of the product information, so indexing throws if
                // GetProductInformations returns no entries for the device.
                return this.GetProductInformations(device)[0].Description;
            }

            public override string GetPartNumber(ScanInformationVar device)
            {
                // Uses the same first entry as GetDescription, so the two stay consistent for one
                // device.
                return this.GetProductInformations(device)[0].PartNumber;
            }
            public override string GetIdentcode(ScanInformationVar device)
            {
                return "F43";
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
