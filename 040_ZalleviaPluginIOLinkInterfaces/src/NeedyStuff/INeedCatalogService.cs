using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A catalog service to manage IO-Link component data.
    /// </summary>
    public interface INeedCatalogService
    {
        /// <summary>
        /// Gets or sets a function which returns the catalog service from a dependency injection container.
        /// </summary>
        Func<ICatalogService> CatalogService { get; set; }
    }
}
