/*
 * Base for firmware roots built from a deserialized starting tag. Header values such as hardware
 * type, version and release date are read through the proxy, and each falls back to 0, null or
 * DateTime.MinValue when the proxy is null. Subclasses fill GlobalEnvironment while they are
 * constructed. GetDetailInformation then merges that whitelist with a device-family entry into one
 * map and resolves release notes per language.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public class Firmware : IFirmwareRoot
    {
        private const string DefaultTwoLetterIsoLanguage = "EN";
        private const string DeviceFamily = "device-family";

        protected IFFWUXmlStartingTagProxy FFWUXmlStartingTagProxy { get; }
        protected Dictionary<string, string> GlobalEnvironment { get; }

        public uint HardwareTypeId
        {
            // Only a null proxy gives 0 here. A present proxy may return its own fallback, such as
            // UInt32.MaxValue when the head is missing.
            get { return FFWUXmlStartingTagProxy?.HardwareTypeId ?? 0; }
        }

        public string Version { get { return FFWUXmlStartingTagProxy?.Version; } }

        public DateTime ReleaseDate { get { return FFWUXmlStartingTagProxy?.ReleaseDate ?? DateTime.MinValue; } }
        public string FirmwareVersion { get { return FFWUXmlStartingTagProxy?.FirmwareVersion; } }

        public Firmware(IFFWUXmlStartingTagProxy ffwuXmlStartingTagProxy)
        {
            FFWUXmlStartingTagProxy = ffwuXmlStartingTagProxy;
            GlobalEnvironment = new Dictionary<string, string>();
        }

        public string GetReleaseNote(string language)
        {
            if (FFWUXmlStartingTagProxy == null) return String.Empty;
            return FFWUXmlStartingTagProxy.GetReleaseNote(language);
        }

        public Dictionary<string, string> GetGlobalWhitelistEnvironment()
        {
            // Returns a copy, so callers cannot change the whitelist held here.
            return new Dictionary<string, string>(GlobalEnvironment);
        }

        public virtual Dictionary<string, object> GetDetailInformation(out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            // Both release texts receive the same change log. The device-family key is added
            // first, so a whitelist key with that name makes Dictionary.Add throw
            // ArgumentException. For example, HardwareTypeId 50 produces device-family = "50".
            Dictionary<string, object> infoHashMap = new Dictionary<string, object>();
            releaseDate = ReleaseDate;
            shortReleaseInformation = GetChangeLog(language);
            longReleaseInformation = GetChangeLog(language);
            infoHashMap.Add(DeviceFamily, Convert.ToString(HardwareTypeId));

            foreach (KeyValuePair<string, string> env in GetGlobalWhitelistEnvironment())
            {
                infoHashMap.Add(env.Key, env.Value);
            }
            return infoHashMap;
        }

        public virtual void Dispose()
        {
        }

        private string GetChangeLog(string language = null)
        {
            // A null or empty language becomes EN. Any exception from the proxy lookup is replaced
            // by its message, which is then returned as the release text.
            language = String.IsNullOrEmpty(language) ? DefaultTwoLetterIsoLanguage : language;
            try
            {
                return GetReleaseNote(language);
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }


    }
}
