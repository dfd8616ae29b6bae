using System;
using System.Collections.Generic;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device FED
  /// </summary>
  public class DeviceFED : DeviceBase
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{719EA330-2157-4eb5-A25D-AE49A29E2CA1}";

    private const string ExorMAC = "00:30:D8";

    /// <summary>
    /// Identification String used by device.
    /// </summary>
    private const string IdentificationString = "UNIOP";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceFED(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "3", new Guid(ID), "FED", true, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // Needs both the shared MAC prefix and "UNIOP" in the kernel name. Kernel case is ignored,
      // but the MAC prefix compare is case-sensitive.
      return wayInfo.MACAddress.StartsWith(ExorMAC) &&
             wayInfo.Kernel.ToUpperInvariant().Contains(IdentificationString);
    }

    /// <summary>
    ///   Append Categories
    /// </summary>
    /// <param name="catList">Parameter to append</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      // HMI is added after the base categories.
      catList.Add(DeviceCategory.HMI);
    }

    /// <summary>
    /// GetApplication
    /// </summary>
    /// <returns>"Designer"</returns>
    public override string GetApplication()
    {
      return "Designer";
    }

    /// <summary>
    /// Is it a physical device
    /// </summary>
    /// <param name="device">Device-Information</param>
    /// <returns>true</returns>
    public override bool IsPhysicalDevice(ScanInformationVar device)
    {
      return true;
    }


    /// <summary>
    /// Is IP address setting possible.
    /// </summary>
    /// <param name="device">The device to check</param>
    /// <returns>Returns true if device supports setting the IP</returns>
    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      // IP address setting is never offered for this type.
      return false;
    }
  }
}
