/*
 * Exposes the schema version and the AP topology read from a file.
 */
namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter
{
    public interface IApTopologyFileInterpreter
    {
        uint FileVersion { get; }
        ApTopology Topology { get; }
    }
}
