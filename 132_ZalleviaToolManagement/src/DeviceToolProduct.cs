/*
 * Pairs a plugin token for a tool and its device manifest with a product record, holding both in
 * read-only properties set at construction.
 */
using Zallevia.Plugin.Hosting;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolManagement
{
    public class DeviceToolProduct
    {
        public DeviceToolProduct(Zallevia.Plugin.Hosting.Portable.PluginToken<ITool, DeviceToolManifest> token, ToolManager.Product_V0_2 product)
        {
            // Both arguments are stored as given, with no null checks.
            Token = token;
            Product = product;
        }

        public Zallevia.Plugin.Hosting.Portable.PluginToken<ITool, DeviceToolManifest> Token { get; }
        public ToolManager.Product_V0_2 Product { get; }
    }
}
