/*
 * Result of method 20061. ReturnCode reads 0xFFFF until it is assigned, FileHandleId and BlockId
 * default to 0, and DataBlock defaults to null.
 */
namespace Zallevia.Engp.Methods.FileOperations
{
    public struct ReadFileMethod20061Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get { return _returnCode ?? 0xFFFF; }
            set { _returnCode = value; }
        }
        public ushort FileHandleId { get; set; }
        public uint BlockId { get; set; }
        public byte[] DataBlock { get; set; }
    }
}
