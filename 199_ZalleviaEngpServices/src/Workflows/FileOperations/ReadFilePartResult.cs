/*
 * Carries one read-block result: a return code reading 0xFFFF until assigned, the file handle ID,
 * the block's index and its bytes.
 */
namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    internal struct ReadFilePartResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 0xFFFF;
            set => _returnCode = value;
        }

        public ushort FileHandleId { get; set; }

        public uint BlockId { get; set; }

        public byte[] DataBlock { get; set; }
    }
}
