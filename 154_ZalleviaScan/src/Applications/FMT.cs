/*
 * Launches two external command-line tools for a device and reads their installed file versions,
 * finding each tool through its App Paths entry in the local machine registry. Each class reads
 * its executable path once in a static constructor, and Execute, GetVersion and CheckVersion all
 * use that cached path. FMT passes the device address through an XML file built from a resource
 * template, while JALTANIX passes the project name and address directly as arguments. CheckVersion
 * decides whether a version is acceptable; the JALTANIX version falls back to the installed
 * version when none is given.
 */
namespace Zallevia.Scan.Applications
{
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;


    class FMT
    {
        private const string registryPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\cpx-fmt.exe";
        private static readonly string exePath;

        /// <summary>
        /// Runs once before first use. The path is null when the registry key is missing and an
        /// empty string when reading it throws, so later code must handle both.
        /// </summary>
        static FMT()
        {
            try
            {
                using (RegistryKey localMachineRegistry = Registry.LocalMachine.OpenSubKey(registryPath))
                if (localMachineRegistry != null)
                {
                    // The default (unnamed) value of the App Paths key holds the full executable
                    // path; a missing value yields an empty string.
                    exePath = (string)localMachineRegistry.GetValue(string.Empty, string.Empty);
                }
                else
                {
                    exePath = null;
                }
            }
            catch (Exception) { exePath = string.Empty; }
        }

        public static void Execute(string projectName, string deviceIPAddress)
        {
            // Prepare configuration file for FMT
            var builder = new System.Text.StringBuilder(Properties.Resources.LaunchFmtTemplate);
            // Only the address is filled in; the project path and station name placeholders are
            // replaced with empty strings, and projectName is not used here.
            builder.Replace("$(ProjectRelatedPath)", string.Empty);
            builder.Replace("$(IPAddress)", deviceIPAddress);
            builder.Replace("$(NameOfStation)", string.Empty);

            // Retrieve unqiue temporary file name
            string tmpFile = System.IO.Path.GetTempFileName();
            // GetTempFileName has already created an empty, uniquely named .tmp file, so renaming
            // it keeps the unique name but gives it an .xml extension.
            string tmpFileNew = tmpFile.Replace(".tmp", ".xml");
            System.IO.File.Move(tmpFile, tmpFileNew);

            // Write prepared content into newly created file
            using (System.IO.Stream stream = System.IO.File.Open(tmpFileNew, System.IO.FileMode.Create))
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(stream))
                writer.Write(builder.ToString());

            // execute fmt in cmd mode
            System.Diagnostics.Process.Start(exePath, "\"" + tmpFileNew + "\"");
        }

        public static Version GetVersion()
        {
            // Returns null both for a path that was never resolved and for a registered path whose
            // file is gone.
            if (!string.IsNullOrEmpty(exePath) && File.Exists(exePath))
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(exePath);
                // Maps the four file version parts in order, so Version.Revision holds
                // FilePrivatePart.
                return new Version(versionInfo.FileMajorPart, versionInfo.FileMinorPart, versionInfo.FileBuildPart, versionInfo.FilePrivatePart);
            }
            return null;
        }

        public static bool CheckVersion(Version version)
        {
            // Any version that could be read counts as acceptable; only a missing installation
            // fails.
            if (version == null)
                return false;
            return true;
        }

    }

    class JALTANIX
    {
        private const string registryPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\jaltanix.exe";
        private static readonly string exePath;

        static JALTANIX()
        {
            try
            {
                using (RegistryKey localMachineRegistry = Registry.LocalMachine.OpenSubKey(registryPath))
                if (localMachineRegistry != null)
                {
                    exePath = (string)localMachineRegistry.GetValue(string.Empty, string.Empty);
                }
                else
                {
                    exePath = null;
                }
            }
            catch (Exception) { exePath = string.Empty; }
        }

        public static void Execute(string projectName, string deviceIPAddress)
        {
            // execute fmt in cmd mode
            System.Diagnostics.Process.Start(exePath, string.Format("{0} -IP{1}", QuoteArgument(projectName), CleanAddress(deviceIPAddress)));
        }

        /// <summary>
        /// Removes embedded quotes before wrapping, so the name stays a single argument; null or
        /// empty input is returned unchanged and formats as nothing.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return "\"" + value.Replace("\"", string.Empty) + "\"";
        }

        private static string CleanAddress(string address)
        {
            if (address == null)
                return address;
            return new string(address.Where(c => Uri.IsHexDigit(c) || c == '.' || c == ':').ToArray());
        }

        public static Version GetVersion()
        {
            if (!string.IsNullOrEmpty(exePath) && File.Exists(exePath))
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(exePath);
                return new Version(versionInfo.FileMajorPart, versionInfo.FileMinorPart, versionInfo.FileBuildPart, versionInfo.FilePrivatePart);
            }
            return null;
        }

        public static bool CheckVersion(Version version)
        {
            // Fix bug where VAM devices under the same mac address but without connection to
            // ScanInfo object (version == null) could be flashed with JALTANIX file
            if (version == null)
                version = GetVersion();

            if (version != null)
                return version.Major > 4
                    || (version.Major == 4 && version.Minor > 21)
                    || (version.Major == 4 && version.Minor == 21 && version.Revision >= 133);

            return false;
        }

    }

}
