namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes
{
    /// <summary>
    /// Represents the root response for compatible articles queries.
    /// </summary>
    public class CompatibleArticles
    {
        /// <summary>
        /// Gets or sets the articles collection containing matching articles.
        /// </summary>
        public Articles Articles { get; set; }
    }
}
