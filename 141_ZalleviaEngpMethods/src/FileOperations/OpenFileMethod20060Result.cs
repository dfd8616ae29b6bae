/*
 * Result of method 20060. ReturnCode reads 0xFFFF until it is assigned, which also holds for a
 * default instance.
 */
namespace Zallevia.Engp.Methods.FileOperations
{
    public struct OpenFileMethod20060Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get { return _returnCode ?? 0xFFFF; }
            set { _returnCode = value; }
        }
        public ushort FileHandleId { get; set; }
    }
}
