namespace Arp.Io.ProfinetStack.Controller.Services.Internal
{
    /// <summary>
    /// NodeIdentityInfo2 wraps it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct NodeIdentityInfo
    {
    }
}
