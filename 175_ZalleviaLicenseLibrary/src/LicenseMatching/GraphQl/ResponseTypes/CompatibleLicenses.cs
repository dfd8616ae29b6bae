using System.Collections.Generic;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Represents a collection of compatible software licenses with pagination information.
/// </summary>
public class CompatibleLicenses
{
    /// <summary>
    /// Gets or sets the total number of compatible licenses available.
    /// </summary>
    public int TotalCount { get; set; }

    /// <summary>
    /// Gets or sets the list of compatible license nodes.
    /// </summary>
    public List<CompatibleLicense> Nodes { get; set; }
}
