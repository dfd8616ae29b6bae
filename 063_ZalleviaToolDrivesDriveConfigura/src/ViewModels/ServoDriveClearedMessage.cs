/*
 * Empty marker message published after a confirmed clear of the servo drive part.
 */
namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class ServoDriveClearedMessage
    {
    }
}
