namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// The CODESYS device type number in a device identification (CatalogManager.GetMatchingProducts looks EtherCAT slaves
    /// up under the catalog's "EtherCAT Slave" path). 64 is the EtherCAT master that DeviceHelper.HasCoDeSysDevice is
    /// asked for; the slave's 65 is chosen because no file names it.
    /// </summary>
    internal enum DeviceType
    {
        EthercatSlave = 65,
    }
}
