namespace Arp
{
    /// <summary>
    /// The meta, GDS and PROFINET data port types carry it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum DataType
    {
    }
}
