using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device WAY
  /// </summary>
  public class DeviceWAY : DeviceBase
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{43F7B28F-6265-4552-A02F-89293AD202FF}";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceWAY(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "1", new Guid(ID), "WAY", true, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// GetApplication
    /// </summary>
    /// <returns>"Ping"</returns>
    public override string GetApplication()
    {
      // This type only offers ping as its application.
      return "Ping";
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // Matches every reply, so it works only as a fallback when no more specific type has claimed
      // the device.
      return true;
    }
  }
}
