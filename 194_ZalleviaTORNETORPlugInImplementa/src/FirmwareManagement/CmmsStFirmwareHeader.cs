/*
 * Provides the firmware header types for the CMMS-ST controller. The template registers a single
 * header document under version key "1.00". The shared abstract header requires family ID 18 and
 * names the variant from the device identifier.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.FirmwareManagement
{
    using System;
    using PlugInBase.Drives.DocumentManagement;
    using PlugInImplementation.CmmxBase.FirmwareManagement;

    public class CmmsStFirmwareHeaderTemplate : CmmxBaseFirmwareHeaderTemplate
    {
        public CmmsStFirmwareHeaderTemplate()
        {
            RegisterDocument("1.00", new CmmsStFirmwareHeader100());
        }
    }

    public abstract class CmmsStFirmwareHeader : CmmxBaseFirmwareHeader
    {
        protected override UInt32 RequiredFamilyID
        {
            get { return 18; }
        }

        public override string DeviceVariantString
        {
            get
            {
                // Only the low byte is tested. Zero names the variant, and every other value falls
                // through to the unknown text.
                switch (DeviceIdentifier & 0xff)
                {
                    case 0:
                        return "CMMS-ST";
                }

                return "Unknown Type";
            }
        }
    }

    public class CmmsStFirmwareHeader100 : CmmsStFirmwareHeader
    {
    }
}
