/*
 * Turns firmware update log text into a structured IFirmwareUpdateLog.
 */
namespace Zallevia.Engp.Workflows.FirmwareUpdate.Log
{
    public interface IFirmwareUpdateLogInterpreter
    {
        IFirmwareUpdateLog Parse(string firmwareUpdateLog);
    }
}
