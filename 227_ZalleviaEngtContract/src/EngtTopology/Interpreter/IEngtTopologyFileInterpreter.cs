
/*
 * Exposes an interpreted device; GetDevice takes no arguments, so its source data comes from how
 * the interpreter was created.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    public interface IEngtTopologyFileInterpreter
    {
        EngtDevice GetDevice();
    }
}
