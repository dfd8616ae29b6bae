using System;
using System.Collections.Generic;
using Zallevia.Scan.Firmware;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device DeviceCPX_FB33
  /// </summary>
  public class DeviceCPX_FB33 : DeviceCPX_Profinet
  {
    /// <summary>
    ///   GUID of the device type
    /// </summary>
    public new const string ID = "{423142C1-881C-42fc-B30F-8E32A4D19D4A}";

    /// <summary>
    ///   Constructor
    /// </summary>
    /// <param name="scanHandler">interface to the applicaion that is using the IDeviceScanner</param>
    /// <param name="commandManager">Reference to the CommandManager.</param>
    public DeviceCPX_FB33(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "5", new Guid(ID), "CPX-FB33", true, scanHandler,
        new List<ProductInfo>
        {
          new ProductInfo(new Guid("{5B3EB7AE-F4EF-4151-840E-F337E700042C}"), 1, "548755", "CPX-FB33", "CPX", "Fieldbus node ProfiNet")
        })
    {
    }

    /// <summary>
    ///   Gets a value indicating whether this device supports internet update.
    /// </summary>
    /// <value><c>true</c> if this device supports internet update; otherwise, <c>false</c>.</value>
    public override bool SupportsInternetUpdate
    {
      // Internet update is enabled for this node, like the other Profinet nodes.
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
      // The first extension is the one used to build the Profinet firmware handler.
      return new List<string> { "fb33f" };
    }

    /// <summary>
    /// Gets the product description.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Product description.</returns>
    public override string GetDescription(ScanInformationVar device)
    {
      // Reads the single product entry set up in the constructor.
      return GetProductInformations(device)[0].Description;
    }

    /// <summary>
    /// Gets the part number.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>Part number.</returns>
    public override string GetPartNumber(ScanInformationVar device)
    {
      return GetProductInformations(device)[0].PartNumber;
    }

    /// <summary>
    /// Gets the identification string of the device.
    /// </summary>
    /// <param name="device">Device information.</param>
    /// <returns>The identification string of the device.</returns>
    public override string GetIdentcode(ScanInformationVar device)
    {
      // Identcode is fixed and does not depend on the device passed in.
      return "F33";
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
