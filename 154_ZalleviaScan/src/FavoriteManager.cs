using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan
{
    /// <summary>
    /// Keeps the favorite devices between runs: one file per scan handler (named after the handler type) in the
    /// favorites folder (setting "FavoriteDevices", else "Zallevia/FavoriteDevices" in the local application data),
    /// one line per device: device type GUID, address, MAC and device name, separated by tabs.
    /// Loaded favorites are made by their device type (CreateDevice) and marked as favorites not yet scanned.
    /// </summary>
    public class FavoriteManager
    {
        private readonly object owner;

        public FavoriteManager(object owner)
        {
            this.owner = owner;
        }

        public static string Directory
        {
            get
            {
                if (Settings.Contains(Definitions.KeyFavoriteDevicesPath))
                {
                    string configured = Settings.Get(Definitions.KeyFavoriteDevicesPath).GetStringValue();
                    if (!string.IsNullOrEmpty(configured))
                        return configured;
                }
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zallevia", "FavoriteDevices");
            }
        }

        /// <summary>
        /// The stored favorites of the scan handler; lines whose device type the handler does not know are skipped.
        /// </summary>
        public IList<ScanInformationVar> LoadFavorites(IScanHandler scanHandler)
        {
            List<ScanInformationVar> favorites = new List<ScanInformationVar>();
            string file = FileOf(scanHandler.GetType());
            if (!File.Exists(file) || scanHandler.DeviceTypeFactory == null)
                return favorites;
            List<IDeviceType> deviceTypes = scanHandler.DeviceTypeFactory.GetDeviceTypes();
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 4)
                    continue;
                IDeviceType deviceType = deviceTypes.Find(t => t.Guid.ToString() == parts[0]);
                if (deviceType == null)
                    continue;
                string address = !string.IsNullOrEmpty(parts[1]) && parts[1] != "0.0.0.0" ? parts[1] : parts[2];
                ScanInformationVar favorite = deviceType.CreateDevice(address) as ScanInformationVar;
                if (favorite == null)
                    continue;
                if (!string.IsNullOrEmpty(parts[3]))
                    favorite.DeviceName = parts[3];
                favorite.IsIncompleteFavorite = true;
                favorite.IsFavorite = true;
                favorites.Add(favorite);
            }
            return favorites;
        }

        /// <summary>
        /// Writes the favorites, each into the file of the scan handler that found it.
        /// </summary>
        public void SaveFavorites(IEnumerable<ScanInformationVar> favorites)
        {
            Dictionary<string, StringBuilder> files = new Dictionary<string, StringBuilder>();
            foreach (ScanInformationVar favorite in favorites)
            {
                if (favorite.DeviceTypeAttached == null || favorite.DeviceTypeAttached.ScanHandler == null)
                    continue;
                string file = FileOf(favorite.DeviceTypeAttached.ScanHandler.GetType());
                StringBuilder text;
                if (!files.TryGetValue(file, out text))
                    files[file] = text = new StringBuilder();
                text.Append(favorite.DeviceTypeAttached.Guid).Append('\t').Append(favorite.Address).Append('\t')
                    .Append(favorite.MAC).Append('\t').Append(favorite.DeviceName).Append("\r\n");
            }
            System.IO.Directory.CreateDirectory(Directory);
            foreach (KeyValuePair<string, StringBuilder> file in files)
                File.WriteAllText(file.Key, file.Value.ToString(), Encoding.UTF8);
        }

        private static string FileOf(Type scanHandlerType)
        {
            return Path.Combine(Directory, scanHandlerType.FullName + ".favorites");
        }
    }
}
