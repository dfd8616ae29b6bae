/*
 * Plain result object that GetModuleInfo fills. The constructor sets placeholder defaults: Index
 * -1, codes 0 and names '-'. SerialNumber starts null, and IsModuleCodeSupported starts true and
 * can be changed only by derived classes.
 */
namespace Zallevia.Firmware.CPX
{
  using Zallevia.FirmwareInterfaces.CPX;

  public class ModuleInfo : IModuleInfo
  {
    public ModuleInfo()
    {
      Index = -1;
      IsModuleCodeSupported = true;
      Code = 0;
      SubCode = 0;
      ShortName = "-";
      LongName = "-";
    }

    #region IModuleInfo Members

    public int Index { get; internal set; }

    public bool IsModuleCodeSupported { get; protected set; }

    public uint Code { get; internal set; }

    public uint SubCode { get; internal set; }

    public string ShortName { get; internal set; }

    public string LongName { get; internal set; }

    public string SerialNumber { get; internal set; }

    #endregion
  }
}
