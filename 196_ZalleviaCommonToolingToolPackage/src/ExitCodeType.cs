/*
 * Exit status values, stored as bytes: zero for success, one for an unknown failure.
 */
namespace Zallevia.Common.Tooling.ToolPackager
{
    public enum ExitCodeType : byte
    {
        NoError = 0x00,
        UnknownError = 0x01,
    }
}
