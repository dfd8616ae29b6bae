using System;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan
{
    /// <summary>
    /// The device types reserved for other projects: the setting "DeviceBlackList" lists entries "{GUID} name"
    /// separated by commas (see the BlackListItem methods of the device types).
    /// </summary>
    public static class DeviceBlackList
    {
        public const string SettingKey = "DeviceBlackList";

        public static bool IsOnBlackList(Guid guid)
        {
            if (!Settings.Contains(SettingKey))
                return false;
            string list = Settings.Get(SettingKey).GetStringValue();
            if (string.IsNullOrEmpty(list))
                return false;
            foreach (string entry in list.Split(','))
            {
                string item = entry.Trim();
                int space = item.IndexOf(' ');
                Guid entryGuid;
                if (Guid.TryParse(space < 0 ? item : item.Substring(0, space), out entryGuid) && entryGuid == guid)
                    return true;
            }
            return false;
        }
    }
}
