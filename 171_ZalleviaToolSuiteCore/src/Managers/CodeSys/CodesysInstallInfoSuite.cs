/*
 * Extends the base installation record with two flags that the suite sets during initialization:
 * whether it is a suite installation and whether the suite supports it. Init passes the other
 * arguments to the base Init before it sets the flags.
 */
using System;
using Microsoft.Win32;
using Zallevia.ToolSuite.SDK.CodeSys;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    public class CodesysInstallInfoSuite : CodesysInstallInfo
    {
        /// <summary>
        /// isSupportedBySuite defaults to true, so a caller that omits it marks the installation as
        /// supported.
        /// </summary>
        public void Init(RegistryKey uninstallKey,
                         string installLocation,
                         string productCode,
                         bool isSuiteInstallation,
                         bool isSupportedBySuite = true,
                         string[] profiles = null,
                         Func<Version, string[], string> getDefaultProfile = null)
        {
            base.Init(uninstallKey, installLocation, productCode, profiles, getDefaultProfile);
            IsSuiteInstallation = isSuiteInstallation;
            IsSupportedBySuite = isSupportedBySuite;
        }

        public bool IsSuiteInstallation { get; set; }

        public bool IsSupportedBySuite { get; set; }
    }
}
