/*
 * IConnectorsConfigService manages connector lists. Add takes port-pair items and returns a uint
 * list id. Activate, Deactivate and DeactivateAndActivate take that id and report a
 * DataAccessError. GetStatus reports, for each list, its id, connector count and activation flag.
 * AddComponentTaskRelation links a component name to a task name in either domain.
 */
using Arp.Plc.Commons;
using Arp.Plc.Commons.Internal.Gds.Connections;
using Arp.Plc.Gds.Services;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Plc.Gds.Services.Internal
{
  [RscService("Arp")]
  public interface IConnectorsConfigService
  {
    [RscMethod(1)]
    uint Add(bool activate, bool useBackgroundDomain, [Enumeration] ConnectorItem[] items);

    [RscMethod(2)]
    DataAccessError Activate(uint connectorListID);

    [RscMethod(3)]
    DataAccessError Deactivate(uint connectorListID);

    /// <summary>
    /// Takes the list to deactivate first and the list to activate second, in one call.
    /// </summary>
    [RscMethod(4)]
    DataAccessError DeactivateAndActivate(uint connectorlistIDToDeactivate, uint connectorlistIDToActivate);

    [RscMethod(5)]
    StatusResult[] GetStatus();

    [RscMethod(6)]
    void AddComponentTaskRelation([MaxStringSize(512)] string componentName, [MaxStringSize(512)] string taskName, bool useBackgroundDomain);
  }

  public struct ConnectorItem
  {
    [MaxStringSize(512)]
    public string StartPortName;
    [MaxStringSize(512)]
    public string EndPortName;
    public bool IsSystem;
  }

  public struct StatusResult
  {
    public uint ConnectorListID;
    public uint ConnectorCount;
    public bool IsActivated;
  }
}
