using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels
{
    /// <summary>
    /// A catalog entry as the catalog list shows it and as it is dragged onto the terminal, where it is validated and placed
    /// as a module (Module(catalogItem)).
    /// </summary>
    public class CatalogModuleProductViewModel : IModule
    {
        public CatalogModuleProductViewModel(CatalogModuleProduct catalogModuleProduct)
        {
            CatalogModuleProduct = catalogModuleProduct;
        }

        public CatalogModuleProduct CatalogModuleProduct { get; }

        public string OrderCode => CatalogModuleProduct.OrderCode;

        public string Name => CatalogModuleProduct.Name;

        /// <summary>A catalog entry holds no slot-in.</summary>
        public IModule SlotIn => null;

        object IModule.Placeholder => null;

        public bool IsSlotIn { get; set; }

        public void ClearSlotIn()
        {
        }
    }
}
