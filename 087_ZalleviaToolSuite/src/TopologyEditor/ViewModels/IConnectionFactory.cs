/*
 * Declares a factory that turns a source connector and a sink connector into a connection view
 * model.
 */
namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public interface IConnectionFactory
    {
        TopologyConnectionViewModelBase CreateConnection(TopologyComponentConnectorViewModel source, TopologyComponentConnectorViewModel sink);
    }
}
