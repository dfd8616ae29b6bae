namespace Zallevia.Engp.Contract.Services
{
	/// <summary>
	///     EngpMethod return code values.
	/// </summary>
	public static class EngpMethodReturnCodes
	{
		/// <summary>
		///     The general "ok" return code.
		/// </summary>
		public const ushort Ok = 0;

		/// <summary>
		///     An unspecified error - not to be used. A default value.
		/// </summary>
		public const ushort UnspecifiedError = ushort.MaxValue;

		/// <summary>
		///     File operations return codes.
		/// </summary>
		public static class FileOperations
		{
			/// <summary>
			///     The file service is currently busy. Aborting operation - please trying again in a moment.
			/// </summary>
			private const ushort FileServiceBusy = 0xFF05;

			/// <summary>
			///     The file handle must have been forgotten by the engp client.
			/// </summary>
			private const ushort UnexpectedFileHandle = 0xFF10;

			/// <summary>
			///     The specified data block offset was unexpected.
			/// </summary>
			private const ushort UnexpectedFileOffset = 0xFF11;

			/// <summary>
			///     The file handle was already closed by the engineering server.
			/// </summary>
			private const ushort FileHandleNotOpenAnymore = 0xFF12;

			/// <summary>
			///     The operation behind the EngpMethod "OpenFile".
			/// </summary>
			public static class OpenFile
			{
				/// <summary>
				///     The file specified does not exist on the server. Aborting operation.
				/// </summary>
				public const ushort FileNotFound = 0xFF01;

				/// <summary>
				///     The file is already open.
				/// </summary>
				public const ushort FileAlreadyOpen = 0xFF02;

				/// <summary>
				///     The access mode specified is not valid.
				/// </summary>
				public const ushort IllegalFileAccessMode = 0xFF03;

				/// <summary>
				///     The data block size requested exceeds the limit of 2^15 bytes.
				/// </summary>
				public const ushort DataBlockSizeTooLarge = 0xFF04;

				/// <summary>
				///     The file is already open exclusively.
				/// </summary>
				public const ushort FileAlreadyOpenExclusively = 0xFF06;

				/// <summary>
				///     The length of the file name is too long.
				/// </summary>
				public const ushort FileNameTooLong = 0xFF07;

				/// <summary>
				///     The number of file descriptors that may be handled by one server has been reached.
				/// </summary>
				public const ushort FileOpenFailed = 0xFF08;

				/// <summary>
				///     The operation failed because of a memory allocation problem.
				/// </summary>
				public const ushort FileMemoryAllocationError = 0xFF09;

				/// <summary>
				///     The operation failed due to some internal cause; usually you will still be able
				///     to continue with reading operations by specifying the correct data block number!
				/// </summary>
				public const ushort LSeekFailed = 0xFF0A;
			}

			/// <summary>
			///     The operation behind the EngpMethod "CloseFile".
			/// </summary>
			public static class CloseFile
			{
				/// <summary>
				///     The file handle must have been forgotten by the engp client.
				/// </summary>
				public const ushort UnexpectedFileHandle = 0xFF10;

				/// <summary>
				///     The file could not be closed - the file does obviously not exist.
				/// </summary>
				public const ushort FileNotOpen = 0xFF20;

				/// <summary>
				///     The file could not be closed due to an internal server error.
				/// </summary>
				public const ushort FileCloseFailed = 0xFF21;
			}

			/// <summary>
			///     The operation behind the EngpMethod "ReadFile".
			/// </summary>
			public static class ReadFile
			{
				/// <summary>
				///     The file handle must have been forgotten by the engp client.
				/// </summary>
				public const ushort UnexpectedFileHandle = 0xFF10;

				/// <summary>
				///     The specified data block offset was unexpected.
				/// </summary>
				public const ushort UnexpectedFileOffset = 0xFF11;

				/// <summary>
				///     The file handle was already closed by the engineering server.
				/// </summary>
				public const ushort FileHandleNotOpenAnymore = 0xFF12;

				/// <summary>
				///     The file could not be read due to an internal server error.
				/// </summary>
				public const ushort FileReadFailed = 0xFF13;
			}

			/// <summary>
			///     The operation behind the EngpMethod "WriteFile".
			/// </summary>
			public static class WriteFile
			{
				/// <summary>
				///     The file handle must have been forgotten by the engp client.
				/// </summary>
				public const ushort UnexpectedFileHandle = 0xFF10;

				/// <summary>
				///     The specified data block offset was unexpected.
				/// </summary>
				public const ushort UnexpectedFileOffset = 0xFF11;

				/// <summary>
				///     The file handle was already closed by the engineering server.
				/// </summary>
				public const ushort FileHandleNotOpenAnymore = 0xFF12;

				/// <summary>
				///     The file could not be written due to an internal server error.
				/// </summary>
				public const ushort FileWriteFailed = 0xFF14;
			}
		}
	}
}
