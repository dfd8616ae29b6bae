using System;
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// The helpers the device specific firmware handlers call on their base: translation (in the language of the
    /// service provider's table), console progress, the last firmware file chosen for a device type, the download
    /// confirmation and reloading the firmware data after a header-only load.
    /// </summary>
    public abstract partial class FirmwareHandlerBase
    {
        /// <summary>True when the last LoadFirmware read only the header.</summary>
        protected bool HeaderOnlyLoaded { get; private set; }

        protected string CurrentLanguage
        {
            get { return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.CurrentLanguageName : null; }
        }

        protected string Translate(string key)
        {
            return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(key) : key;
        }

        protected string Translate(string key, params object[] args)
        {
            if (ServiceProvider != null && ServiceProvider.TransTable != null)
                return ServiceProvider.TransTable.Translate(key, args);
            return args == null || args.Length == 0 ? key : key + " " + string.Join(" ", Array.ConvertAll(args, a => Convert.ToString(a)));
        }

        /// <summary>
        /// Both call forms with two strings: (language, key) when the first is a two-letter language name (or empty) — the
        /// table holds one language, so the key is translated in it — else (key, argument).
        /// </summary>
        protected string Translate(string languageOrKey, string keyOrArgument)
        {
            if (string.IsNullOrEmpty(languageOrKey) || languageOrKey.Length == 2)
                return Translate(keyOrArgument);
            return Translate(languageOrKey, new object[] { keyOrArgument });
        }

        protected Dictionary<string, object> GetTranslatedDeviceInformation(Dictionary<string, object> deviceInformation, string language)
        {
            Dictionary<string, object> translated = new Dictionary<string, object>();
            if (deviceInformation == null)
                return translated;
            foreach (KeyValuePair<string, object> pair in deviceInformation)
                translated[Translate(language, pair.Key)] = pair.Value;
            return translated;
        }

        /// <summary>Progress line on the console (console mode only): overall and current step in percent.</summary>
        protected void WriteProgressToConsole(double overallProgress, double stepProgress, bool newLine)
        {
            if (!ConsoleMode)
                return;
            Console.Write("\r{0,3:0}% ({1,3:0}%)", overallProgress * (overallProgress <= 1 ? 100 : 1), stepProgress * (stepProgress <= 1 ? 100 : 1));
            if (newLine)
                Console.WriteLine();
        }

        /// <summary>The firmware file last chosen for the device type (key "File" beside its favourite flag), or empty.</summary>
        protected string GetLastAccessedFirmwareFile(IDeviceType deviceType)
        {
            string file = string.Empty;
            if (deviceType != null)
                StorageManager.LoadStringValue(Definitions.GetFavoriteStoragePath(deviceType), Definitions.KeyFirmwareDownloaderFile, ref file);
            return file ?? string.Empty;
        }

        /// <summary>Asks before the download (the device reboots); silent downloads need no answer.</summary>
        protected virtual bool DisplayBeforeDownloadMessage()
        {
            if (Silent || SystemInstances.MessageService == null)
                return true;
            string device = Device != null ? string.Format("{0} ({1})", Device.DeviceName, Device.MAC) : string.Empty;
            return SystemInstances.MessageService.DisplayMessage(Silent,
                       Translate(DownloadImmediatly ? "FirmwareDownloadImmediatlyRebootsDevice" : "FirmwareDownloadRebootsDevice", device),
                       Translate("FirmwareDownload"), MsgBoxButtons.OKCancel, MsgBoxIcon.Warning, DialogViewResult.OK) == DialogViewResult.OK;
        }

        /// <summary>Loads the current firmware data again (e.g. fully after a header-only load).</summary>
        protected void ReloadFirmware(bool headerOnly)
        {
            if (Data != null)
                LoadFirmware(Data, headerOnly);
        }
    }
}
