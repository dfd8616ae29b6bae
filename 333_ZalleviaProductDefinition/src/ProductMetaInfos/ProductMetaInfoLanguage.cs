/*
 * Wraps a single language string as product meta info and shows it for display under the fixed
 * name "Language". ValueText returns the stored string unchanged, including when it is null.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoLanguage : IProductMetaInfo, IDisplayInformation
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="language">Language</param>
        public ProductMetaInfoLanguage(
            string language)
        {
            Language = language;
        }

        /// <inheritdoc/>
        public string Language { get; }

        /// <inheritdoc />
        public string Name => "Language";

        /// <inheritdoc />
        public string ValueText => Language;
    }
}
