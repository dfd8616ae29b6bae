/*
 * Tells MoveChannelIdTo where to place the source row relative to the target row.
 */
namespace Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData
{
    public enum InsertionPosition
    {
        Before = 0,
        After = 1
    }
}
