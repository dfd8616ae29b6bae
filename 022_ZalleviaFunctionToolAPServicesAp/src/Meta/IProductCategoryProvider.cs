/*
 * Resolves a product category id to a text for a given culture.
 */
using System.Globalization;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Meta
{
    public interface IProductCategoryProvider
    {
        string GetProductCategoryById(ushort id, CultureInfo cultureInfo);
    }
}
