using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device CPX-CEC V3 (CODESYS V3) as found by the "where are you" search: its driver name starts with "CPX-CEC2",
  ///   which DeviceCPX_CEC leaves to this type. Same type GUID as the multicast CPX-CEC-V3.
  /// </summary>
  public class DeviceCPX_CEC_V3 : DeviceCPX
  {
    public const string ID = "3e69ec90-7a42-41ee-8a5a-f07ba89c90e2";

    public DeviceCPX_CEC_V3(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "12", new Guid(ID), "CPX-CEC-V3", true, scanHandler, new List<ProductInfo>())
    {
    }

    public override string ToString()
    {
      return "CPX-CEC-V3";
    }

    public override string GetApplication()
    {
      return "CoDeSys V3";
    }

    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsHomePageLaunchPossible(ScanInformationVar device)
    {
      return true;
    }

    protected override void AppendCategories(List<DeviceCategory> catList)
    {
      base.AppendCategories(catList);
      catList.Add(DeviceCategory.Controller);
    }

    public override bool IsPhysicalDevice(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-CEC2");
    }

    public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
    {
      return base.IPAddressConfigPossibility(wayInfo) | 2;
    }
  }
}
