using System;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_FB
  /// </summary>
  public class DeviceCPX_FB : DeviceCPX_FBxx
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{3B4213AB-8E61-4b47-A775-F5577EF9BA28}";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_FB(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "2", new Guid(ID), "CPX-FB", true, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// Append Categories
    /// </summary>
    /// <param name="catList">Parameter to append</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      // Base categories first; Fieldbus is added after them.
      base.AppendCategories(catList);

      catList.Add(DeviceCategory.Fieldbus);
    }
  }
}
