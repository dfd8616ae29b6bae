using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_FEC
  /// </summary>
  public class DeviceCPX_FEC : DeviceBase
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{A0FC1CC4-F9D1-487f-B0C5-EEE87C6E0737}";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_FEC(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "8", new Guid(ID), "CPX-FEC", true, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// GetApplication
    /// </summary>
    /// <returns>"JALTANIX"</returns>
    public override string GetApplication()
    {
      return "JALTANIX";
    }

    /// <summary>
    /// Is IP address setting possible
    /// </summary>
    /// <returns>true</returns>
    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      return true;
    }

    /// <summary>
    /// Is Homepage launch possible
    /// </summary>
    /// <returns>true</returns>
    public override bool IsHomePageLaunchPossible(ScanInformationVar device)
    {
      return true;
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
    /// Adds categories to category list
    /// </summary>
    /// <param name="catList">category list</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      catList.Add(DeviceCategory.Controller);
      // Controller is added before CPX, after the base categories.
      catList.Add(DeviceCategory.CPX);
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // The device is recognised by its kernel name, not by the driver, so every reply whose
      // kernel starts with "ZALLEVIA IPC" in any case lands here.
      return wayInfo.Kernel.ToUpper(CultureInfo.InvariantCulture).StartsWith("ZALLEVIA IPC");
    }

    /// <summary>
    ///   Tells whether IP address can be configured by SetIPAddressOnDevice.
    ///   Different options has to be exclusive (XOR).
    /// </summary>
    /// <param name="wayInfo">device information</param>
    /// <returns>flags: DHCP=1, EMBEDDED=2.</returns>
    public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
    {
      // Adds the EMBEDDED flag (2) to whatever flags the base class reports.
      return base.IPAddressConfigPossibility(wayInfo) | 2;
    }

    /// <summary>
    /// Is it a JALTANIX-Programmable device
    /// </summary>
    /// <param name="device">Device-Information</param>
    public override bool IsJALTANIXProgrammable(ScanInformationVar device)
    {
      return true;
    }

    /// <summary>
    /// Checks if the device is FMT Configurable
    /// </summary>
    /// <param name="device">The Set of Device Properties</param>
    /// <returns>If the device is FMT Configurable</returns>
    public override bool IsFMTConfigurable(ScanInformationVar device)
    {
      // Only a WAY scan result carries the CPU string; other ScanInformationVar types, or a
      // missing WayInfo, give false.
      var d = device as WAYInformationVar;
      // The CPU check is case-sensitive and ordinal, so "fecx" does not match.
      return d != null && d.WayInfo != null && d.WayInfo.CPU.StartsWith("FECX");
    }

    /// <summary>
    /// Gets the Product Family Name
    /// </summary>
    /// <param name="device">The Set of Device Properties</param>
    /// <returns>The Product Family Name</returns>
    public override string GetProductFamilyName(ScanInformationVar device)
    {
      return "CPX";
    }
  }
}
