namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// IAuthorizationService.SessionHasPermissionOnObject takes it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum Operation
    {
    }
}
