/*
 * Holds an opened file's handle id and a return code that reads as 65535 until a value is
 * assigned.
 */
namespace Zallevia.Engp.Workflows.FileOperations
{
    internal struct OpenFileResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 65535;
            set => _returnCode = value;
        }

        public ushort FileHandleId { get; set; }
    }
}
