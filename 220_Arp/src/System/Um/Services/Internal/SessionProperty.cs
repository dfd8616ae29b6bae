namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// IPasswordAuthenticationService.CreateSessionWithInitalExtensionProperties takes it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct SessionProperty
    {
    }
}
