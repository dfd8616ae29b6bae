/*
 * Describes the CECX-X-M1 controller type to the scan. The constructor hands the base this type's
 * Guid and name plus one product entry. The overrides report it as a PLC controller whose backups
 * are .zip files holding the boot application and files. Every override returns the same answer
 * for any device passed in.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.TaltetoMulticast.Devices
{
    public class DeviceCECX_X_M1 : DeviceCECX_X_Base
    {
        /// <summary>
        /// Hides the inherited ID with this type's Guid string, which the constructor also parses.
        /// </summary>
        public new const string ID = "{860A8FB6-AAB1-4e00-8609-D86FEC69BE0F}";

        public DeviceCECX_X_M1(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "1", new Guid(ID), "CECX-X-M1", scanHandler, new List<ProductInfo>()
        {
            { new ProductInfo(new Guid("{63F54D8E-BBD1-41CF-A66B-8B265366353B}"), 1, "553853", "CECX-X-M1", "Controller", "Modular controller - SoftMotion") }
        })
        {

        }

        public override bool IsPlcController(ScanInformationVar device)
        {
            return true;
        }

        public override bool IsBackupPossible(ScanInformationVar device)
        {
            return true;
        }

        public override string BackupFileExtension(ScanInformationVar device)
        {
            return ".zip";
        }
        public override DeviceType.BackupSelection SupportedBackupData(ScanInformationVar device)
        {
            return DeviceType.BackupSelection.BootApp | DeviceType.BackupSelection.Files;
        }

        /// <summary>
        /// Returns the part number of the first product entry, the same value GetPartNumber gives.
        /// </summary>
        public override string GetDescription(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }

        public override string GetProductName(ScanInformationVar device)
        {
            return "CECX-X-M1";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }
    }
}
