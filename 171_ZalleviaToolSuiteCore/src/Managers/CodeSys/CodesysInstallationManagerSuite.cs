/*
 * Filters and ranks the CoDeSys installations found by the base installation manager, using lists
 * read from the metadata of the CODESYS tool token's manifest. Product codes, profiles and a
 * minimum version are read on first access and cached. CreateInstallInfo decides for each
 * uninstall entry whether it is kept, which profiles it keeps and how it is flagged, and
 * OrderInstallInfos ranks the entries that are kept. The constructor flags choose between selector
 * mode, which keeps every installation that meets the version, and strict mode, which keeps only
 * matching product codes and profiles.
 */
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.SDK.CodeSys;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    public class CodesysInstallationManagerSuite : CodesysInstallationManager
    {
        private readonly IToolManager _toolManager;
        private readonly bool _devDeploy;
        private readonly Guid CODESYSToolGuid = ToolSuiteConstants.ToolGuid.CodeSys;
        private readonly bool _installationSelectorEnabled;

        public CodesysInstallationManagerSuite(IToolManager toolManager, bool devDeploy, bool installationSelectorEnabled)
        {
            _toolManager = toolManager;
            _devDeploy = devDeploy;
            _installationSelectorEnabled = installationSelectorEnabled;
        }

        private string[] _codesysProductCodes;
        /// <summary>
        /// When the manifest key is missing, the field stays null, so the manifest is queried again
        /// on the next access and an empty array is returned in the meantime.
        /// </summary>
        public string[] CodesysProductCodes => _codesysProductCodes ?? (_codesysProductCodes = GetManifestStrings("CodesysProductCodes")) ?? Array.Empty<string>();

        private string[] _codesysProfiles;
        public string[] CodesysProfiles => _codesysProfiles ?? (_codesysProfiles = GetManifestStrings("CodesysProfiles")) ?? Array.Empty<string>();

        private string[] _codesysAltProductCodes;
        public string[] CodesysAltProductCodes => _codesysAltProductCodes ?? (_codesysAltProductCodes = GetManifestStrings("CodesysAltProductCodes")) ?? Array.Empty<string>();

        private string[] _codesysAltProfiles;
        public string[] CodesysAltProfiles => _codesysAltProfiles ?? (_codesysAltProfiles = GetManifestStrings("CodesysAltProfiles")) ?? Array.Empty<string>();

        private Version _codesysMinVersion;
        public Version CodesysMinVersion
        {
            get
            {
                if (_codesysMinVersion != null)
                    return _codesysMinVersion;

                var codesysMinVersionString = GetManifestString("CodesysMinVersion");
                // A missing or unparsable value caches new Version(), which is 0.0, so the
                // minimum-version check then rejects nothing.
                if (codesysMinVersionString != null && Version.TryParse(codesysMinVersionString, out var codesysMinVersion))
                    _codesysMinVersion = codesysMinVersion;
                else _codesysMinVersion = new Version();

                return _codesysMinVersion;
            }
        }

        protected override IEnumerable<CodesysInstallInfo> OrderInstallInfos(IEnumerable<CodesysInstallInfo> installations)
        {
            // Newest DisplayVersion comes first; at equal versions, suite installations come
            // before others, then 64-bit before 32-bit. Cast throws for any element that is not a
            // CodesysInstallInfoSuite, which is the only type CreateInstallInfo here produces.
            return installations.Cast<CodesysInstallInfoSuite>()
                .OrderByDescending(info => info.DisplayVersion)
                .ThenByDescending(info => info.IsSuiteInstallation)
                .ThenByDescending(info => info.Is64Bit);
        }

        protected override CodesysInstallInfo CreateInstallInfo(RegistryKey uninstallKey, string installLocation, string productCode, string[] profiles)
        {
            // The product code is matched case-insensitively against the primary product codes.
            var isZalleviaInstallation = CodesysProductCodes.Contains(productCode, StringComparer.InvariantCultureIgnoreCase);
            var isSuiteInstallation = isZalleviaInstallation;

            if (_installationSelectorEnabled)
            {
                // With the selector enabled, an alternative product code only sets the supported
                // flag; no entry is rejected here and its profiles are kept as found.
                isSuiteInstallation |= CodesysAltProductCodes.Contains(productCode, StringComparer.InvariantCultureIgnoreCase);
            }
            else
            {
                // Without the selector, alternative product codes count only in dev deploy, and an
                // entry that matches neither list is dropped.
                isSuiteInstallation |= _devDeploy && CodesysAltProductCodes.Contains(productCode, StringComparer.InvariantCultureIgnoreCase);

                if (!isSuiteInstallation)
                    return null;

                var supportedProfiles = _devDeploy ? CodesysProfiles.Concat(CodesysAltProfiles) : CodesysProfiles;
                // Keeps only the installed profiles that the manifest lists, plus the alternative
                // ones in dev deploy. Intersect compares case-sensitively and removes duplicates.
                // For example, installed {A, B} with manifest {B, C} leaves {B}, while installed
                // {A} leaves nothing and the entry is dropped.
                profiles = profiles.Intersect(supportedProfiles).ToArray();
                if (profiles.Length == 0)
                    return null;
            }

            var codesysInstallInfo = new CodesysInstallInfoSuite();
            // The primary-code match becomes IsSuiteInstallation and the combined match becomes
            // IsSupportedBySuite.
            codesysInstallInfo.Init(uninstallKey, installLocation, productCode, isZalleviaInstallation, isSuiteInstallation,
                profiles, GetDefaultProfile);

            // In both modes, installations older than the manifest minimum are dropped.
            if (codesysInstallInfo.Version < CodesysMinVersion)
                return null;

            return codesysInstallInfo;
        }

        private string[] GetManifestStrings(string name)
        {
            // Returns null when the tool token, its manifest or the metadata key is missing.
            var manifest = _toolManager.GetToolToken(CODESYSToolGuid)?.Manifest;
            if (manifest != null && manifest.Metadata.TryGetValue(name, out var manifestValue))
            {
                // Values are separated by ';' and empty entries are kept, so "a;;b" yields three
                // items.
                return manifestValue.Split(new []{';'});
            }

            return null;
        }

        private string GetManifestString(string name)
        {
            var manifest = _toolManager.GetToolToken(CODESYSToolGuid)?.Manifest;
            if (manifest != null && manifest.Metadata.TryGetValue(name, out var manifestValue))
            {
                return manifestValue;
            }

            return null;
        }
    }
}
