using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace Zallevia.ToolSuite.SDK.CodeSys
{
    /// <summary>
    /// Finds the CODESYS installations in the uninstall entries of both registry views. A derived manager decides which entries count (CreateInstallInfo
    /// returns null to reject one) and in which order they are offered.
    /// </summary>
    public abstract class CodesysInstallationManager
    {
        private const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string ProfilesFolder = "Profiles";
        private const string ProfileExtension = ".profile.xml";

        public Task<IEnumerable<CodesysInstallInfo>> SearchInstallationsAsync()
        {
            return Task.Run(() => OrderInstallInfos(SearchInstallations().ToList()));
        }

        protected abstract CodesysInstallInfo CreateInstallInfo(RegistryKey uninstallKey, string installLocation, string productCode, string[] profiles);

        protected virtual IEnumerable<CodesysInstallInfo> OrderInstallInfos(IEnumerable<CodesysInstallInfo> installations)
        {
            return installations.OrderByDescending(i => i.DisplayVersion);
        }

        /// <summary>The profile of the highest name, which for CODESYS profiles is the newest service pack.</summary>
        protected virtual string GetDefaultProfile(Version version, string[] profiles)
        {
            return profiles?.OrderBy(p => p, StringComparer.OrdinalIgnoreCase).LastOrDefault();
        }

        private IEnumerable<CodesysInstallInfo> SearchInstallations()
        {
            foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                RegistryKey uninstall;
                try
                {
                    uninstall = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(UninstallKeyPath);
                }
                catch (Exception)
                {
                    continue;
                }
                if (uninstall == null)
                    continue;

                using (uninstall)
                {
                    foreach (var productCode in uninstall.GetSubKeyNames())
                    {
                        using (var entry = uninstall.OpenSubKey(productCode))
                        {
                            var displayName = entry?.GetValue("DisplayName") as string;
                            var installLocation = entry?.GetValue("InstallLocation") as string;
                            if (displayName == null || !displayName.StartsWith("CODESYS", StringComparison.OrdinalIgnoreCase)
                                || string.IsNullOrEmpty(installLocation))
                                continue;

                            var info = CreateInstallInfo(entry, installLocation, productCode, GetProfiles(installLocation));
                            if (info != null)
                                yield return info;
                        }
                    }
                }
            }
        }

        private static string[] GetProfiles(string installLocation)
        {
            var folder = Path.Combine(installLocation, ProfilesFolder);
            if (!Directory.Exists(folder))
                return Array.Empty<string>();
            return Directory.GetFiles(folder, "*" + ProfileExtension)
                .Select(f => Path.GetFileName(f))
                .Select(f => f.Substring(0, f.Length - ProfileExtension.Length))
                .ToArray();
        }
    }
}
