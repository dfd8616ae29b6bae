/*
 * Action kinds for Profinet firmware managers; only FirmwareDownload is defined.
 */
namespace Zallevia.FirmwareInterfaces.Profinet
{
  public enum FirmwareManagerAction
  {
    FirmwareDownload,
  }
}
