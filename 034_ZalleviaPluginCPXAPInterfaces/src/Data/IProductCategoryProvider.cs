using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the product category provider
    /// </summary>
    public interface IProductCategoryProvider
    {
        /// <summary>
        /// Gets a specified product category string
        /// </summary>
        /// <param name="id">The product category identifier</param>
        /// <param name="cultureInfo">The culture info which should be applied</param>
        /// <returns>The human readable category</returns>
        string GetProductCategoryById(ushort id, CultureInfo cultureInfo);
    }
}
