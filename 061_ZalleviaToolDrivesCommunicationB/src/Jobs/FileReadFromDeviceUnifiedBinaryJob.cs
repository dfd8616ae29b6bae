using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;

// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
	/// <summary>
	///     Job to read a file from the device.
	/// </summary>
	/// <typeparam name="TTypeReadFileStartUnifiedMessage">The File Read Start message <see cref="ReadFileStartUnifiedMessage" />.</typeparam>
	/// <typeparam name="TTypeReadFileUnifiedMessage">The File Read message <see cref="ReadFileUnifiedMessage" />.</typeparam>
	/// <typeparam name="TTypeReadFileEndUnifiedMessage">The File Read End message <see cref="ReadFileEndUnifiedMessage" />.</typeparam>
	public class FileReadFromDeviceUnifiedBinaryJob<TTypeReadFileStartUnifiedMessage, TTypeReadFileUnifiedMessage, TTypeReadFileEndUnifiedMessage> : BaseBinaryJob
		where TTypeReadFileStartUnifiedMessage : IReadFileStartUnifiedMessage
		where TTypeReadFileUnifiedMessage : IReadFileUnifiedMessage
		where TTypeReadFileEndUnifiedMessage : IReadFileEndUnifiedMessage
	{
		/// <summary>
		///     The communication client.
		/// </summary>
		private readonly ISynchronousBinaryClient _client;

		/// <summary>
		///     The messenger.
		/// </summary>
		private readonly Sdk.Messenger.Interfaces.IMessenger _messenger;

		/// <summary>
		///     The file slot.
		/// </summary>
		private readonly ushort _fileSlot;

		/// <summary>
		///     The file type index.
		/// </summary>
		private readonly ushort _fileTypeIndex;

		/// <summary>
		///     The callback to use the result of read file.
		/// </summary>
		private readonly Action<IDataExchangeResult> _callback;

		private readonly Action<int> _progressStatus;

		/// <summary>
		///     The maximum read block within one request per transfer.
		/// </summary>
		private readonly uint _maxReadLength = 512;

		/// <summary>
		///     The file state.
		/// </summary>
		private FileReadState _currentFileReadState;

		/// <summary>
		///     The read offset.
		/// </summary>
		private uint _readOffset;

		/// <summary>
		///     Execution of procedure failed.
		/// </summary>
		private bool _failed;

		/// <summary>
		///     The readed bytes.
		/// </summary>
		private double _readedBytes;

		/// <summary>
		///     The number of blocks.
		/// </summary>
		private uint _numberOfBlocks;

		/// <summary>
		///     The number of the transfered blocks.
		/// </summary>
		private int _numberOfTransferedBlocks;

		/// <summary>
		///     The number of the transfered blocks in percent.
		/// </summary>
		private int _numberOfTransferedBlocksInPercent;

		/// <summary>
		///     The length of the file.
		/// </summary>
		private uint _currentFileSize;

		/// <summary>
		///     Initializes a new instance of the <see cref="FileReadFromDeviceUnifiedBinaryJob{TTypeReadFileStartUnifiedMessage, TTypeReadFileUnifiedMessage, TTypeReadFileEndUnifiedMessage}" /> class.
		/// </summary>
		/// <param name="client">The communication client.</param>
		/// <param name="messenger">The messenger.</param>
		/// <param name="fileSlot">The file slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <param name="callback">The callback.</param>
		/// <param name="progressStatus">The progress status in percent.</param>
		public FileReadFromDeviceUnifiedBinaryJob(ISynchronousBinaryClient client, Sdk.Messenger.Interfaces.IMessenger messenger, ushort fileSlot, ushort fileTypeIndex, Action<IDataExchangeResult> callback, Action<int> progressStatus)
			: base(false, 1000, 0)
		{
			_currentFileReadState = FileReadState.Start;

			_client = client;
			_messenger = messenger;
			_fileSlot = fileSlot;
			_fileTypeIndex = fileTypeIndex;
			_callback = callback;
			_progressStatus = progressStatus;
			_readedBytes = 0;
			// A client with a buffer size calculator replaces the default of 512 bytes with its
			// read part size. Without one, the default stays.
			if (client?.BufferSizeCalculator != null)
			{
				_maxReadLength = client.BufferSizeCalculator.GetReadFilePartSize();
			}

			// ResetJob is sealed, so calling it from the constructor cannot run an override in a
			// derived class before that class is built. It also sets the read offset to 0 and the
			// state back to Start.
			ResetJob();
		}

		/// <summary>
		///     Answers the method implementation.
		/// </summary>
		/// <param name="thisJob">The asynchronous job.</param>
		/// <param name="o">The execute result of the asynchronous job.</param>
		protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
		{
			// If building the result throws, the catch below swallows the exception and the
			// callback receives null.
			DataExchangeResult result = null;

			try
			{
				result = new DataExchangeResult();
				result.Slot = _fileSlot;
				result.Offset = 0;

				var resultData = new List<byte>();
				foreach (var itemObject in ExecuteDataContainer)
				{
					var dataTransferResult = itemObject.Value as DataExchangeResult;
					if (dataTransferResult != null)
					{
						var returnType = dataTransferResult.ReturnCode;

						// Handling return of a ongoing command to communication device, that handling is not part of communication device
						if (returnType == MethodReturnCode.ReturnOfOngoingCommand)
						{
							// An ongoing-command reply is how a read step reports the end of the
							// file, so it counts as success here. Otherwise Math.Max would turn a
							// complete read into a failed result.
							returnType = MethodReturnCode.Success;
						}

						// Handling return type to make sure, that also errors are not send with a success result.
						result.ReturnCode = (MethodReturnCode)(Math.Max((ushort)result.ReturnCode, (ushort)returnType));

						// Blocks are joined in the order ExecuteDataContainer yields them, so that
						// order decides the byte order of the file.
						resultData.AddRange(dataTransferResult.Data);
					}
					else if (itemObject.Value is MethodReturnCode)
					{
						// result only success = 0 or error = other
						result.ReturnCode = (MethodReturnCode)(Math.Max((ushort)result.ReturnCode, (ushort)itemObject.Value));
					}
					else if (itemObject.Value is Tuple<MethodReturnCode, uint>)
					{
						result.ReturnCode = (MethodReturnCode)(Math.Max((ushort)result.ReturnCode, (ushort)((Tuple<MethodReturnCode, uint>)itemObject.Value).Item1));
					}
				}
				result.Data = resultData.ToArray();
				result.DataLength = result.Data.Length;
			}
			catch
			{
				// swallow
			}

			_callback?.Invoke(result);
		}

		/// <summary>
		///     Perform the Calculation.
		/// </summary>
		/// <param name="thisJob">The asynchronous job.</param>
		/// <returns>The result of asynchronous job.</returns>
		protected override object ExecuteMethodImpl(IAsyncJob thisJob)
		{
			if (_currentFileReadState == FileReadState.Start)
			{
				// If the first start fails, an end message is sent to close any transfer still
				// open on the device, and start is tried once more. A second failure stops the
				// job.
				var readFileParameters = ReadFileStart(_fileSlot, _fileTypeIndex);
				if (readFileParameters.Item1 != MethodReturnCode.Success)
				{
					ReadFileEnd(_fileSlot, _fileTypeIndex);
					readFileParameters = ReadFileStart(_fileSlot, _fileTypeIndex);
					if (readFileParameters.Item1 != MethodReturnCode.Success)
					{
						ExecuteCalculationFinished = true;
						_failed = true;
					}
				}

				if (readFileParameters.Item1 == MethodReturnCode.Success)
				{
					_currentFileReadState = FileReadState.Read;
					_currentFileSize = readFileParameters.Item2;
					// Calculate number of blocks, if possible.
					if (_maxReadLength != 0)
					{
						// This rounds up to whole blocks: 1300 bytes with 512-byte parts gives 2
						// with remainder 276, so 3 blocks. A zero-byte file gives 0 blocks.
						_numberOfBlocks = _currentFileSize / _maxReadLength;
						if ((_currentFileSize % _maxReadLength) != 0)
						{
							++_numberOfBlocks;
						}
					}

					_numberOfTransferedBlocks = 0;
					_numberOfTransferedBlocksInPercent = 0;
				}
				else
				{
					ExecuteCalculationFinished = true;
					_failed = true;
				}

				return readFileParameters;
			}

			if (_currentFileReadState == FileReadState.Read)
			{
				var dataExchange = ReadFile(_fileSlot, _fileTypeIndex, _readOffset, _maxReadLength);

				// Calculate progress status.
				_readedBytes = Math.Round(_readOffset / 1024.0 / 1024.0, 2);
				_numberOfTransferedBlocks++;
				if (_numberOfBlocks != 0)
				{
					// The division is integer, so it truncates: 2 of 3 blocks gives 66. The step
					// that returns no data and ends the read is counted as a block too.
					_numberOfTransferedBlocksInPercent = (int)(_numberOfTransferedBlocks * 100 / _numberOfBlocks);
				}
				else
				{
					// With no known block count, each step reports another 100.
					_numberOfTransferedBlocksInPercent = _numberOfTransferedBlocks * 100;
				}
				_progressStatus?.Invoke(_numberOfTransferedBlocksInPercent);

				// A missing reply, an ongoing-command reply or an empty block all end the read.
				// The End state still sends the end message.
				if (dataExchange == null || dataExchange.ReturnCode == MethodReturnCode.ReturnOfOngoingCommand || dataExchange.DataLength == 0)
				{
					_currentFileReadState = FileReadState.End;
				}
				else
				{
					var data = dataExchange.Data;
					var shortenedLength = data.Length;

					if (shortenedLength == 0)
					{
						_currentFileReadState = FileReadState.End;
					}
					else
					{
						// The offset advances by the bytes actually received, which can be fewer
						// than the requested maximum.
						_readOffset += (uint)shortenedLength;

						dataExchange.Data = data;
						dataExchange.DataLength = shortenedLength;
					}
				}
				return (object)dataExchange ?? MethodReturnCode.Error;
			}
			// _currentFileReadState == FileReadState.End
			{
				// This is reached after a normal end and also after a failed transfer, so the
				// device is always asked to close the file.
				var readFileEndReturn = ReadFileEnd(_fileSlot, _fileTypeIndex);

				if (readFileEndReturn == MethodReturnCode.Success)
				{
					ExecuteCalculationFinished = true;
				}
				else
				{
					ExecuteCalculationFinished = true;
					_failed = true;
				}

				return readFileEndReturn;
			}
		}

		/// <summary>
		///     Resets the job.
		/// </summary>
		public sealed override void ResetJob()
		{
			base.ResetJob();

			// _failed is not cleared here, so a job that has failed stays in the Error state after
			// a reset. The base reset runs first and would otherwise leave a different state.
			if (_failed)
			{
				State = AsyncJobState.Error;
			}

			// reset object to values that is signed at object creation
			_readOffset = 0;
			_currentFileReadState = FileReadState.Start;
		}

		/// <summary>
		///     Reads the file start.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <returns>The return code and the file size.</returns>
		private Tuple<MethodReturnCode, uint> ReadFileStart(ushort slot, ushort fileTypeIndex)
		{
			// Each message type is built with the messenger as its constructor argument.
			var readFileMessageToSend = (IReadFileStartUnifiedMessage)(CreateMessage<TTypeReadFileStartUnifiedMessage>(new object[] { _messenger }));
			readFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			readFileMessageToSend.Slot = slot;
			readFileMessageToSend.FileTypeIndex = fileTypeIndex;

			// This is a direct cast, so a reply of another type throws InvalidCastException
			// instead of yielding null.
			var response = (ReadFileStartUnifiedMessage)_client.SendAndReceiveMessage(readFileMessageToSend);
			if (response != null)
			{
				return new Tuple<MethodReturnCode, uint>(response.ReturnCode, response.FileSize);
			}

			// The user gets translated text, while the log gets a fixed English text with the same
			// slot.
			var title = Translation.FileReadFromDeviceUnifiedBinaryJobReadParameterText;
			var free = string.Format(Translation.FileReadFromDeviceUnifiedBinaryJobFailedOnStartText, slot);
			var log = "Read parameter file from device: " + string.Format("Failed on start transfer from slot {0}!", slot);
			_client.SendErrorReport(new ReportEventArgs(readFileMessageToSend.MethodName, title, free, log));

			// File size 0 goes with Error, so a caller must check the code before using the size.
			return new Tuple<MethodReturnCode, uint>(MethodReturnCode.Error, 0);
		}

		/// <summary>
		///     Receives a part of the file from a communication device.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type of the file.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="maxLength">The maximum length.</param>
		/// <returns>The received data part.</returns>
		private IDataExchangeResult ReadFile(ushort slot, ushort fileTypeIndex, uint offset, uint maxLength)
		{
			var readFileMessageToSend = (IReadFileUnifiedMessage)(CreateMessage<TTypeReadFileUnifiedMessage>(new object[] { _messenger }));
			readFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			readFileMessageToSend.Slot = slot;
			readFileMessageToSend.FileTypeIndex = fileTypeIndex;
			readFileMessageToSend.Offset = offset;
			readFileMessageToSend.MaxLength = maxLength;

			var response = (ReadFileUnifiedMessage)_client.SendAndReceiveMessage(readFileMessageToSend);
			if (response != null)
			{
				// A null reply is returned below as null, which the read step treats as a failed end
				// of the transfer.
				return new DataExchangeResult(response.ReturnCode, response.Slot, response.Offset, (int)response.DataLength, response.Data);
			}

			var title = Translation.FileReadFromDeviceUnifiedBinaryJobReadParameterText;
			var free = string.Format(Translation.FileReadFromDeviceUnifiedBinaryJobFailedOnTransferText, slot, offset);
			var log = "Read parameter file from device: " + string.Format("Failed on transfer from slot {0} with offset {1}!", slot, offset);
			_client.SendErrorReport(new ReportEventArgs(readFileMessageToSend.MethodName, title, free, log));

			return null;
		}

		/// <summary>
		///     Reads the file end.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		private MethodReturnCode ReadFileEnd(ushort slot, ushort fileTypeIndex)
		{
			var readFileMessageToSend = (IReadFileEndUnifiedMessage)(CreateMessage<TTypeReadFileEndUnifiedMessage>(new object[] { _messenger }));
			readFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			readFileMessageToSend.Slot = slot;
			readFileMessageToSend.FileTypeIndex = fileTypeIndex;

			var response = (ReadFileEndUnifiedMessage)_client.SendAndReceiveMessage(readFileMessageToSend);
			if (response != null)
			{
				return response.ReturnCode;
			}

			var title = Translation.FileReadFromDeviceUnifiedBinaryJobReadParameterText;
			var free = string.Format(Translation.FileReadFromDeviceUnifiedBinaryJobFinishingTransferText, slot);
			var log = "Read parameter file from device: " + string.Format("Finishing the transfer from slot {0} failed!", slot);
			_client.SendErrorReport(new ReportEventArgs(readFileMessageToSend.MethodName, title, free, log));

			// The caller treats any code other than Success as a failed end.
			return MethodReturnCode.Error;
		}

		/// <summary>
		///     The file state.
		/// </summary>
		private enum FileReadState
		{
			/// <summary>
			///     Start the file read.
			/// </summary>
			Start,

			/// <summary>
			///     Read the file.
			/// </summary>
			Read,

			/// <summary>
			///     End the file read.
			/// </summary>
			End
		}
	}
}
