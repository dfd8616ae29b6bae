/*
 * Lets one call on an engineering component list run UpdateFromProduct on every item it holds, in
 * enumeration order.
 */
namespace Zallevia.ToolSuite.Graph
{
    using Zallevia.ComponentData;

    public static class DataExtensions
    {
        public static void UpdateFromProducts(this Zallevia.ComponentData.Contract.IEngineeringComponentList engineeringComponents)
        {
            // An empty Items collection makes no UpdateFromProduct calls.
            foreach (var engineeringComponent in engineeringComponents.Items)
            {
                engineeringComponent.UpdateFromProduct();
            }
        }
    }
}
