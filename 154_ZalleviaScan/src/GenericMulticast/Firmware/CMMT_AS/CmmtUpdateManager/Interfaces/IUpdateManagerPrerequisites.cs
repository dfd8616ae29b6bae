/*
 * Supplies the target file slot number and the firmware bytes for an update.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtUpdateManager.Interfaces
{
    public interface IUpdateManagerPrerequisites
    {
        ushort ControllerFileSlot { get; }
        byte[] ControllerFirmwareDataBytes { get; }
    }
}
