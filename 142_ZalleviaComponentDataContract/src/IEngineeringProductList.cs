/*
 * Product list that returns one product for a given part number and order code, or every product
 * matching a regular expression for each.
 */
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringProductList : IItemList<IEngineeringProduct, EngineeringProductData>, IItemListBase<IEngineeringProduct, EngineeringProductData>, IExportData<List<EngineeringProductData>>, IImportData<IEnumerable<EngineeringProductData>>
{
	IEngineeringProduct GetProduct(string partNumber, string orderCode);

	IEnumerable<IEngineeringProduct> GetProducts(string partNumberRegex, string orderCodeRegex);
}
