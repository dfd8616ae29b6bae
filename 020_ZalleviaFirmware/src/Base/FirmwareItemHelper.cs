/*
 * Turns a firmware item's supported hardware types, hardware revisions and software IDs into
 * display strings and appends them to three caller-supplied lists. The wildcard and empty cases
 * are translated when a translation table is given.
 */
using System;

namespace Zallevia.Firmware.Base
{
    using System.Collections;

    using Zallevia.EditorSDK.Translation;
    using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
    using Zallevia.FirmwareInterfaces;

    public partial class FirmwareItemHelper
    {
        public FirmwareItemHelper()
        {
        }

        public static void GetFirmwareItemInformation(IFirmwareItem firmwareItem, ArrayList hardwareTypes, ArrayList hardwareVersions, ArrayList applicationTypes, TranslationTable transTable)
        {
            // A null item leaves all three lists untouched.
            if (firmwareItem == null) return;

            uint hw;
            foreach (uint hw1 in firmwareItem.SupportedHardwareVersions ?? new uint[0])
            {
                hw = hw1;
                // Types 1, 2, 5 and 6 are shown by their HardwareTypeIds enum name, with
                // underscores turned into hyphens. The value 9999, which equals
                // FirmwareItem.VersionToForce, is shown as allDevices, and any other value is
                // shown as its number.
                switch(hw)
                {
                    case 1:
                    case 2:
                    case 5:
                    case 6:
                        hardwareTypes.Add(Enum.GetName(typeof(HardwareTypeIds), hw).Replace('_', '-'));
                        break;

                    case 9999:
                        hardwareTypes.Add(transTable == null ? "allDevices" : ((Zallevia.Common.Translation.TranslationTable)transTable).Translate("allDevices"));
                        break;

                    case 3:
                    case 4:
                    default:
                        hardwareTypes.Add(Convert.ToString(hw));
                        break;
                }
            }

            // A null or empty revision list produces a single empty entry, mirroring
            // IsHardwareVersionSupported, which accepts any revision in that case.
            if (firmwareItem.SupportedHardwareTypeVersions != null && firmwareItem.SupportedHardwareTypeVersions.GetLength(0) > 0)
            {
                string tmpSHTV;
                foreach (string tmp in firmwareItem.SupportedHardwareTypeVersions)
                {
                    tmpSHTV = tmp;
                    hardwareVersions.Add(tmpSHTV);
                }
            }
            else 
                hardwareVersions.Add(transTable == null ? "empty" : ((Zallevia.Common.Translation.TranslationTable)transTable).Translate("empty"));

            int swid;
            foreach (int uSoftwareID in firmwareItem.SupportedSoftwareIDs)
                applicationTypes.Add(Convert.ToString(swid = uSoftwareID));
        }
    }
}
