using System;
using System.Linq;
using Microsoft.Win32;

namespace Zallevia.ToolSuite.SDK.CodeSys
{
    /// <summary>
    /// One CODESYS installation as its uninstall entry in the registry describes it.
    /// </summary>
    public class CodesysInstallInfo
    {
        public string ProductCode { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>The version the uninstall entry shows; 0.0 when it has none that parses.</summary>
        public Version DisplayVersion { get; private set; } = new Version();

        public Version Version => DisplayVersion;

        public string InstallLocation { get; private set; }

        /// <summary>True when the entry is in the 64-bit registry view.</summary>
        public bool Is64Bit { get; private set; }

        public string[] Profiles { get; private set; } = Array.Empty<string>();

        public string DefaultProfile { get; private set; }

        public void Init(RegistryKey uninstallKey, string installLocation, string productCode, string[] profiles,
            Func<Version, string[], string> getDefaultProfile = null)
        {
            ProductCode = productCode;
            InstallLocation = installLocation;
            DisplayName = uninstallKey?.GetValue("DisplayName") as string;
            if (Version.TryParse(uninstallKey?.GetValue("DisplayVersion") as string, out var version))
                DisplayVersion = version;
            Is64Bit = uninstallKey != null && uninstallKey.View == RegistryView.Registry64;
            Profiles = profiles ?? Array.Empty<string>();
            DefaultProfile = getDefaultProfile != null ? getDefaultProfile(DisplayVersion, Profiles) : Profiles.LastOrDefault();
        }

        public override string ToString() => $"{DisplayName} {DisplayVersion} ({InstallLocation})";
    }
}
