/*
 * Holds a product's release date as meta info and offers it for display under the name "Release
 * date". ValueText uses DateTime.ToShortDateString, so the text follows the current culture's
 * short date pattern and leaves out the time of day.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ProductMetaInfos
{
    /// <inheritdoc cref="IProductMetaInfo"/>
    public class ProductMetaInfoReleaseDate : IProductMetaInfo, IDisplayInformation
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="releaseDate">Release date</param>
        public ProductMetaInfoReleaseDate(DateTime releaseDate)
        {
            ReleaseDate = releaseDate;
        }

        /// <inheritdoc/>
        public DateTime ReleaseDate { get; }

        /// <inheritdoc />
        public string Name => "Release date";

        /// <inheritdoc />
        public string ValueText => ReleaseDate.ToShortDateString();
    }
}
