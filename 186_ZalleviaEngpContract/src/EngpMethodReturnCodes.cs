namespace Zallevia.Engp.Contract
{
    /// <summary>
    /// Provides methods return codes for EGNP protocol
    /// </summary>
    public static class EngpMethodReturnCodes
    {
        /// <summary>
        ///  No error
        /// </summary>
        public const ushort Ok = 0;

        /// <summary>
        ///  Method finished with unspecified error
        /// </summary>
        public const ushort UnspecifiedError = ushort.MaxValue;

        /// <summary>
        /// Provides return codes for file access methods.
        /// </summary>
        public static class FileOperations
        {
            /// <summary>
            /// These codes are private because callers read them through the per-method classes
            /// below, which repeat them so each method lists its full set.
            /// </summary>
            private const ushort FileServiceBusy = 0xFF05;
            /// <summary>
            /// ReadFile, WriteFile and CloseFile share this value; checking a code against one
            /// method's constant also matches the others.
            /// </summary>
            private const ushort UnexpectedFileHandle = 0xFF10;
            private const ushort UnexpectedFileOffset = 0xFF11;
            /// <summary>
            /// The same value serves reads and writes, so the caller must know which method it sent
            /// to tell them apart.
            /// </summary>
            private const ushort FileHandleNotOpenAnymore = 0xFF12;

            /// <summary>
            /// Provides return codes for method 2087,4,
            /// </summary>
            public static class OpenFile
            {
                /// <summary>
                /// File to open cannot be found
                /// </summary>
                public const ushort FileNotFound = 0xFF01;

                /// <summary>
                /// File was already opened
                /// </summary>
                public const ushort FileAlreadyOpen = 0xFF02;

                /// <summary>
                /// Illegal file access mode to open the file
                /// </summary>
                public const ushort IllegalFileAccessMode = 0xFF03;

                /// <summary>
                /// Data block size it to large to transfer blocks successfully
                /// </summary>
                public const ushort DataBlockSizeTooLarge = 0xFF04;

                /// <summary>
                /// File already opened in exclusive mode
                /// </summary>
                public const ushort FileAlreadyOpenExclusively = 0xFF06;

                /// <summary>
                /// File name is too long
                /// </summary>
                public const ushort FileNameTooLong = 0xFF07;

                /// <summary>
                /// Failed to open specified file
                /// </summary>
                public const ushort FileOpenFailed = 0xFF08;

                /// <summary>
                /// Memory allocation error
                /// </summary>
                public const ushort FileMemoryAllocationError = 0xFF09;

                /// <summary>
                /// File seek operation failed
                /// </summary>
                public const ushort LSeekFailed = 0xFF0A;
            }

            /// <summary>
            /// Provides return codes for method 2087,4,2
            /// </summary>
            public static class ReadFile
            {
                /// <summary>
                /// Handle object number is unexpected - must be 0 for APCI objects, ENGP layer maps this number using device description subobjects
                /// </summary>
                public const ushort UnexpectedFileHandle = FileOperations.UnexpectedFileHandle;

                /// <summary>
                /// Expected file offset does not match the read offset's beginning
                /// </summary>
                public const ushort UnexpectedFileOffset = FileOperations.UnexpectedFileOffset;

                /// <summary>
                /// The file has been closed with object id 0
                /// </summary>
                public const ushort FileHandleNotOpenAnymore = FileOperations.FileHandleNotOpenAnymore;

                /// <summary>
                /// Failed to read data at specified offset
                /// </summary>
                public const ushort FileReadFailed = 0xFF13;
            }

            /// <summary>
            /// Provides return codes for method 2087,4,3
            /// </summary>
            public static class WriteFile
            {
                /// <summary>
                /// Handle object number is unexpected - must be 0 for APCI objects, ENGP layer maps this number using device description subobjects
                /// </summary>
                public const ushort UnexpectedFileHandle = FileOperations.UnexpectedFileHandle;

                /// <summary>
                /// Expected file offset does not match the read offset's beginning
                /// </summary>
                public const ushort UnexpectedFileOffset = FileOperations.UnexpectedFileOffset;

                /// <summary>
                /// File handle is not opened any more
                /// </summary>
                public const ushort FileHandleNotOpenAnymore = FileOperations.FileHandleNotOpenAnymore;

                /// <summary>
                /// Failed to write data at specified offset
                /// </summary>
                public const ushort FileWriteFailed = 0xFF14;
            }

            /// <summary>
            /// Provides return codes for method 2087,4,5
            /// </summary>
            public static class CloseFile
            {
                /// <summary>
                /// Handle object number is unexpected - must be 0 for APCI objects, ENGP layer maps this number using device description subobjects
                /// </summary>
                public const ushort UnexpectedFileHandle = FileOperations.UnexpectedFileHandle;

                /// <summary>
                /// File is not open
                /// </summary>
                public const ushort FileNotOpen = 0xFF20;

                /// <summary>
                /// Failed to close file
                /// </summary>
                public const ushort FileCloseFailed = 0xFF21;
            }
        }
    }
}
