namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// Declared nowhere in the checkout; written from its caller (CatalogManager.GetMatchingProducts looks EtherCAT
    /// slaves up under the catalog's "EtherCAT Slave" path): the CODESYS device type number in a device identification
    /// (64 is the EtherCAT master that DeviceHelper.HasCoDeSysDevice is asked for).
    /// </summary>
    internal enum DeviceType
    {
        EthercatSlave = 65,
    }
}
