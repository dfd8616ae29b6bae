namespace Arp.Io.ProfinetStack.Controller.Services.Internal
{
    /// <summary>
    /// ArDataResult2 lists it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct ArDataResult
    {
    }
}
