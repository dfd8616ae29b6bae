/*
 * Defines the two device access right values as constants whose text equals their own member
 * names, through nameof.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class CoDeSys
  {
    public static class DeviceAccessRight
    {
      public const string Write = nameof (Write);
      public const string ReadOnly_CodesysApplicationIsOnline = nameof (ReadOnly_CodesysApplicationIsOnline);
    }
  }
}
