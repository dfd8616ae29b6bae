using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public partial class ConnectionPageViewModel
    {
        /// <summary>
        /// The connection the variant's IODD describes (the first one that supports it), or null.
        /// </summary>
        private static ConnectionDefinition GetConnectionDefinition(IVariantDefinition variantDefinition)
        {
            return variantDefinition.GetConnectionDefinitions()?.FirstOrDefault();
        }
    }
}
