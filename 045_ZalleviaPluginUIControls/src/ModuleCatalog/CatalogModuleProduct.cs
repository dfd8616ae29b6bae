/*
 * Plain data for one catalog entry with no logic of its own; Catalog groups these instances by
 * their Category string.
 */
namespace Zallevia.Plugin.UI.Controls.ModuleCatalog
{
    public class CatalogModuleProduct
    {
        public string ProductFamily { get; set; }
        public string OrderCode { get; set; }
        public uint PartNumber { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        
        public bool IsIncompatible { get; set; }
        
        public byte[] Image { get; set; }
    }
}
