namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// The password and certificate authentication services return it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum AuthenticationError
    {
    }
}
