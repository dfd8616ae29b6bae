using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_FB34
  /// </summary>
  public class DeviceCPX_FB34 : DeviceCPX_Profinet
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{DD3685C6-1DDA-46be-A858-D28AD78B06BB}";

    /// <summary>
    /// Device name as reported by Protocol WAY.
    /// </summary>
    private const string HARDWARE_TYPE_NAME = "CPX-FB34";

    /// <summary>
    /// Display name of the device type.
    /// </summary>
    private const string DEVICE_DISPLAY_NAME = "CPX-M-FB34";

    /// <summary>
    /// Hardware type id passed to the base; it differs from the other Profinet nodes ("5", "7").
    /// </summary>
    private const string HARDWARE_TYPE_ID = "6";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_FB34(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, HARDWARE_TYPE_ID, new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler,
        new List<ProductInfo>
        {
          new ProductInfo(new Guid("{1AA300C2-4820-4261-8E03-6D51A39C66BE}"), 1 ,"548751", HARDWARE_TYPE_NAME, "CPX", "Fieldbus node ProfiNet AIDA")
        })
    {
    }

    /// <summary>
    /// Get the displayname of the device type
    /// </summary>
    /// <returns>Display Name</returns>
    public override string GetDeviceTypeDisplayName(uint appTypeId)
    {
      // appTypeId is ignored; the display name is always the same here.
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
      // The Profinet base reads element 0 of this list when it builds a firmware handler, so it
      // must hold at least one extension.
      return new List<string> { "fb34f" };
    }

    /// <summary>
    /// Gets the product description.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Product description.</returns>
    public override string GetDescription(ScanInformationVar device)
    {
      // Relies on the single ProductInfo given to the constructor; an empty list would throw here.
      return GetProductInformations(device)[0].Description;
    }

    /// <summary>
    /// Gets the part number.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Part number.</returns>
    public override string GetPartNumber(ScanInformationVar device)
    {
      // Returns the part number of the first and only product entry.
      return GetProductInformations(device)[0].PartNumber;
    }

    /// <summary>
    /// Gets the identification string of the device.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>The identification string of the device.</returns>
    public override string GetIdentcode(ScanInformationVar device)
    {
      return "F34";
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
