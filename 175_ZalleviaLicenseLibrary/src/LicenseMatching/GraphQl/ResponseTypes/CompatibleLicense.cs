/*
 * Wraps one accessory node; its referenced article is deduplicated by Id into compatible licenses.
 */
namespace Zallevia.LicenseLibrary.LicenseMatching.GraphQl.ResponseTypes;

public class CompatibleLicense
{
    public Article ReferencedArticle { get; set; }
}
