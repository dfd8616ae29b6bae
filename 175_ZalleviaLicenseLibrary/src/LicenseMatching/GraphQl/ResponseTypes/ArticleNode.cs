namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Represents a GraphQL node containing an article reference.
/// </summary>
public class ArticleNode
{
    /// <summary>
    /// Gets or sets the article contained in this node.
    /// </summary>
    public Article Article { get; set; }
}
