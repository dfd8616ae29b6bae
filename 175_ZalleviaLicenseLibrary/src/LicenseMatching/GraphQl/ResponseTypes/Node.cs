namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Represents a node in GraphQL article collections with relationship information.
/// </summary>
public class Node
{
    /// <summary>
    /// Gets or sets the unique identifier for the node.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the type description for this node.
    /// </summary>
    public string TypeDescription { get; set; }

    /// <summary>
    /// Gets or sets the compatible devices associated with this article by referenced article ID.
    /// </summary>
    public CompatibleDevices ArticleAccessoriesByReferencedArticleId { get; set; }

    /// <summary>
    /// Gets or sets the accessories (compatible licenses) for this node.
    /// </summary>
    public CompatibleLicenses Accessories { get; set; }
}
