using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Scan.Protocol.WAY;

namespace Zallevia.Scan.WhereAreYou.Devices
{
  /// <summary>
  ///   Device CPX-FB32 (EtherNet/IP fieldbus node) as found by the "where are you" search; reserved like the
  ///   multicast CPX-FB32, whose type GUID it shares.
  /// </summary>
  public class DeviceCPX_FB32 : DeviceCPX_FBxx
  {
    public const string ID = "{49FE154A-9C28-4b54-A873-A2052B7DB46F}";

    public DeviceCPX_FB32(IScanHandler scanHandler, ICommandManager commandManager)
      : base(commandManager, "13", new Guid(ID), "CPX-FB32", true, scanHandler, new List<ProductInfo>())
    {
    }

    public override bool IsReserved
    {
      get { return true; }
    }

    public override string GetDescription(ScanInformationVar device)
    {
      return "Fieldbus node Ethernet/IP";
    }

    public override bool IsIPAddressSettingPossible(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsPhysicalDevice(ScanInformationVar device)
    {
      return true;
    }

    public override bool IsDevice(WAYInfoV7 wayInfo)
    {
      return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-FB32", StringComparison.InvariantCulture) != -1;
    }
  }
}
