using System.Collections.Generic;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Represents a collection of compatible devices with pagination information.
/// </summary>
public class CompatibleDevices
{
    /// <summary>
    /// Gets or sets the total number of compatible devices available.
    /// </summary>
    public int TotalCount { get; set; }

    /// <summary>
    /// Gets or sets the list of compatible device article nodes.
    /// </summary>
    public List<ArticleNode> Nodes { get; set; }
}
