using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.GenericMulticast.Firmware.CDPX;
using Zallevia.Scan.Protocol.WAY;
using System.Diagnostics.CodeAnalysis;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device CDPX
  /// </summary>
  public class DeviceCDPX : DeviceBase
  {
    /// <summary>
    /// MAC prefix shared with DeviceFED; the two types are then told apart by the project and
    /// kernel texts.
    /// </summary>
    private const string ExorMAC = "00:30:D8";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCDPX(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "4", new Guid("{AC4AC404-228D-493d-909F-38F63C138E14}"), "CDPX", true, scanHandler, new List<ProductInfo>())
    {
    }

    /// <summary>
    /// Returns a new instance of the firmware handler.
    /// </summary>
    /// <param name="serviceProvider">Needed for accessing services.</param>
    /// <param name="lateBindingPath">Late binding path.</param>
    /// <param name="device">The device.</param>
    /// <returns>
    ///   A new instance of the firmware handler.
    /// </returns>
    public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
    {
      // Uses the first firmware extension, so the extension list for this type must not be empty.
      var firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CDPX.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
      AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);
     
      return firmwareHandler;
    }

    /// <summary>
    /// returnshins a new instance of the firmware handler
    /// </summary>
    /// <param name="device">The firmware target device</param>
    /// <returns>a new instance of the firmware handler</returns>
    /// <remarks>
    /// use this function, if you have no EDS, Eplan or S&amp;S editor ServiceProvider
    /// </remarks>
    public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
    {
      var firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CDPX.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
      AttachBaseFirmwareHandlerProperties(firmwareHandler, device);

      return firmwareHandler;
    }

    /// <summary>
    /// Returns a new instance of the firmware handler
    /// </summary>
    /// <returns>a new instance of the firmware handler</returns>
    /// <remarks>
    ///   use this function, if you have no EDS, Eplan or S&amp;S editor ServiceProvider
    /// </remarks>
    public override IFirmwareHandler CreateFirmwareHandler()
    {
      // No target device is known here, so null is passed both to the extension lookup and to the
      // base properties.
      var firmwareHandler = new Zallevia.Scan.GenericMulticast.Firmware.CDPX.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
      AttachBaseFirmwareHandlerProperties(firmwareHandler, null);

      return firmwareHandler;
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
    /// Is the connection needed to update the firmware
    /// </summary>
    public override bool IsConnectionNecessaryForFirmwareDownload
    {
      get { return true; }
    }

    /// <summary>
    /// Gets the Name of the Product Family
    /// </summary>
    /// <param name="device">The Set of Device Properties</param>
    /// <returns>Returns the Name of the Product Family</returns>
    public override string GetProductFamilyName(ScanInformationVar device)
    {
      return "CDPX";
    }

    /// <summary>
    /// Checks if it is a device
    /// </summary>
    /// <param name="wayInfo">Basic device info</param>
    /// <returns>true if it is a device otherwise false</returns>
    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      // All four must hold. The MAC prefix check is case-sensitive. An empty or null Project is
      // rejected before ToUpperInvariant is called on it.
      return wayInfo.MACAddress.StartsWith(ExorMAC) &&
            !String.IsNullOrEmpty(wayInfo.Project) &&
             wayInfo.Project.ToUpperInvariant().Contains("HMI") &&
             wayInfo.Kernel.ToUpperInvariant().Contains("WCE");
    }

    /// <summary>
    ///   Append Categories
    /// </summary>
    /// <param name="catList">Parameter to append</param>
    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      catList.Add(DeviceCategory.HMI);
    }

    /// <summary>
    /// GetApplication
    /// </summary>
    /// <returns>"Designer Studio, CoDeSys V3"</returns>
    public override string GetApplication()
    {
      return "Designer Studio, CoDeSys V3";
    }
   
    /// <summary>
    /// Is IP address setting possible
    /// </summary>
    /// <returns>false</returns>
    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      // IP address setting is switched off for this type, whatever the device reply holds.
      return false;
    }
  }
  }
