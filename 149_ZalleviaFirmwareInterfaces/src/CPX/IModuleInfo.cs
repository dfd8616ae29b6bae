/*
 * Read-only description of one module of a device: its index, type codes, names and serial number.
 */
namespace Zallevia.FirmwareInterfaces.CPX
{
  public interface IModuleInfo
  {
    int Index { get; }

    bool IsModuleCodeSupported { get; }

    uint Code { get; }

    uint SubCode { get; }

    string ShortName { get; }

    string LongName { get; }

    string SerialNumber { get; }
  }
}
