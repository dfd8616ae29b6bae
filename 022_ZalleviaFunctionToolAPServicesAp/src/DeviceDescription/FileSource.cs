/*
 * Origin category of a device description file, used to filter interpreted descriptions.
 */
namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    public enum FileSource
    {
        Default,
        Optional,
        Firmware,
        Embedded
    }
}
