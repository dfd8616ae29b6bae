namespace Zallevia.ComponentData.Contract.Device
{
  using System;

  /// <summary>
  /// Repository that can also count nodes whose update state is not InSync. A caller may test an
  /// IDeviceRepository for this interface before asking for an update count. The older members stay
  /// usable through IDeviceRepository2 and IDeviceRepository.
  /// </summary>
  public interface IDeviceRepository3 : IDeviceRepository2
  {
    /// <summary>
    /// Gets the count of nodes with DeviceUpdateState is not InSync
    /// </summary>
    /// <param name="rootNodeId">The root node of which the count is to be calculated.</param>
    /// <param name="notificationNodesOnly">This flag indicates whether the count to considered is all the node or all the nodes with notification enabled</param>
    /// <param name="devices">This flag indicates to include devices in the count</param>
    /// <param name="deviceDescriptions">This flag indicates to include device descriptions in the count</param>
    /// <returns>Count of nodes with DeviceUpdateState is not InSync</returns>
    int GetUpdateCount( Guid rootNodeId, bool notificationNodesOnly = true, bool devices = true, bool deviceDescriptions = false );
  }
}
