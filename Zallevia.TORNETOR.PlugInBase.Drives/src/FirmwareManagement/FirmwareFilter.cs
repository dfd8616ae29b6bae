// The drive plug-ins' firmware import dialogs and firmware wizard pages set it on the firmware lists.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement
{
    /// <summary>Which firmware files a list shows: Empty shows all the plug-in can read; else those of a device name.</summary>
    public class FirmwareFilter
    {
        public static readonly FirmwareFilter Empty = new FirmwareFilter(null);

        public FirmwareFilter(string deviceVariant)
        {
            DeviceVariant = deviceVariant;
        }

        /// <summary>Those of a device family (the family id the firmware files name).</summary>
        public FirmwareFilter(int familyId)
        {
            FamilyId = familyId;
        }

        public string DeviceVariant { get; private set; }

        public int? FamilyId { get; private set; }

        public bool Matches(FirmwareHeader header)
        {
            if (FamilyId.HasValue) return header.FamilyID == FamilyId.Value;
            if (DeviceVariant == null) return true;
            string[] columns = header.ToStringArray();
            return columns.Length > 0 && string.Equals(columns[0], DeviceVariant, StringComparison.OrdinalIgnoreCase);
        }
    }
}
