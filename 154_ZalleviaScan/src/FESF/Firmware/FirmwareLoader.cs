using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Zallevia.Data;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.FESF.Firmware
{
    /// <summary>
    /// Reads an XML firmware file for the serial FESF download (the format GenericUnicast's loader reads:
    /// &lt;firmware&gt;&lt;head&gt; with version, device-family, whitelist env entries, date, changelogs, then gzip+base64
    /// application elements with their ids).
    /// </summary>
    public class FirmwareLoader
    {
        private const string DefaultTwoLetterIsoLanguage = "EN";

        /// <summary>
        /// Fills the (empty) collections from the file. fileEnvVars gets device-family and the whitelist entries (the
        /// values are the patterns the handler matches the device's values against); deviceWhiteListEnvVars the
        /// whitelist entries alone; applications one entry per id that idToIndex knows. A device-family other than the
        /// device type's id is a mismatch unless the firmware check is disabled. With headerOnly reading stops at the
        /// end of the head.
        /// </summary>
        public FirmwareLoadState Parse(IDeviceType deviceType, DataReader fwData,
            Dictionary<string, string> fileEnvVars, Dictionary<string, string> deviceWhiteListEnvVars,
            Dictionary<int, int> idToIndex, List<Application> applications,
            bool disableFirmwareCheck, bool headerOnly,
            out string changelog, out DateTime releaseDate, out string version, out string error)
        {
            var ret = FirmwareLoadState.FirmwareFileLoaded;
            var changeLogs = new Dictionary<string, string>();
            var applicationRead = false;
            version = "-";
            releaseDate = DateTime.MinValue;
            error = string.Empty;

            try
            {
                using (var stream = fwData.CreateStream())
                using (var xrd = XmlReader.Create(stream))
                {
                    while (xrd.Read())
                    {
                        if (xrd.NodeType == XmlNodeType.Element)
                        {
                            switch (xrd.Name)
                            {
                                case "firmware":
                                    var formatVersion = xrd.GetAttribute("version");
                                    if (formatVersion != null && formatVersion != "1")
                                    {
                                        version = formatVersion;
                                        error = string.Format("Firmware Version {0} is not supported, please try to update your application.", formatVersion);
                                        changelog = string.Empty;
                                        return FirmwareLoadState.FirmwareFileMismatch;
                                    }
                                    break;
                                case "version":
                                    version = xrd.ReadString();
                                    break;
                                case "device-family":
                                    var fileFamily = xrd.ReadString();
                                    if (fileEnvVars.ContainsKey("device-family"))
                                        throw new ArgumentException("The key device-family must exist only once.");
                                    fileEnvVars.Add("device-family", fileFamily);
                                    if (!disableFirmwareCheck && !deviceType.HardwareTypeId.Equals(fileFamily))
                                    {
                                        error = string.Format("Firmware file '{0}' not loaded: {1}", fwData.Name, "HardwareTypeId mismatch!");
                                        ret = FirmwareLoadState.FirmwareFileMismatch;
                                    }
                                    break;
                                case "whitelist":
                                    while (xrd.Read())
                                    {
                                        if (xrd.NodeType == XmlNodeType.Element && xrd.Name == "env")
                                        {
                                            var key = xrd.GetAttribute("key");
                                            var match = xrd.GetAttribute("match");
                                            if (key == null || match == null)
                                            {
                                                error = string.Format("Firmware file '{0}' not loaded: {1}", fwData.Name, "Environment variable parsing error!");
                                                ret = FirmwareLoadState.EnvironmentVariableParsingError;
                                                continue;
                                            }
                                            if (fileEnvVars.ContainsKey(key) || deviceWhiteListEnvVars.ContainsKey(key))
                                                throw new ArgumentException(string.Format("The key {0} for the environment (whitelist) must exist only once.", key));
                                            fileEnvVars.Add(key, match);
                                            deviceWhiteListEnvVars.Add(key, match);
                                        }
                                        if (xrd.NodeType == XmlNodeType.EndElement && xrd.Name == "whitelist")
                                            break;
                                    }
                                    break;
                                case "date":
                                    DateTime.TryParse(xrd.ReadString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out releaseDate);
                                    break;
                                case "changelog":
                                    var language = xrd.HasAttributes ? xrd.GetAttribute(0).ToUpperInvariant() : DefaultTwoLetterIsoLanguage;
                                    if (changeLogs.ContainsKey(language))
                                        throw new ArgumentException(string.Format("The key {0} for the changelog must exist only once.", language));
                                    changeLogs.Add(language, xrd.ReadString());
                                    break;
                                case "application":
                                    var compressed = xrd.GetAttribute("compressed");
                                    var ids = xrd.GetAttribute("ids") ?? string.Empty;
                                    var appVersion = xrd.GetAttribute("version");
                                    var value = xrd.ReadString();
                                    foreach (var stringId in ids.Split(' '))
                                    {
                                        int id;
                                        if (compressed == "gzip" && int.TryParse(stringId, out id) && idToIndex.ContainsKey(id))
                                            applications.Add(new Application(value, id, idToIndex[id], true, appVersion));
                                    }
                                    applicationRead = true;
                                    break;
                            }
                        }
                        else if (xrd.NodeType == XmlNodeType.EndElement && xrd.Name == "head")
                        {
                            // A failed head leaves nothing behind to download or to compare with.
                            if (ret != FirmwareLoadState.FirmwareFileLoaded)
                            {
                                applications.Clear();
                                fileEnvVars.Clear();
                            }
                            if (headerOnly)
                                break;
                        }
                    }
                    // Checked once the file is read, so a later matching application element counts too.
                    if (applicationRead && idToIndex.Count != 0 && applications.Count == 0)
                    {
                        error = string.Format("Firmware file '{0}' not loaded: {1}", fwData.Name, "Error reading application setting!");
                        ret = FirmwareLoadState.OtherLoadingError;
                    }
                }
            }
            catch (Exception ex)
            {
                error = string.Format("Firmware file '{0}' not loaded: {1}", fwData.Name, ex.Message);
                ret = FirmwareLoadState.OtherLoadingError;
            }

            // The changelog in the user's language, else the English one, else "-".
            var uiLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant();
            if (!changeLogs.TryGetValue(uiLanguage, out changelog) && !changeLogs.TryGetValue(DefaultTwoLetterIsoLanguage, out changelog))
                changelog = "-";
            return ret;
        }
    }
}
