using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.WAY;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_CEC
  /// </summary>
  public class DeviceCPX_CEC : DeviceCPX
  {
    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_CEC(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "9", new Guid("2FB9A80B-7B38-4EE7-8A01-5879232C3F2E"), "CPX-CEC", true, scanHandler, new List<ProductInfo>())
    {
    }


    /// <summary>
    /// ToString
    /// </summary>
    /// <returns>Device-Title as string</returns>
    public override string ToString()
    {
      return "CPX-CEC";
    }

    /// <summary>
    /// GetApplication
    /// </summary>
    /// <returns>"CoDeSys"</returns>
    public override string GetApplication()
    {
      return "CoDeSys V2.3";
    }


    /// <summary>
    ///  Read the AppVersion from the scanResponse.
    ///  In case of CPX-CEC the AppVersion can be part of the Driver name.
    ///  Format of the string Driver name:
    ///  "CPX-CEC(DeviceNet) CoDeSys V2.3 V 3.5.3.0"
    ///  "CPX-CEC(CANopen) CoDeSys V2.3 V 3.5.6.0"
    ///  "CPX-CEC(EtherNet-IP) CoDeSys V2.3 V 3.5.5.0"
    ///  "CPX-CEC(CC-Link) CoDeSys V2.3 V 3.5.5.0"
    /// </summary>
    /// <param name="wayInfo">basic device info</param>
    /// <returns></returns>
    public override String GetAppVersion(WAYInfoV7 wayInfo)
    {
      // cut of the line breaking characters
      String driver = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
      int versionIndex = driver.IndexOf("version", StringComparison.Ordinal);
      if (versionIndex == -1)
      {
        // No "version" marker in the driver name, so the base class decides the application
        // version.
        return base.GetAppVersion(wayInfo);
      }
      else
      {
        string appVersion = driver.Substring(versionIndex + "version".Length).TrimStart(new char[] { ' ' });
        string version = "";
        
        foreach (char c in appVersion)
        {
          string cs = c.ToString();
          if (Regex.IsMatch(cs, @"\d"))
          {
            version += c.ToString();
          }
          else if (cs == "." || cs == "-")
          {
            version += ".";
          }
        }
        return version;
      }

    }

    /// <summary>
    ///   Test if changing the IP address is possible
    /// </summary>
    /// <param name="device">device information</param>
    /// <returns>true = changing the IP address is possible</returns>
    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      return true;
    }

    /// <summary>
    ///   Test if starting the Homepage is possible
    ///   Not every Device is capable to have a Webinterface
    /// </summary>
    /// <param name="device">device information</param>
    /// <returns>true = starting the Homepage is possible</returns>
    public override bool IsHomePageLaunchPossible(ScanInformationVar device)
    {
      return true;
    }

    /// <summary>
    ///   Append Categories
    /// </summary>
    /// <param name="catList">Parameter to append</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      // Base categories come first, then Controller is added, so the list keeps the base order.
      catList.Add(DeviceCategory.Controller);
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
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // "CPX-CEC2" also starts with "CPX-CEC", so that case is excluded here to leave it to
      // another device type.
      return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-CEC") &&
             !wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-CEC2");
    }

    /// <summary>
    ///   Tells whether IP address can be configured by SetIPAddressOnDevice.
    ///   Different options has to be exclusive (XOR).
    /// </summary>
    /// <param name="wayInfo">device information</param>
    /// <returns>flags: DHCP=1, EMBEDDED=2.</returns>
    public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
    {
      // Keeps the base flags and adds EMBEDDED (2); with DHCP=1 a device can report 1, 2 or 3.
      return base.IPAddressConfigPossibility(wayInfo) | 2;
    }

  }
}
