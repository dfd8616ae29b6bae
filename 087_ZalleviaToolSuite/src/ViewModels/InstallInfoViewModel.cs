/*
 * Exposes one installation record for display. Every value is read from the wrapped record on each
 * access, except UnsupportedWarning, which callers set.
 */
using System;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.CodeSys;

namespace Zallevia.ToolSuite.ViewModels
{
    public class InstallInfoViewModel
    {
        private readonly CodesysInstallInfoSuite _installInfo;

        public InstallInfoViewModel(CodesysInstallInfoSuite installInfo)
        {
            _installInfo = installInfo;
        }

        public string ProductCode => this.Info.ProductCode;
        public Version DisplayVersion => this.Info.DisplayVersion;
        /// <summary>
        /// Shows "x64" when Is64Bit is true and "x86" otherwise.
        /// </summary>
        public string DisplayPlatform => this.Info.Is64Bit ? "x64" : "x86";
        public string InstallLocation => this.Info.InstallLocation;
        public bool IsSupportedBySuite => _installInfo.IsSupportedBySuite;
        public string UnsupportedWarning { get; set; }
        public CodesysInstallInfoSuite Info => _installInfo;
    }
}
