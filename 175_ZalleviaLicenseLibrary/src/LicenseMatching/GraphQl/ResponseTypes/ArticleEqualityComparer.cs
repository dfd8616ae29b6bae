using System.Collections.Generic;

namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

/// <summary>
/// Provides equality comparison for Article objects based on their Id property.
/// </summary>
public class ArticleEqualityComparer : IEqualityComparer<Article>
{
    /// <summary>
    /// Determines whether two articles are equal based on their Id values.
    /// </summary>
    /// <param name="x">First article to compare.</param>
    /// <param name="y">Second article to compare.</param>
    /// <returns>True if articles have the same Id; otherwise, false.</returns>
    public bool Equals(Article x, Article y)
    {
        // Two nulls also compare as unequal. GetHashCode throws on null, so null articles in a
        // Distinct sequence fail before this check is reached.
        if (x == null || y == null)
        {
            return false;
        }
        return x.Id == y.Id;
    }

    /// <summary>
    /// Gets the hash code for an article based on its Id.
    /// </summary>
    /// <param name="obj">Article to generate hash code for.</param>
    /// <returns>Hash code based on the article Id.</returns>
    public int GetHashCode(Article obj)
    {
        return obj.Id.GetHashCode();
    }
}
