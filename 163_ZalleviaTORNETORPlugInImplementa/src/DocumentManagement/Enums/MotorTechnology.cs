/*
 * Motor technology codes stored in a byte; TwoStep is an alias of St.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum MotorTechnology : byte
    {
        Undefined = 0,
        Ec = 1,
        St = 2,
        TwoStep = St,
    }
}
