/*
 * Outcomes of a firmware repository action: success, already present, or a file that cannot be
 * added.
 */
namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    public enum FirmwareRepositoryActionResult
    {
        Successful,

        AlreadyPresent,

        FileNotAddable
    }
}
