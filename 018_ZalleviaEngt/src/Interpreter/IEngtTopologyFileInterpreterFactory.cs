/*
 * Declares creation of a topology file interpreter from the file's raw bytes.
 */
namespace Zallevia.Engt.Interpreter
{
    public interface IEngtTopologyFileInterpreterFactory
    {
        IEngtTopologyFileInterpreter CreateInterpreter(byte[] engtTopologyFile);
    }
}
