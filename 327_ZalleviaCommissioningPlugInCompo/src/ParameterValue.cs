/*
 * Holds values for three parameters: OverrideNotificationStatus uses integers 0 to 3,
 * ProductFamily uses strings equal to the member names, and Source mixes readable names with
 * GUID-form strings kept as plain text.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class ParameterValue
  {
    public static class OverrideNotificationStatus
    {
      /// <summary>
      /// Info is 1, Warning 2 and Error 3, so a numeric test such as value &gt;= Warning matches
      /// only 2 and 3 among these.
      /// </summary>
      public const int NoOverride = 0;
      public const int Info = 1;
      public const int Warning = 2;
      public const int Error = 3;
    }

    public static class ProductFamily
    {
      public const string CPX = nameof (CPX);
      public const string CPX_AP = nameof (CPX_AP);
      public const string CMMT = nameof (CMMT);
    }

    public static class Source
    {
      public const string CodesysScan = "CODESYSScan";
      public const string DeviceScan = "DeviceScan";
      /// <summary>
      /// These stay strings rather than Guid values, so default equality is case-sensitive: Xpd is
      /// lowercase while the other two are uppercase.
      /// </summary>
      public const string Xpd = "a3659412-a8c6-40d1-83d2-da8b0c71f870";
      public const string HandlingGuideOnline = "A45C1907-E195-448E-95D7-F08681A1F744";
      public const string ElectricSizing = "2A3FD875-5E9C-42B0-8C6B-C5EEF706203D";
    }
  }
}
