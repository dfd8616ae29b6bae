using System.Collections.Generic;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite core's (171) catalog tree and its transformation into the tree the user interface shows.
    /// </summary>
    public class CatalogTests
    {
        [Fact]
        public void AnEntryWithAOneElementPathIsKeptInTheUICatalog()
        {
            var valve = new SuiteCatalogItem();
            var catalog = new Catalog
            {
                [CatalogPath.Empty] = new Dictionary<CatalogPath, SuiteCatalogItem> { [new CatalogPath(new LocalizedIdentifier("Valve"))] = valve }
            };

            var uiCatalog = catalog.ToUICatalog();

            Assert.Same(valve, uiCatalog[CatalogPath.Empty][new CatalogPath(new LocalizedIdentifier("Valve"))]);
        }
    }
}
