/*
 * Direction of a topology connector, either In or Out.
 */
namespace Zallevia.Engp.Workflows.AP.Topology
{
    public enum ConnectorRole
    {
        In,
        Out
    }
}
