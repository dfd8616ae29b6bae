/*
 * Builds an interpreter for the raw bytes of an AP topology file.
 */
namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter
{
    public interface IApTopologyFileInterpreterFactory
    {
        IApTopologyFileInterpreter CreateInterpreter(byte[] apTopologyFile);
    }
}
