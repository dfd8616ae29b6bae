namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Represents an article (device or license) in the PIM system.
/// </summary>
public class Article
{
    /// <summary>
    /// Gets or sets the unique identifier for the article.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the type description of the article.
    /// </summary>
    public string TypeDescription { get; set; }

    /// <summary>
    /// Gets or sets the material type of the article.
    /// </summary>
    public string MaterialType { get; set; }
}
