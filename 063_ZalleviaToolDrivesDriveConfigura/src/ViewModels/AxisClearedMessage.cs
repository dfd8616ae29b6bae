/*
 * Empty marker message that announces an axis has been cleared.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class AxisClearedMessage
    {
    }
}
