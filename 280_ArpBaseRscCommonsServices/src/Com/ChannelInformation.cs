namespace Arp.Base.Rsc.Commons.Services.Com
{
    /// <summary>
    /// The password and certificate authentication services of the Arp contracts take it. Its
    /// members are the controller's and nothing here reads them.
    /// </summary>
    public struct ChannelInformation
    {
    }
}
