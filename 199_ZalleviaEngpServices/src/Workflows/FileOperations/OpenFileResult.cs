/*
 * Carries an open-file method result: a return code reading 0xFFFF until assigned, and the handle
 * ID used for reads and close.
 */
namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    internal struct OpenFileResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 0xFFFF;
            set => _returnCode = value;
        }

        public ushort FileHandleId { get; set; }
    }
}
