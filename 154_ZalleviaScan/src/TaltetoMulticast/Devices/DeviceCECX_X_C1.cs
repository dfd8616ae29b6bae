/*
 * Describes the CECX-X-C1 controller type to the scan. The constructor hands the base this type's
 * Guid and name plus one product entry. The overrides report it as a PLC controller whose backups
 * are .zip files holding the boot application and files. Every override returns the same answer
 * for any device passed in.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.TaltetoMulticast.Devices
{
    public class DeviceCECX_X_C1 : DeviceCECX_X_Base
    {
        /// <summary>
        /// Hides the inherited ID with this type's Guid string, which the constructor also parses.
        /// </summary>
        public new const string ID = "{21193987-A160-4af5-AE90-9C529B04182E}";

        public DeviceCECX_X_C1(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "2", new Guid(ID), "CECX-X-C1", scanHandler, new List<ProductInfo>()
        {
            { new ProductInfo(new Guid("{26029577-536C-4011-9744-48A633257B9A}"), 1, "553852", "CECX-X-C1", "Controller", "Modular controller - CODESYS") }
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
            return "CECX-X-C1";
        }

        public override string GetPartNumber(ScanInformationVar device)
        {
            return GetProductInformations(device)[0].PartNumber;
        }
    }
}
