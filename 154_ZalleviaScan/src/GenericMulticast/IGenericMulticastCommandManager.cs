/*
 * Extends the command manager contract with a synchronous request for the commands supported by a
 * given NetInformationVar.
 */
namespace Zallevia.Scan.GenericMulticast
{
    public interface IGenericMulticastCommandManager : ICommandManager
    {
        void ExecuteGetSupportedCommandsSync(NetInformationVar netInformationVar);
    }
}
