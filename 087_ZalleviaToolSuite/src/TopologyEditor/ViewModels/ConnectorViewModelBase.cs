/*
 * Abstract bindable base giving connector view models plain, non-notifying Width and Height.
 */
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public abstract class ConnectorViewModelBase : BindableBase
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
