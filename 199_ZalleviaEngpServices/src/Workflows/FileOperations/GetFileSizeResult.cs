/*
 * Carries a file-size method result: a return code reading 0xFFFF until assigned, and the file
 * size in bytes.
 */
namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    internal struct GetFileSizeResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 0xFFFF;
            set => _returnCode = value;
        }

        public uint FileSize { get; set; }
    }
}
