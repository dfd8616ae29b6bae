// Stand-in for a controller's remote service (CommonRemoting/RSC): the contract the stand-in
// controller offers under the provider "Arp"; clients take it as their service type.
using Arp.Base.Rsc.Commons.Services;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// Named variables of the controller. Reading a variable never written is answered with a
    /// server error (<see cref="Controller.UnknownVariableError"/>).
    /// </summary>
    [RscService("Arp")]
    public interface IVariableService
    {
        [RscMethod(1)]
        void WriteVariable(string name, int value);

        [RscMethod(2)]
        int ReadVariable(string name);
    }
}
