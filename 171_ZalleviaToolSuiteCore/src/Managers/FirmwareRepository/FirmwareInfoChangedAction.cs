/*
 * The kinds of change to firmware info: added, removed or updated.
 */
namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    public enum FirmwareInfoChangedAction
    {
        Add,

        Remove,

        Update
    }
}
