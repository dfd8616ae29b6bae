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
	///     Job to write a file to the device.
	/// </summary>
	/// <typeparam name="TTypeWriteFileStartUnifiedMessage">The File Write Start message <see cref="WriteFileStartUnifiedMessage" />.</typeparam>
	/// <typeparam name="TTypeWriteFileUnifiedMessage">The File Write message <see cref="WriteFileUnifiedMessage" />.</typeparam>
	/// <typeparam name="TTypeWriteFileEndUnifiedMessage">The File Write End message <see cref="WriteFileEndUnifiedMessage" />.</typeparam>
	public class FileWriteToDeviceUnifiedBinaryJob<TTypeWriteFileStartUnifiedMessage, TTypeWriteFileUnifiedMessage, TTypeWriteFileEndUnifiedMessage> : BaseBinaryJob
		where TTypeWriteFileStartUnifiedMessage : IWriteFileStartUnifiedMessage
		where TTypeWriteFileUnifiedMessage : IWriteFileUnifiedMessage
		where TTypeWriteFileEndUnifiedMessage : IWriteFileEndUnifiedMessage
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
		///     The file content.
		/// </summary>
		private readonly byte[] _fileContent;

		/// <summary>
		/// The length is taken once from fileContent, so the content must not be null, or the
		/// constructor throws.
		/// </summary>
		private readonly uint _fileLength;

		/// <summary>
		///     The callback to use the result of write file.
		/// </summary>
		private readonly Action<IDataExchangeResult> _callback;

		/// <summary>
		///     The progress status callback.
		/// </summary>
		private readonly Action<int> _progressStatus;

		/// <summary>
		///     The maximum write block within one request per transfer.
		/// </summary>
		private readonly uint _maxWriteLength = 512;

		/// <summary>
		///     The file state.
		/// </summary>
		private FileWriteState _currentFileWriteState;

		/// <summary>
		///     The write offset.
		/// </summary>
		private uint _offset;

		/// <summary>
		///     Execution of procedure failed.
		/// </summary>
		private bool _failed;

		/// <summary>
		///     The number of the transfered blocks.
		/// </summary>
		private int _numberOfTransferedBlocks;

		/// <summary>
		///     The number of the transfered blocks in percent.
		/// </summary>
		private int _numberOfTransferedBlocksInPercent;

		/// <summary>
		///     The number of blocks.
		/// </summary>
		private readonly uint _numberOfBlocks;

		/// <summary>
		///     Initializes a new instance of the <see cref="FileWriteToDeviceUnifiedBinaryJob{TTypeWriteFileStartUnifiedMessage, TTypeWriteFileUnifiedMessage, TTypeWriteFileEndUnifiedMessage}" /> class.
		/// </summary>
		/// <param name="client">The communication client.</param>
		/// <param name="messenger">The messenger.</param>
		/// <param name="fileSlot">The file slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <param name="fileContent">Content of the file.</param>
		/// <param name="callback">The callback.</param>
		/// <param name="progressStatus">The progress status callback.</param>
		public FileWriteToDeviceUnifiedBinaryJob(ISynchronousBinaryClient client, Sdk.Messenger.Interfaces.IMessenger messenger,
			ushort fileSlot, ushort fileTypeIndex, byte[] fileContent, Action<IDataExchangeResult> callback, Action<int> progressStatus)
			: base(false, 1000, 0)
		{
			_currentFileWriteState = FileWriteState.Start;

			_client = client;
			_messenger = messenger;
			_fileSlot = fileSlot;
			_fileTypeIndex = fileTypeIndex;
			_fileContent = fileContent;
			_fileLength = (uint)fileContent.Length;
			_callback = callback;
			_progressStatus = progressStatus;
			if (client?.BufferSizeCalculator != null)
			{
				// Capping the part size at the file length makes a small file one block. An empty
				// file makes the part size 0, so the block count below stays 0.
				_maxWriteLength = Math.Min(client.BufferSizeCalculator.GetWriteFilePartSize(), _fileLength);
			}

			// Calculate number of blocks, if possible.
			if (_maxWriteLength != 0)
			{
				// This rounds up: 1300 bytes with 512-byte parts gives 3 blocks. This count feeds
				// only the progress percentage.
				_numberOfBlocks = _fileLength / _maxWriteLength;
				if ((_fileLength % _maxWriteLength) != 0)
				{
					++_numberOfBlocks;
				}
			}

			_numberOfTransferedBlocks = 0;
			_numberOfTransferedBlocksInPercent = 0;

			ResetJob();
		}

		/// <summary>
		///     Answers the method implementation.
		/// </summary>
		protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
		{
			var result = new DataExchangeResult();
			result.Slot = _fileSlot;
			result.Offset = 0;

			var resultData = new List<byte>();
			foreach (var itemObject in ExecuteDataContainer)
			{
				// No ongoing-command mapping happens here, so every code above Success raises the
				// overall code.
				if (itemObject.Value is DataExchangeResult dataTransferResult)
				{
					// Handling return type to make sure, that also errors are not send with a success result.
					result.ReturnCode = (MethodReturnCode)(Math.Max((ushort)result.ReturnCode, (ushort)dataTransferResult.ReturnCode));

					resultData.AddRange(dataTransferResult.Data);
				}
				else if (itemObject.Value is MethodReturnCode)
				{
					// result only success = 0 or error = other
					result.ReturnCode = (MethodReturnCode)(Math.Max((ushort)result.ReturnCode, (ushort)itemObject.Value));
				}
			}
			if (_failed && result.ReturnCode == MethodReturnCode.Success)
			{
				result.ReturnCode = MethodReturnCode.Error;
			}
			result.Data = resultData.ToArray();
			result.DataLength = result.Data.Length;

			_callback?.Invoke(result);
		}

		/// <summary>
		///     Perform the Calculation.
		/// </summary>
		/// <returns>The result of step.</returns>
		protected override object ExecuteMethodImpl(IAsyncJob thisJob)
		{
			// start writing
			if (_currentFileWriteState == FileWriteState.Start)
			{
				// The full file length is announced before any data is sent.
				var returnValue = WriteFileStart(_fileSlot, _fileTypeIndex, _fileLength);
				if (returnValue == MethodReturnCode.Success)
				{
					_currentFileWriteState = FileWriteState.Write;
				}
				else
				{
					ExecuteCalculationFinished = true;
					_failed = true;
				}
				return returnValue;
			}

			// writing
			if (_currentFileWriteState == FileWriteState.Write)
			{
				// sending data with max length
				var writeLength = _maxWriteLength;

				// Adjust the write length to remote buffer size.
				if (_client?.BufferSizeCalculator != null)
				{
					// Adjust the write length to remote buffer size.
					writeLength = _client.BufferSizeCalculator.BufferSize - WriteFileUnifiedMessage.FixLengthPerWriteInstruction;
				}

				// With a calculator, the step length is the remote buffer size minus the fixed
				// per-write overhead. That can differ from the part size used for the block count,
				// so the percentage can differ from the real progress.
				var dataToWrite = new byte[writeLength];

				// The last block is cut to the bytes left: with 1300 bytes and 512 per step, the
				// third write at offset 1024 sends 276 bytes.
				if (_offset + writeLength > _fileLength)
				{
					// the last part to send is shorter, so the length is changed to send only the last bytes
					writeLength = _fileLength - _offset;
					dataToWrite = new byte[writeLength];
				}

				// The offset and length are cast to int for Buffer.BlockCopy, so they must stay
				// within int range.
				Buffer.BlockCopy(_fileContent, (int)_offset, dataToWrite, 0, (int)writeLength);

				// transfer data part
				var dataExchange = WriteFile(_fileSlot, _fileTypeIndex, _offset, writeLength, dataToWrite);

				// Calculate progress status.
				_numberOfTransferedBlocks++;
				if (_numberOfBlocks != 0)
				{
					// The division is integer and truncates: 1 of 3 blocks gives 33.
					_numberOfTransferedBlocksInPercent = (int)(_numberOfTransferedBlocks * 100 / _numberOfBlocks);
				}
				else
				{
					_numberOfTransferedBlocksInPercent = _numberOfTransferedBlocks * 100;
				}
				_progressStatus?.Invoke(_numberOfTransferedBlocksInPercent);

				// A failed step moves to End, so the end message is still sent and _failed marks
				// the job as an error.
				if (dataExchange == null || dataExchange.ReturnCode != MethodReturnCode.Success)
				{
					_currentFileWriteState = FileWriteState.End;
					_failed = true;
				}

				// data part was successfully written and offset adapted
				// next part will we sent until all data are written
				_offset += writeLength;

				// The offset advances even after a failed step. Reaching the file length also
				// switches to End.
				if (_offset >= _fileLength)
				{
					// end reached
					_currentFileWriteState = FileWriteState.End;
				}
				return dataExchange;
			}

			// end
			var writeFromLastPartSuccess = WriteFileEnd(_fileSlot, _fileTypeIndex);

			if (writeFromLastPartSuccess == MethodReturnCode.Success)
			{
				// Finishing is set in both branches. Only _failed tells the outcome apart.
				ExecuteCalculationFinished = true;
			}
			else
			{
				ExecuteCalculationFinished = true;
				_failed = true;
			}
			return writeFromLastPartSuccess;
		}

		/// <summary>
		///     Resets the job.
		/// </summary>
		public sealed override void ResetJob()
		{
			base.ResetJob();

			// A failure is kept across a reset, because only the offset, state and progress counters
			// are put back to their start values.
			if (_failed)
			{
				State = AsyncJobState.Error;
			}

			// reset object to values that is signed at object creation
			_offset = 0;
			_currentFileWriteState = FileWriteState.Start;
			_numberOfTransferedBlocks = 0;
			_numberOfTransferedBlocksInPercent = 0;
		}

		/// <summary>
		///     Writes the file start.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <param name="length">The file length.</param>
		/// <returns>Return value of start of write process</returns>
		private MethodReturnCode WriteFileStart(ushort slot, ushort fileTypeIndex, uint length)
		{
			var writeFileMessageToSend = (IWriteFileStartUnifiedMessage)CreateMessage<TTypeWriteFileStartUnifiedMessage>(new object[] { _messenger });
			writeFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			writeFileMessageToSend.Slot = slot;
			writeFileMessageToSend.FileTypeIndex = fileTypeIndex;
			writeFileMessageToSend.FileSize = length;

			// This is a direct cast, so a reply of another type throws instead of giving null.
			var response = (WriteFileStartUnifiedMessage)_client.SendAndReceiveMessage(writeFileMessageToSend);
			if (response != null)
			{
				return response.ReturnCode;
			}

			var title = Translation.FileWriteToDeviceUnifiedBinaryJobWriteParameterText;
			// The translated text carries the slot and the file length, and the fixed English log
			// line carries the same values.
			var free = string.Format(Translation.FileWriteDeviceUnifiedBinaryJobFailedOnStartText, slot, length);
			var log = "Write parameter file to device: " + string.Format("Failed on start transfer to slot {0} with file length {1}!", slot, length);
			_client.SendErrorReport(new ReportEventArgs(writeFileMessageToSend.MethodName, title, free, log));

			// A missing reply becomes Error, which stops the job before any data is written.
			return MethodReturnCode.Error;
		}

		/// <summary>
		///     Writes a part of the file to a communication device.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="dataLength">Length of the data.</param>
		/// <param name="data">The data to write.</param>
		/// <returns>Result of write process</returns>
		private IDataExchangeResult WriteFile(ushort slot, ushort fileTypeIndex, uint offset, uint dataLength, byte[] data)
		{
			var writeFileMessageToSend = (IWriteFileUnifiedMessage)CreateMessage<TTypeWriteFileUnifiedMessage>(new object[] { _messenger });
			writeFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			writeFileMessageToSend.Slot = slot;
			writeFileMessageToSend.FileTypeIndex = fileTypeIndex;
			writeFileMessageToSend.Offset = offset;
			writeFileMessageToSend.DataLength = dataLength;
			writeFileMessageToSend.Data = data;

			var response = (WriteFileUnifiedMessage)_client.SendAndReceiveMessage(writeFileMessageToSend);
			if (response != null)
			{
				return new DataExchangeResult(response.ReturnCode, response.Slot, response.Offset, (int)response.DataLength, response.Data);
			}

			var title = Translation.FileWriteToDeviceUnifiedBinaryJobWriteParameterText;
			var free = string.Format(Translation.FileWriteToDeviceUnifiedBinaryJobFailedOnTransferText, slot, offset);
			var log = "Write parameter file to device: " + string.Format("Failed on transfer to slot {0} with offset {1}!", slot, offset);
			_client.SendErrorReport(new ReportEventArgs(writeFileMessageToSend.MethodName, title, free, log));

			// A null result here makes the write step treat the block as failed.
			return null;
		}

		/// <summary>
		///     Writes the file end.
		/// </summary>
		/// <param name="slot">The slot.</param>
		/// <param name="fileTypeIndex">Type index of the file.</param>
		/// <returns>Result of end process</returns>
		private MethodReturnCode WriteFileEnd(ushort slot, ushort fileTypeIndex)
		{
			var writeFileMessageToSend = (IWriteFileEndUnifiedMessage)CreateMessage<TTypeWriteFileEndUnifiedMessage>(new object[] { _messenger });
			writeFileMessageToSend.CommunicationErrorReport = _client as ICommunicationErrorReport;

			writeFileMessageToSend.Slot = slot;
			writeFileMessageToSend.FileTypeIndex = fileTypeIndex;

			var response = (WriteFileEndUnifiedMessage)_client.SendAndReceiveMessage(writeFileMessageToSend);
			if (response != null)
			{
				return response.ReturnCode;
			}

			var title = Translation.FileWriteToDeviceUnifiedBinaryJobWriteParameterText;
			var free = string.Format(Translation.FileWriteToDeviceUnifiedBinaryJobFinishingTransferText, slot);
			var log = "Write parameter file to device: " + string.Format("Finishing the transfer of slot {0} failed!", slot);
			_client.SendErrorReport(new ReportEventArgs(writeFileMessageToSend.MethodName, title, free, log));

			return MethodReturnCode.Error;
		}

		/// <summary>
		///     The file state.
		/// </summary>
		private enum FileWriteState
		{
			/// <summary>
			///     Start the file write.
			/// </summary>
			Start,

			/// <summary>
			///     Write the file.
			/// </summary>
			Write,

			/// <summary>
			///     End the file write.
			/// </summary>
			End
		}
	}
}
