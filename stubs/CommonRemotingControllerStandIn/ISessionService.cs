// Stand-in for a controller's remote service (CommonRemoting/RSC): the login service the stand-in
// controller offers under the provider "Arp".
using Arp.Base.Rsc.Commons.Services;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// Opens a session for a user of the controller and returns its token, which the client then
    /// sends with its calls (CommonRemotingProvider.Authenticate). Wrong credentials are answered
    /// with a server error (<see cref="Controller.AccessDeniedError"/>).
    /// </summary>
    [RscService("Arp")]
    public interface ISessionService
    {
        [RscMethod(1)]
        uint CreateSession(string userName, string password);
    }
}
