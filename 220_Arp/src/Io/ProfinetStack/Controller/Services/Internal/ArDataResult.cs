namespace Arp.Io.ProfinetStack.Controller.Services.Internal
{
    /// <summary>
    /// Written from its callers (ArDataResult2 lists it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct ArDataResult
    {
    }
}
