namespace Arp
{
    /// <summary>
    /// Written from its callers (the meta, GDS and PROFINET data port types carry it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum DataType
    {
    }
}
