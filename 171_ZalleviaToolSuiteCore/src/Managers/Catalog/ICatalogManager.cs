/*
 * Contract for the product catalog. A refresh runs either synchronously through out parameters or
 * asynchronously through a tuple, and both report whether anything changed. Callers can register
 * item providers and look up catalog items by part number, order code, device identification,
 * catalog path, search text or device tool token. The Refreshed event lets callers react to a
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using CatalogPath = Zallevia.ToolSuite.Core.Data.CatalogPath;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
	public interface ICatalogManager
	{
		/// <summary>
		/// The bool result matches the changed item in the tuple returned by RefreshCatalogAsync.
		/// </summary>
		bool RefreshCatalog(out IEnumerable<SuiteCatalogItem> localProducts, out Catalog catalog, bool force = false);

		Task<(bool changed, IEnumerable<SuiteCatalogItem> localProducts, Catalog catalog)> RefreshCatalogAsync(bool force = false);

		event EventHandler Refreshed;

		void AddCatalogItemProvider(CatalogItemProvider provider);

		IEnumerable<CatalogItemProvider> CatalogItemProviders { get; }

		(IEnumerable<SuiteCatalogItem> localProducts, Catalog catalog) LocalProductsAndCatalog { get; }

		(IEnumerable<SuiteCatalogItem> localProducts, Catalog uiCatalog) LocalProductsAndUICatalog { get; }

		bool OnlyActiveProducts { get; set; }

		bool ShowHiddenCatalogItems { get; set; }

		IEnumerable<SuiteCatalogItem> GetMatchingProducts(string partNumber, string orderCode = null);

		IEnumerable<SuiteCatalogItem> GetMatchingProducts(DeviceIdentification deviceIdentification);

		/// <summary>
		/// Takes the CODESYS DeviceIdentification rather than the device contract type used by the
		/// overload above, and pairs each item with ConnectorData.
		/// </summary>
		IEnumerable<(SuiteCatalogItem Catalog, ConnectorData ConnectorData)> GetMatchingProducts(CoDeSys.Contract.DeviceIdentification deviceIdentification, Guid excludeTool);

		/// <summary>
		/// The path is accepted either as a string or as the Core.Data CatalogPath chosen by the
		/// alias above.
		/// </summary>
		SuiteCatalogItem GetCatalogItem(string catalogPath);

		SuiteCatalogItem GetCatalogItem(CatalogPath catalogPath);

		IEnumerable<SuiteCatalogItem> GetDeviceToolCatalogItems(IToolToken deviceToolToken);

		CatalogData2 GetDeviceToolCatalog(IToolToken token);

		CatalogData2 GetDeviceToolCatalog(IToolToken token, bool includeInactive);

		IToolToken GetTokenForPartNumber(string partNumber);

		IEnumerable<SuiteCatalogItem> GetCatalogItems(string searchText = null);

		IEnumerable<SuiteCatalogItem> GetCatalogItemsForPartNumber(string partNumber);

		IEnumerable<SuiteCatalogItem> GetCatalogItemsForDeviceIdentification(DeviceIdentification deviceIdentification);

		bool HasCatalogItemForPartnumber(IToolToken token, string partNumber);

		bool HasCatalogItemForOrderCode(IToolToken token, string orderCode);
	}
}
