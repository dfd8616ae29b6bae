/*
 * Signature of IFirmwareCommunicator's SequenceInformation event, which passes step data as
 * IFirmwareEventArgs.
 */
namespace Zallevia.FirmwareInterfaces
{
  public delegate void FirmwareCommunicatorEventHandler(object sender, IFirmwareEventArgs e);
}
