using System;
using System.IO;

namespace Zallevia.Plugin.CPX_AP.Common.Apdds
{
    /// <summary>
    /// Where device description files (APDDs) are side-loaded from on this computer.
    /// </summary>
    public static class ApddFileConfiguration
    {
        // The folder under the user's local application data; chosen because no file names it.
        public static string SideLoadingPath { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zallevia", "CPX_AP", "SideLoading");

        /// <summary>
        /// Side-loading is offered once the folder exists.
        /// </summary>
        public static bool IsReadyForSideLoading => Directory.Exists(SideLoadingPath);
    }
}
