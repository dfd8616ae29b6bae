/*
 * Holds the return code and file service profile a device reported.
 */
namespace Zallevia.Engp.Workflows.FileOperations
{
    public struct GetFileServiceTypeResult
    {
        public ushort ReturnCode { get; set; }
        public ushort FileServiceProfile { get; set; }
    }
}
