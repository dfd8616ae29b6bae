using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Meta
{
    /// <summary>
    /// The names of the AP product categories a device description names by number.
    /// </summary>
    public class ApMetaDataProvider : IProductCategoryProvider
    {
        // The category numbers of the AP device descriptions and their names; chosen because no file names the AP meta
        // data.
        private static readonly Dictionary<ushort, string> ProductCategories = new Dictionary<ushort, string>
        {
            { 1, "Infrastructure" },
            { 2, "Digital I/O" },
            { 3, "Analog I/O" },
            { 4, "IO-Link" },
            { 5, "Pneumatic output" }
        };

        public static ApMetaDataProvider Default { get; } = new ApMetaDataProvider();

        /// <summary>
        /// The category's name; an unknown category is named by its number.
        /// </summary>
        public string GetProductCategoryById(ushort id, CultureInfo cultureInfo)
        {
            return ProductCategories.TryGetValue(id, out var name) ? name : id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
