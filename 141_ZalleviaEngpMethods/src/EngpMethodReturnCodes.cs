/*
 * Holds 16-bit method return codes: 0x0000 for success, 0xFFFF for an unspecified error, and
 * file-operation errors in the 0xFF01 to 0xFF21 range, grouped by operation. The same value
 * appears under several operations with the same name, so a code alone does not tell which
 * operation produced it.
 */
namespace Zallevia.Engp.Methods
{
    public static class EngpMethodReturnCodes
    {
        public const ushort Ok = 0x0000;
        public const ushort UnspecifiedError = 0xFFFF;//The Error occured not at the EGP device

        public static class FileOperations
        {
            public static class OpenFile
            {
                public const ushort FileNotFound = 0xFF01;
                public const ushort FileAlreadyOpen = 0xFF02;
                public const ushort IllegalFileAccessMode = 0xFF03;
                public const ushort DataBlockSizeTooLarge = 0xFF04;
                /// <summary>
                /// 0xFF05 is skipped here because it is FileServiceBusy, which is declared only as
                /// a private constant below.
                /// </summary>
                public const ushort FileAlreadyOpenExclusively = 0xFF06;
                public const ushort FileNameTooLong = 0xFF07;
                public const ushort FileOpenFailed = 0xFF08;
                public const ushort FileMemoryAllocationError = 0xFF09;
                public const ushort LSeekFailed = 0xFF0A;
            }

            public static class CloseFile
            {
                /// <summary>
                /// 0xFF10 is also UnexpectedFileHandle in ReadFile and WriteFile.
                /// </summary>
                public const ushort UnexpectedFileHandle = 0xFF10;
                /// <summary>
                /// 0xFF20 and 0xFF21 are the only codes specific to closing a file.
                /// </summary>
                public const ushort FileNotOpen = 0xFF20;
                public const ushort FileCloseFailed = 0xFF21;
            }

            public static class ReadFile
            {
                /// <summary>
                /// ReadFile and WriteFile share 0xFF10 to 0xFF12 and differ only in their failure
                /// code, 0xFF13 for read and 0xFF14 for write.
                /// </summary>
                public const ushort UnexpectedFileHandle = 0xFF10;
                public const ushort UnexpectedFileOffset = 0xFF11;
                public const ushort FileHandleNotOpenAnymore = 0xFF12;
                public const ushort FileReadFailed = 0xFF13;
            }

            public static class WriteFile
            {
                public const ushort UnexpectedFileHandle = 0xFF10;
                public const ushort UnexpectedFileOffset = 0xFF11;
                public const ushort FileHandleNotOpenAnymore = 0xFF12;
                public const ushort FileWriteFailed = 0xFF14;
            }

            /// <summary>
            /// These are private, so code outside FileOperations cannot reference them, and 0xFF05
            /// has no public constant.
            /// </summary>
            private const ushort FileServiceBusy = 0xFF05;
            private const ushort UnexpectedFileHandle = 0xFF10;
            private const ushort UnexpectedFileOffset = 0xFF11;
            private const ushort FileHandleNotOpenAnymore = 0xFF12;
        }
    }
}
