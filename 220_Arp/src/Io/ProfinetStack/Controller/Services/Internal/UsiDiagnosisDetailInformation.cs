namespace Arp.Io.ProfinetStack.Controller.Services.Internal
{
    /// <summary>
    /// Written from its callers (UsiDiagnosisDetailInformation2 wraps it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct UsiDiagnosisDetailInformation
    {
    }
}
