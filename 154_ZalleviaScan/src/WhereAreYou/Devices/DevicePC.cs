using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device PC
  /// </summary>
  public class DevicePC : DeviceBase
  {
    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DevicePC(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "10", Guid.Empty, "PC", false, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // Matches on the kernel name alone, so any reply whose kernel starts with "WINDOWS" in any
      // letter case is taken as a PC; the driver and project fields are never looked at.
      return wayInfo.Kernel.ToUpperInvariant().StartsWith("WINDOWS", System.StringComparison.InvariantCulture);
    }
  }
}
