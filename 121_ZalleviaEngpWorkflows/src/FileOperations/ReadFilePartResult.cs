/*
 * Holds one block read from a file (handle, block id, bytes) and a return code that reads as 65535
 * until assigned.
 */
namespace Zallevia.Engp.Workflows.FileOperations
{
    internal struct ReadFilePartResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 65535;
            set => _returnCode = value;
        }

        public ushort FileHandleId { get; set; }
        public uint BlockId { get; set; }
        public byte[] DataBlock { get; set; }
    }
}
