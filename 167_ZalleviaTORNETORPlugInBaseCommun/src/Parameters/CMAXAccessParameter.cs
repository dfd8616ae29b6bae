/*
 * Adds nothing to CMAXParameter; it only passes the module number and command type to the base
 * constructor.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.Parameters
{
    public class CMAXAccessParameter : CMAXParameter
    {
        public CMAXAccessParameter(int moduleNumber, int commandType) : base(moduleNumber, commandType) {}
    }
}
