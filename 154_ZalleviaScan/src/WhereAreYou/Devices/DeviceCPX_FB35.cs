using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_FB35
  /// </summary>
  public class DeviceCPX_FB35 : DeviceCPX_Profinet
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{732C8790-6143-45f5-9CD3-F1004DEA33C3}";

    /// <summary>
    /// Device name as reported by Protocol WAY.
    /// </summary>
    private const string HARDWARE_TYPE_NAME = "CPX-FB35";

    /// <summary>
    /// Display name of the device type.
    /// </summary>
    private const string DEVICE_DISPLAY_NAME = "CPX-M-FB35";

    /// <summary>
    /// Hardware type id passed to the base; each device type here uses a different one ("5", "6",
    /// "7" among the Profinet nodes).
    /// </summary>
    private const string HARDWARE_TYPE_ID = "7";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_FB35(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, HARDWARE_TYPE_ID, new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler,
        new List<ProductInfo>
        {
          new ProductInfo(new Guid("{2BD7A6FF-88E5-4A9D-BEE7-31F7B5071724}"), 1 ,"548749", HARDWARE_TYPE_NAME, "CPX", "Fieldbus node ProfiNet AIDA, fiber optic")
        })
    {
    }

    /// <summary>
    /// Get the displayname of the device type
    /// </summary>
    /// <returns>Display Name</returns>
    public override string GetDeviceTypeDisplayName(uint appTypeId)
    {
      // The same display name is returned whatever appTypeId is passed in.
      return DEVICE_DISPLAY_NAME;
    }

    /// <summary>
    ///   Gets a value indicating whether this device supports internet update.
    /// </summary>
    /// <value><c>true</c> if this device supports internet update; otherwise, <c>false</c>.</value>
    public override bool SupportsInternetUpdate
    {
      get { return true; }
    }

    /// <summary>
    ///   Gets the firmware file extensions.
    /// </summary>
    /// <param name="device">The device for which the firmware file extensions are queried.</param>
    /// <returns>
    ///   Array of firmware file extensions.
    /// </returns>
    public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
    {
      // The first entry is the one the Profinet base passes to its firmware handler, so the list
      // must not be empty.
      return new List<string> { "fb35f" };
    }

    /// <summary>
    /// Gets the product description.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Product description.</returns>
    public override string GetDescription(ScanInformationVar device)
    {
      // Index 0 needs at least one product entry; the constructor always provides exactly one.
      return GetProductInformations(device)[0].Description;
    }

    /// <summary>
    /// Gets the part number.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Part number.</returns>
    public override string GetPartNumber(ScanInformationVar device)
    {
      // Same single-entry rule as the description: the first product entry holds the part number.
      return GetProductInformations(device)[0].PartNumber;
    }

    /// <summary>
    /// Gets the identification string of the device.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>The identification string of the device.</returns>
    public override string GetIdentcode(ScanInformationVar device)
    {
      return "F35";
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
    /// Is multiple firmware-download possible
    /// </summary>
    /// <param name="device">Device Information</param>
    /// <returns>true, if possible</returns>
    public override bool IsMultipleFirmwareDownloadPossible(ScanInformationVar device)
    {
      return true;
    }
  }
}
