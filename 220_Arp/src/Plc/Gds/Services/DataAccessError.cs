namespace Arp.Plc.Gds.Services
{
    /// <summary>
    /// The subscription and connector services return it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum DataAccessError
    {
    }
}
