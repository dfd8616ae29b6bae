using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Can be used to get informations about engine packages
    /// </summary>
    public interface ICdsPackageEngine
    {
        /// <summary>
        /// Gets information about the installed package.
        /// </summary>
        /// <returns>
        /// A collection copy of the installed packages. 
        /// Do not assume the same objects as returned by method
        /// <see cref="IPackageInstallationManager.PackageInstalled"/>.
        /// </returns>
        IEnumerable<ICdsPackageInstallationInfo> GetInstalledPackages();
    }
}
