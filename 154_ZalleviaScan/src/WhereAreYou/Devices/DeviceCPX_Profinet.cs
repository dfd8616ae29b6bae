using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet;
using Zallevia.Scan.Protocol.WAY;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Common base device for all Profinet devices
  ///   - CPX-Mxx-FBxx (Master modules)
  ///   - CPX-Mxx-FHxx (HART)
  /// </summary>
  public abstract class DeviceCPX_Profinet : DeviceCPX_FBxx
  {
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="commandManager">    The command manager.</param>
    /// <param name="hardwareTypeId">    The hardware type ID.</param>
    /// <param name="guid">              The GUID.</param>
    /// <param name="hardwareTypeName">  Name of the hardware type.</param>
    /// <param name="visible">Device is visible by default</param>
    /// <param name="scanHandler">       The scan handler.</param>
    /// <param name="productInfos">      The product informations.</param>
    protected DeviceCPX_Profinet(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler, List<ProductInfo> productInfos)
      : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
    {
    }

    /// <summary>
    ///   Returns a new instance of the firmware handler.
    /// </summary>
    /// <param name="serviceProvider">Needed for accessing services.</param>
    /// <param name="lateBindingPath">The late binding path.</param>
    /// <param name="device">The device.</param>
    /// <returns>
    ///   A new instance of the firmware handler.
    /// </returns>
    public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
    {
      // Element 0 of the extension list is used, so subclasses must return a non-empty list.
      var firmwareHandler = new WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
      AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);

      return firmwareHandler;
    }

    /// <summary>
    ///   Returns a new instance of the firmware handler
    /// </summary>
    /// <param name="device">The firmware target device</param>
    /// <returns>
    ///   a new instance of the firmware handler
    /// </returns>
    /// <remarks>
    ///   use this function, if you have no EDS, Eplan or S&amp;S editor ServiceProvider
    /// </remarks>
    public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
    {
      var firmwareHandler = new WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
      AttachBaseFirmwareHandlerProperties(firmwareHandler, device);

      return firmwareHandler;
    }

    /// <summary>
    ///   Returns a new instance of the firmware handler
    /// </summary>
    /// <returns>
    ///   a new instance of the firmware handler
    /// </returns>
    /// <remarks>
    ///   use this function, if you have no EDS, Eplan or S&amp;S editor ServiceProvider
    /// </remarks>
    public override IFirmwareHandler CreateFirmwareHandler()
    {
      // No device is known in this overload, so null is passed both for the extension lookup and
      // for the base properties; subclasses must cope with null.
      var firmwareHandler = new WhereAreYou.Firmware.Devices.CPX_Profinet.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
      AttachBaseFirmwareHandlerProperties(firmwareHandler, null);

      return firmwareHandler;
    }

    /// <summary>
    /// Is Apllication getable?
    /// </summary>
    /// <returns>"Profinet"</returns>
    public override string GetApplication()
    {
      return "Profinet";
    }

    /// <summary>
    /// Is Firmware Download possible
    /// </summary>
    /// <returns>True</returns>
    /// <remarks>If connection will be lost, firmware download only be finished if the device has not started its
    /// applicaction program before.
    /// </remarks>
    public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
    {
      return true;
    }

    /// <summary>
    /// Is IP-Address setting needed
    /// </summary>
    /// <param name="device">Device-Information</param>
    /// <returns>True</returns>
    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      Version version;
      // The cast throws for any ScanInformationVar that is not a WAYInformationVar. If the driver
      // holds no "PROFINET IO" text, the version is 0.0 and the result is false.
      IsProfinet(((WAYInformationVar) device).WayInfo, out version);

      // It is possible for all v3.0.13+ and v3.1+ (and later/higher)
      return version.Major > 3 || (version.Major == 3 && version.Minor > 0) || (version.Major == 3 && version.Minor == 0 && version.Build >= 13);
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      Version version;
      // Three checks must all hold: the base test, a driver that starts with this type's hardware
      // name, and a parsable Profinet version. The version value itself is thrown away here.
      bool isDevice = base.IsDevice(wayInfo) && wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith(HardwareTypeName) && IsProfinet(wayInfo, out version);

      return isDevice;
    }

    /// <summary>
    /// Does the Device need to restart to recheck firmware compatibility.
    /// </summary>
    /// <param name="device">The Device to Check</param>
    /// <returns>A value indicating whether a reboot is required.</returns>
    public override bool NeedsToRebootForFirmwareCompatibilityCheck(ScanInformationVar device)
    {
      return false;
    }

    /// <summary>
    ///   Determines whether driver is Profinet and returns its profinet version.
    /// </summary>
    /// <param name="wayInfo">Device WAY info.</param>
    /// <param name="version">Profinet Version.</param>
    /// <returns></returns>
    private static bool IsProfinet(WAYInfoV7 wayInfo, out Version version)
    {
      if (wayInfo != null)
      {
        // Converted to upper case so that "ProfiNet IO" in the reply matches the search text.
        string driver = wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture);
        int profinetIndex = driver.IndexOf("PROFINET IO", StringComparison.InvariantCulture);
        if (profinetIndex != -1)
        {
          // 13 skips "PROFINET IO V" (11 characters, a blank, and "V"). "… IO V 3.1.6" gives "
          // 3.1.6", split into " 3", "1", "6". Fewer than three parts throws an
          // IndexOutOfRangeException.
          string[] driverSplit = driver.Substring(profinetIndex + 13).Split('.'); // Remove "PROFINET IO V" from the version string; right now only the 3.x series uses this numbering

          // The build part of the version string can contain additional characters
          int notNumberCharPosition = 0;
          // Counts only the leading digits of the third part, so "6 / CPX-FB35 V0102" keeps "6"
          // and "1 AD0000" keeps "1".
          while (notNumberCharPosition < driverSplit[2].Length && Char.IsDigit(driverSplit[2], notNumberCharPosition))
            notNumberCharPosition++;

          string build = driverSplit[2].Substring(0, notNumberCharPosition).Trim();
          if (String.IsNullOrEmpty(build))
          {
            // A third part with no leading digit counts as build 0.
            build = "0";
          }

          // Major and minor must be plain numbers; anything else makes Convert.ToInt32 throw a
          // FormatException.
          version = new Version(Convert.ToInt32(driverSplit[0].Trim()), Convert.ToInt32(driverSplit[1].Trim()), Convert.ToInt32(build));
          return true;
        }
      }
      version = new Version();
      return false;
    }

      // Example driver names:
      // "CPX-Mxx-FBxx ProfiNet IO V 2.25.1 AD0000"
      // "CPX-Mxx-FBxx ProfiNet IO V 3.1.6"
      // "CPX-Mxx-FBxx ProfiNet IO V 3.1.6\r\n"
      // "CPX-Mxx-FBxx ProfiNet IO V 3.1.6 / CPX-FB35 V0102.01.02\r\n\r\n\0\0\0"
    /// <summary>
    ///  Read and return the AppVersion from the scanResponse.
    ///  
    /// </summary>
    /// <param name="wayInfo">basic device info</param>
    /// <returns>substring from driver name</returns>
    public override String GetAppVersion(WAYInfoV7 wayInfo)
    {
      // cut of the line breaking characters
      var driver = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
      // split the substring separated by " "
      string[] appVersion = driver.Split(' ');
      // The version is the fifth space-separated part (after "V"). A driver with fewer than five
      // parts returns the whole cleaned driver string.
      if (appVersion.Length == 0 || appVersion.Length < 5)
        return driver;
      // return the desired substring
      return appVersion[4];
    }

    /// <summary>
    ///   Append Categories
    /// </summary>
    /// <param name="catList">Parameter to append</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      // Fieldbus is added after the categories from DeviceCPX_FBxx.
      catList.Add(DeviceCategory.Fieldbus);
    }
  }
}
