/*
 * Describes the CMMT-AS drive family to the scanning framework, with one class covering two
 * variants told apart by the device's ApplicationType value. That value picks the product image,
 * part number and type name. The capability properties return fixed answers that do not depend on
 * the device. Both firmware-handler factories build the same handler from the single "pck"
 * extension, and they differ only in how properties are attached.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;


namespace Zallevia.Scan.GenericMulticast.Devices
{
  public class DeviceCMMT_AS : DeviceBase
  {
    /// <summary>
    /// The values match the ApplicationType a device reports, and the member names also serve as
    /// image keys through Enum.GetName.
    /// </summary>
    private enum Device
    {
      CMMT_AS_EC = 0,
      CMMT_AS_EP = 1
    }


    public const string ID = "{60651483-09AB-4B86-AE8E-2621A0D6763B}";

    public DeviceCMMT_AS(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "23", new Guid(ID), "CMMT-AS", scanHandler, new List<ProductInfo>())
    {
      // Loads images keyed by the enum member names, so Image600x400 can later find them in
      // DeviceImages.
      this.AddImages(typeof(Device), "Zallevia.Scan.GenericMulticast.EmbeddedResources");
    }



    public override bool SupportsInternetUpdate
    {
      get
      {
        return true;
      }
    }

    public override DeviceImage Image600x400(ScanInformationVar device)
    {
      NetInformationVar netInfo = (NetInformationVar)device;
      string im;
      // A null device and an unknown application type both fall back to the EC image.
      if (device != null)
      {
        switch (netInfo.ApplicationType)
        {
          case (uint)Device.CMMT_AS_EC:
            im = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMT_AS_EC));
            break;
          case (uint)Device.CMMT_AS_EP:
            im = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMT_AS_EP));
            break;
          default:
            im = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMT_AS_EC));
            break;
        }
      }
      else
      {
        im = GetDeviceImageName(Enum.GetName(typeof(Device), Device.CMMT_AS_EC));
      }

      DeviceImage image;
      // TryGetValue leaves image null when no resource was loaded under that name, so callers can
      // receive null.
      DeviceImages.TryGetValue(im, out image);
      return image;
    }

    public override string GetPartNumber(ScanInformationVar device)
    {
      NetInformationVar netInfo = device as NetInformationVar;
      if (netInfo == null)
        return base.GetPartNumber(device);
      // An unknown type returns its ApplicationType in decimal, so 7 gives "7".
      switch (netInfo.ApplicationType)
      {
        case (uint)Device.CMMT_AS_EC:
          return "5340819";
        case (uint)Device.CMMT_AS_EP:
          return "5340824";
        default:
          return Convert.ToString(netInfo.ApplicationType);
      }
    }

    public override string GetDeviceTypeName(uint appTypeId)
    {
      // Any id other than 0 or 1 gets the plain family name with no variant suffix.
      switch (appTypeId)
      {
        case (uint)Device.CMMT_AS_EC:
          return "CMMT-AS-EC";
        case (uint)Device.CMMT_AS_EP:
          return "CMMT-AS-EP";
        default:
          return "CMMT-AS";
      }
    }

    public override string GetProductFamilyName(ScanInformationVar device)
    {
      return "CMMT-AS";
    }
    public override bool IsPhysicalDevice(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsRecoveryPossible(ScanInformationVar device)
    {
      return false;
    }

    public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsTelnetSessionPossible(ScanInformationVar device)
    {
      return false;
    }

    public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
    {
      return true;
    }

    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      // The base categories come first and ElectricDrive is appended after them.
      base.AppendCategories(catList);
      catList.Add(DeviceCategory.ElectricDrive);
    }

    public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
    {
      // Builds a new list on each call holding only "pck", so the index 0 that the factories below
      // read always exists.
      List<string> Extensions = new List<string>();
      Extensions.Add("pck");
      return Extensions;
    }

    public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
    {
      IFirmwareHandler fwHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.FirmwareHandler(GetFirmwareFileExtensions(device)[0]);
      this.AttachFirmwareHandlerProperties(fwHandler, serviceProvider, lateBindingPath, device);
      return fwHandler;
    }

    public override IFirmwareHandler CreateFirmwareHandler()
    {
      // Passing null is fine here because GetFirmwareFileExtensions never reads its argument.
      IFirmwareHandler fwHandler = new Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.FirmwareHandler(GetFirmwareFileExtensions(null)[0]);
      this.AttachBaseFirmwareHandlerProperties(fwHandler, null);
      return fwHandler;
    }
  }
}
