/*
 * Writes a device report as an HTML file and opens it unless ConsoleMode or Silent is set.
 * ShowHTMLReport first checks the ShowHtmlReports setting, registering it if absent. It then loads
 * a language-specific template with an English fallback and writes icons, the device image and the
 * logo into an images folder under DownloadReport.Directory. Next it fills the $(...) placeholders
 * with device data. The download, backup and restore sections each come from their own template
 * and params object, or are blanked when that object is null. Device data comes from an attached
 * ScanInformationVar or from a bare IDeviceType, and each constructor sets only one of the two.
 */
using System;
using Zallevia.EditorSDK;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using Zallevia.Sys.Persistance;
using System.Diagnostics;
using System.Reflection;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.Services.Reports
{
    public class ReportManager
    {
        readonly IEditorServiceProvider serviceProvider;
        /// <summary>
        /// When device is set, ShowHTMLReport takes the type from it and ignores deviceType.
        /// Otherwise device-specific values are read with a null device.
        /// </summary>
        readonly ScanInformationVar device;
        readonly IDeviceType deviceType;

        /// <summary>
        /// ConsoleMode and Silent only suppress opening the saved file, and the report is still
        /// written.
        /// </summary>
        public bool ConsoleMode { get; set; }

        public bool Silent { get; set; }

        public ReportManager(IEditorServiceProvider serviceProvider, IDeviceType deviceType)
        {
            this.serviceProvider = serviceProvider;
            this.deviceType = deviceType;
            this.device = null;
        }

        public ReportManager(IEditorServiceProvider serviceProvider, ScanInformationVar device)
        {
            this.serviceProvider = serviceProvider;
            this.device = device;
            this.deviceType = null;
        }

        public void ShowHTMLReport(DownloadReportParams downloadParams, BackupReportParams backupRarams, RestoreReportParams restoreParams)
        {
            // On first use the setting is registered with true as its value and default, so
            // reports are produced until a user turns them off.
            if (!Settings.Contains("ShowHtmlReports"))
            {
                Settings.Add(new Setting("ShowHtmlReports", typeof(bool), "General", "Misc", "Show html report", true) { DefaultValue = true });
            }

            if (!Settings.Get("ShowHtmlReports").GetBoolValue())
            {
                return;
            }

            // The resource name uses the upper-cased current language name, so a language named
            // "de" looks up DeviceReportDE. An unknown name returns null, which leaves the builder
            // empty, and the English template is used.
            StringBuilder sr = new StringBuilder(Properties.Resources.ResourceManager.GetString($"DeviceReport{ serviceProvider.TransTable.CurrentLanguageName.ToUpper()}"));
            if (sr.Length == 0)
            {
                sr.Append(Properties.Resources.DeviceReportEN);
            }

            IDeviceType deviceType = device != null ? device.DeviceTypeAttached : this.deviceType;

            // If the images folder cannot be created, no report is written and nothing is shown.
            string imgDirectory = Path.Combine(DownloadReport.Directory, "images");
            if (!Directory.Exists(imgDirectory))
            {
                try
                {
                    Directory.CreateDirectory(imgDirectory);
                }
                catch (Exception)
                {
                    // Ignore not possible to show report.
                    return;
                }
            }

            // The template refers to these icons by relative paths such as images\ok.png, so the
            // HTML file must sit next to the images folder.
            string okImg = Path.Combine(imgDirectory, "ok.png");
            string warnImg = Path.Combine(imgDirectory, "warning.png");
            string errorImg = Path.Combine(imgDirectory, "error.png");

            // The icons are rewritten on every call, so the files always match the embedded
            // resources.
            using (Bitmap okBitmap = Properties.Resources.Ok_16x16)
            {
                okBitmap.Save(okImg, ImageFormat.Png);
            }
            using (Bitmap warnBitmap = Properties.Resources.WarningYellow_16x16)
            {
                warnBitmap.Save(warnImg, ImageFormat.Png);
            }
            using (Bitmap errorBitmap = Properties.Resources.WarningRed_16x16)
            {
                errorBitmap.Save(errorImg, ImageFormat.Png);
            }

            // The device image is named after the hardware type, so a type named X3 gives
            // images\X3.png, which $(DeviceImage) points to. If saving fails, the old file, or no
            // file, stays in place.
            string prodImgName = $"{deviceType.HardwareTypeName}.png";
            string prodImg = Path.Combine(imgDirectory, prodImgName);
            Image image = deviceType.Image600x400(device).Image;
            try
            {
                image.Save(prodImg, ImageFormat.Png);
            }
            catch (Exception)
            {
                // Ignore not possible to store image file.
            }

            string logofilename = Path.Combine(imgDirectory, "ZalleviaLogo015.jpg");
            // The logo is written only when it is absent, and an existing file is kept as is.
            if (!File.Exists(logofilename))
            {
                Bitmap bitmap = Properties.Resources.ZalleviaLogo015;
                try
                {
                    bitmap.Save(logofilename, ImageFormat.Jpeg);
                }
                catch (Exception)
                {
                    // Ignore not possible to store image file.
                }
            }

            // One timestamp feeds both $(Date) and the file name, so the two always agree.
            DateTime date = DateTime.Now;
            sr.Replace("$(Date)", date.ToShortDateString());
            sr.Replace("$(Description)", serviceProvider.TransTable.Translate(deviceType.GetDescription(device)));
            sr.Replace("$(ProductFamilyName)", deviceType.GetProductFamilyName(device));
            sr.Replace("$(ProductName)", deviceType.GetProductName(device));
            // The invariant culture keeps the part number free of locale-specific digit grouping.
            sr.Replace("$(PartNumber)", deviceType.GetPartNumber(device).ToString(CultureInfo.InvariantCulture));
            sr.Replace("$(Identcode)", deviceType.GetIdentcode(device));
            sr.Replace("$(SerialNumber)", device != null ? device.SerialNumber : "na");
            sr.Replace("$(DeviceImage)", $"images\\{prodImgName}");
            // The version shown is the file version of the entry executable, not of this assembly.
            FileVersionInfo toolSuiteVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            sr.Replace("$(Version)", toolSuiteVersion.FileVersion);

            // Each protocol section follows the same pattern: a localized template with an English
            // fallback, its own placeholders, then insertion into the main report. When the params
            // are null, the section is blanked so no raw placeholder remains.
            if (downloadParams != null)
            {
                //--- Download protocol
                StringBuilder sd = new StringBuilder(Properties.Resources.ResourceManager.GetString($"DownloadReport{serviceProvider.TransTable.CurrentLanguageName.ToUpper()}"));
                if (sd.Length == 0)
                {
                    sd.Append(Properties.Resources.DownloadReportEN);
                }

                sd.Replace("$(Firmware)", downloadParams.FirmwareFile);
                // OK maps to ok.png, WARNING to warning.png, and any other state to error.png.
                sd.Replace("$(State)", $"images\\{(downloadParams.ReportState == ReportParams.State.OK ? "ok.png" : (downloadParams.ReportState == ReportParams.State.WARNING) ? "warning.png" : "error.png")}");
                sd.Replace("$(PreviousVersion)", device != null ? device.SWVersion : "na");
                sd.Replace("$(CurrentVersion)", downloadParams.CurrentVersion);
                sd.Replace("$(Error)", downloadParams.Error);
                sd.Replace("$(DisableFirmwareCheck)", downloadParams.DisableFirmwareCheck);

                sr.Replace("$(DownloadProtocol)", sd.ToString());
            }
            else
            {
                sr.Replace("$(DownloadProtocol)", string.Empty);
            }

            if (backupRarams != null)
            {
                //--- Backup protocol
                StringBuilder sd = new StringBuilder(Properties.Resources.ResourceManager.GetString($"BackupReport{serviceProvider.TransTable.CurrentLanguageName.ToUpper()}"));
                if (sd.Length == 0)
                {
                    sd.Append(Properties.Resources.BackupReportEN);
                }

                sd.Replace("$(State)", $"images\\{(backupRarams.ReportState == ReportParams.State.OK ? "ok.png" : (backupRarams.ReportState == ReportParams.State.WARNING) ? "warning.png" : "error.png")}");
                // A null Selection or MissingFiles simply removes the placeholder.
                sd.Replace("$(Selection)", backupRarams.Selection);
                sd.Replace("$(MissingFiles)", backupRarams.MissingFiles);

                sr.Replace("$(BackupProtocol)", sd.ToString());
            }
            else
            {
                sr.Replace("$(BackupProtocol)", string.Empty);
            }


            // Restore templates reuse the same placeholder names as backup, filled from
            // RestoreReportParams.
            if (restoreParams != null)
            {
                //--- Restore protocol
                StringBuilder sd = new StringBuilder(Properties.Resources.ResourceManager.GetString($"RestoreReport{serviceProvider.TransTable.CurrentLanguageName.ToUpper()}"));
                if (sd.Length == 0)
                {
                    sd.Append(Properties.Resources.RestoreReportEN);
                }

                sd.Replace("$(State)", $"images\\{(restoreParams.ReportState == ReportParams.State.OK ? "ok.png" : (restoreParams.ReportState == ReportParams.State.WARNING) ? "warning.png" : "error.png")}");
                sd.Replace("$(Selection)", restoreParams.Selection);
                sd.Replace("$(MissingFiles)", restoreParams.MissingFiles);

                sr.Replace("$(RestoreProtocol)", sd.ToString());
            }
            else
            {
                sr.Replace("$(RestoreProtocol)", string.Empty);
            }

            string fullPath = string.Empty;
            try
            {
                // The file name is year-month-day, hardware type and serial, so type X3 with
                // serial 12345 gives "<yyyy>-<MM>-<dd>-X3-12345". Without a device, "recovered"
                // takes the serial's place.
                StringBuilder sb = new StringBuilder($"{date.Year.ToString("D4")}-{date.Month.ToString("D2")}-{date.Day.ToString("D2")}-{deviceType.HardwareTypeName}-{(device != null ? device.SerialNumber : "recovered")}");
                // Characters not allowed in file names, coming from the type name or serial,
                // become underscores.
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    sb.Replace(c, '_');
                }

                fullPath = Path.Combine(DownloadReport.Directory, sb.ToString()) + ".html";

                //Check if filename is unique
                int i = 1;
                // Existing reports are never overwritten, and the first free name among name.html,
                // name(1).html, name(2).html and so on is taken.
                while (File.Exists(fullPath))
                {
                    fullPath = Path.Combine(DownloadReport.Directory, sb.ToString() + $"({i++}).html");
                }

                // FileMode.Create with a UTF-8 writer. Any failure from building the name through
                // writing ends the method without opening anything.
                using (FileStream fileStream = File.Open(fullPath, FileMode.Create))
                using (TextWriter tw = new StreamWriter(fileStream, Encoding.UTF8))
                {
                    tw.Write(sr);
                    tw.Close();
                }
            }
            catch (Exception)
            {
                // Ignore not possible to store protocol file.
                return;
            }

            // Opening uses the shell's default handler for .html; it is only reached after the
            // file was saved.
            if (!this.ConsoleMode && !this.Silent)
            {
                Process ie = Process.Start(fullPath);
            }
        }
    }
}
