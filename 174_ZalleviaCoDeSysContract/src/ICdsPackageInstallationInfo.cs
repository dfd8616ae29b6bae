using System;

using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contains information about the package installed to the engine like:
    /// <list type="bullet">
    /// <item><term>Name</term></item>
    /// <item><term>Vendor</term></item>
    /// <item><term>Copyright</term></item>
    /// <item><term>Description</term><description>e.g. Provides all the common functionality for all CoDeSys .NET clients: - Provisioning - Logging - Exception Handling - Abstraction from SharpDevelop</description></item>
    /// </list>
    /// </summary>
    public interface ICdsPackageInstallationInfo
    {
        /// <summary>
        /// Gets the unique id of the package.
        /// </summary>
        /// <value>
        /// The unique id.
        /// </value>
        System.Guid Id { get; }

        /// <summary>
        /// Gets the version of the package.
        /// </summary>
        /// <value>
        /// The version of the package.
        /// </value>
        System.Version Version { get; }

        /// <summary>
        /// Gets the name of the package.
        /// </summary>
        /// <value>
        /// The name of the package.
        /// </value>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the manufacturer of the package.
        /// </summary>
        /// <value>
        /// The manufacturer of the package.
        /// </value>
        LocalizedString Vendor { get; }

        /// <summary>
        /// Gets the copyright of the package.
        /// </summary>
        /// <value>
        /// The copyright of the package.
        /// </value>
        LocalizedString Copyright { get; }

        /// <summary>
        /// Gets the description of the package.
        /// </summary>
        /// <value>
        /// The description of the package.
        /// </value>
        LocalizedString Description { get; }
    }
}
