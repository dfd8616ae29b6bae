namespace Arp.Base.Rsc.Commons.Services.Com
{
    /// <summary>
    /// Written from its callers (the password and certificate authentication services of the
    /// Arp contracts take it); the checkout does not hold it. Its members are the controller's and
    /// nothing here reads them.
    /// </summary>
    public struct ChannelInformation
    {
    }
}
