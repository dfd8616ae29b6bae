namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Written from its callers (IPasswordAuthenticationService.CreateSessionWithInitalExtensionProperties takes it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct SessionProperty
    {
    }
}
