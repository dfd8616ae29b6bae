/*
 * Builds an interpreter from raw topology file bytes, whose GetDevice then returns the resulting
 * device.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    public interface IEngtTopologyFileInterpreterFactory
    {
        IEngtTopologyFileInterpreter CreateInterpreter(byte[] engtTopologyFile);
    }
}
