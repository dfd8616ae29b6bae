namespace Zallevia.ToolSuite.Managers
{
    using System;

    using Zallevia.ToolSuite.Converters;
    using Zallevia.ToolSuite.Core.Managers.Catalog;

    /// <summary>
    /// The catalog manager of the suite's user interface: the product images the device tools deliver with the catalog
    /// go to the image converter that shows them, by tool (fallback image) and by part number.
    /// </summary>
    public class WpfCatalogManager : CatalogManager
    {
        public WpfCatalogManager(Zallevia.ToolManagement.IToolManager toolManager)
            : base(toolManager)
        {
        }

        protected override void StoreFallbackImage(Guid toolGuid, byte[] image)
        {
            NameToImageConverter.AddFallbackImage(toolGuid, image);
        }

        protected override void StorePartNumberImage(string partNumber, byte[] image)
        {
            NameToImageConverter.AddPartNumberImage(partNumber, image);
        }
    }
}
