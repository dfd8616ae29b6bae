/*
 * Declares a method that yields the device described by a topology file.
 */
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.Interpreter
{
    public interface IEngtTopologyFileInterpreter
    {
        EngtDevice GetDevice();
    }
}
