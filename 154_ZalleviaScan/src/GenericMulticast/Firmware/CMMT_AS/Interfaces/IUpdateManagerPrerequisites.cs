/*
 * Holds the inputs an update needs: the target file slot on the controller and the firmware bytes
 * to write, the bytes being settable.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces
{
    public interface IUpdateManagerPrerequisites
    {
        #region public properties

        ushort ControllerFileSlot          { get; }
        byte[] ControllerFirmwareDataBytes { get; set; }

        #endregion
    }
}
