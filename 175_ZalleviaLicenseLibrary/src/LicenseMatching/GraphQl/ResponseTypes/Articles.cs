using System.Collections.Generic;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;
/// <summary>
/// Represents a collection of articles with pagination information.
/// </summary>
public class Articles
{
    /// <summary>
    /// Gets or sets the total number of articles available.
    /// </summary>
    public int TotalCount { get; set; }

    /// <summary>
    /// Gets or sets the list of article nodes.
    /// </summary>
    public List<Node> Nodes { get; set; }
}
