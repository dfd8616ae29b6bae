/*
 * Modes the tool packager can run in, one per operation.
 */
namespace Zallevia.Common.Tooling.ToolPackager
{
    public enum ModeType
    {
        Pack,
        Unpack,
        Add,
        Batch,
        Sign,
        Verify,
        Recipe
    }
}
