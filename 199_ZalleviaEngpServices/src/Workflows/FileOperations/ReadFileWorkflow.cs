/*
 * Reads a whole file from a device block by block and returns its bytes as the workflow data.
 * RunAsync picks the read method, fixes the block size (the given one, or the device buffer size
 * minus the read method's minimum response frame length, capped at 65535), asks for the file size
 * when the device supports it, and opens the file, retrying once after a close if the open reports
 * it is already open. It then reads blocks from ID 0 until the known size is reached or, with no
 * size, until a short block arrives. Each device call's result goes into InnerResults; the handle
 * is closed and Data is set only after a read counted as successful. Each private helper wraps one
 * device method and copies its fields into a local result type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.File;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.FileOperations;

namespace Zallevia.Engp.Services.Workflows.FileOperations
{
    public class ReadFileWorkflow : EngpWorkflowBase<byte[]>
    {
        /// <summary>
        /// Return codes for which OpenFileAsync keeps the response data although the call failed,
        /// so RunAsync can react to them.
        /// </summary>
        private const ushort ReturnCodeAlreadyOpen = 0xFF02;
        private const ushort ReturnCodeTooLargeDataBlockSize = 0xFF04;

        /// <summary>
        /// Optional sink for read progress as a percentage; it is only reported to when the file
        /// size is known.
        /// </summary>
        private readonly IProgress<byte> _readFileProgress;

        public ReadFileWorkflow(IEngpPackageIdProvider packageIdProvider, string fileName, ushort? dataBlockSize,
                                IProgress<byte> progress = null)
            : base(packageIdProvider)
        {
            _readFileProgress = progress;
            FileName = fileName;
            DataBlockSize = dataBlockSize;
        }

        public string FileName { get; }

        /// <summary>
        /// Null means the size is computed from the device buffer; RunAsync writes the computed
        /// value back here, so a later run on the same instance reuses it.
        /// </summary>
        public ushort? DataBlockSize { get; private set; }

        public override string Description => "Read File";

        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods
        {
            get
            {
                // Three groups, one each for open, close and read, each holding a single method.
                return new List<List<EngpMethodDescription>>
                       {
                           new List<EngpMethodDescription> {OpenFileMethod20060.MethodDescription},
                           new List<EngpMethodDescription> {CloseFileMethod20063.MethodDescription},
                           new List<EngpMethodDescription>
                           {
                               ReadFileMethod20061.MethodDescription // No fallback for the read-method.
                           }
                       };
            }
        }

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadFileWorkflow));

        internal override async Task<EngpWorkflowResult<byte[]>> RunAsync(IEngpDevice engpDevice, EngpMethodTarget target = null,
                                                                           CancellationToken ct = default)
        {
            // The handle, the version and the success flag live outside the try block so the
            // finally block can close the file and publish the bytes.
            EngpWorkflowResult<byte[]> workflowResult = new EngpWorkflowResult<byte[]>();
            List<byte> fileBytes = new List<byte>();
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();
            // The stripped name is used only in log text; the unchanged FileName is what gets sent
            // to the device methods.
            string fn = StringHelper.GetStringWithoutNullTermination(FileName);
            string logFileIdentifier = $"file: {fn}";
            EngpVersion? engpVersion = null;
            ushort? fileHandleId = null;
            bool readFileSucceed = false;
            try
            {
                engpVersion = engpDevice.SupportedEngpVersion;
                _logger?.Info($"Reading {logFileIdentifier} ...");

                // Throws NotSupportedException before any device call when the read method is
                // absent; the catch below turns it into the Message.
                uint fileReadMethodId = GetFileReadMethodToUse(engpDevice.SupportedMethods);

                IEngpMethodResult<OpenFileResult> openFileResult;

                if (!DataBlockSize.HasValue)
                {
                    // No desired block size specified --> use max block size which is calculated dynamically
                    uint bufferSize = engpDevice.SupportedBufferSize;
                    // Example: a buffer of 1024 and a minimum response frame length of 24 leave
                    // 1000 bytes per block.
                    uint calcMaxBlockSize = GetMaxRemainingSizeForVariableResponsePayload(fileReadMethodId, engpVersion.Value, bufferSize);
                    // The size is limited to 65535, the largest 16-bit block size, before the
                    // narrowing cast.
                    DataBlockSize = (ushort)Math.Min(calcMaxBlockSize, ushort.MaxValue);
                    _logger?.Info($"Using calculated maximum data block size: {DataBlockSize.Value} byte");
                }

                // Reached with an explicit 0 or with a computed size of 0; the exception is caught
                // below before the file is opened.
                if (DataBlockSize == 0)
                {
                    throw new Exception("The specified data block size must be greater than 0");
                }

                uint? fileSize = null;
                uint? blockCount = null;
                // Example: a 2500-byte file with 1000-byte blocks gives Ceiling(2.5) = 3 blocks;
                // blockCount is only used in log text.
                if (IsGettingFileSizeSupported(engpDevice.SupportedMethods))
                {
                    IEngpMethodResult<GetFileSizeResult> fileSizeResult =
                        await GetFileSizeAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, FileName, target, ct);

                    // Cancelling here returns before the size result is recorded or the file is
                    // opened.
                    if (ct.IsCancellationRequested)
                    {
                        return workflowResult;
                    }

                    // A failed size call is not added to the inner results, and its FileSize is
                    // not used; the read then runs as if the size were unknown.
                    if (fileSizeResult.Successful)
                    {
                        innerMethodResults.Add(fileSizeResult);

                        fileSize = fileSizeResult.Data.FileSize;
                        double fileSizeDouble = fileSize.Value;
                        blockCount = (uint)Math.Ceiling(fileSizeDouble / DataBlockSize.Value);
                    }
                }

                openFileResult = await OpenFileAsync(engpDevice.SupportedMethods, engpVersion.Value, engpDevice.ComChannel, FileName, DataBlockSize.Value, target, ct);

                // Special handling for error code "ReturnCode of OpenFile / CloseFile Service (E_ALREADY_OPEN)" -> try to close and open the file again
                if (openFileResult.Data.ReturnCode == ReturnCodeAlreadyOpen)
                {
                    _logger?.Warn($"File: {fn} already opened (handle: {openFileResult.Data.FileHandleId}).\n" +
                                 "Trying to close and open again.");

                    IEngpMethodResult<ushort> closeFileResult = await CloseFileAsync(
                                                                     engpDevice.SupportedMethods,
                                                                     engpVersion.Value,
                                                                     engpDevice.ComChannel,
                                                                     openFileResult.Data.FileHandleId,
                                                                     target,
                                                                     ct);

                    openFileResult = await OpenFileAsync(engpDevice.SupportedMethods, engpVersion.Value, engpDevice.ComChannel, FileName, DataBlockSize.Value, target, ct);

                    // A failed close followed by a successful reopen is left out of InnerResults;
                    // otherwise the close result is recorded.
                    if (closeFileResult.Successful || !openFileResult.Successful)
                    {
                        innerMethodResults.Add(closeFileResult);
                    }
                }
                else if (openFileResult.Data.ReturnCode == ReturnCodeTooLargeDataBlockSize)
                {
                    _logger?.Error($"Requested data block size: {DataBlockSize} is too large.");
                }

                // Only the last open result is recorded; on the retry path the first one is
                // dropped.
                innerMethodResults.Add(openFileResult);
                if (ct.IsCancellationRequested || !openFileResult.Successful)
                {
                    // fileHandleId is still null here, so the finally block closes nothing.
                    workflowResult.Message = openFileResult.Message;
                    return workflowResult;
                }

                fileHandleId = openFileResult.Data.FileHandleId;

                uint bytesRead = 0;
                // Block IDs sent to the device start at 0, while the log shows blockId + 1.
                uint blockId = 0;

                while (true)
                {
                    // With no block count the interpolation would give "/ ", so a plain space is
                    // used instead, e.g. "block: 2/3 of file" versus "block: 2 of file".
                    string blockCountText = $"/{blockCount} ";
                    if (!blockCount.HasValue)
                    {
                        blockCountText = " ";
                    }

                    string filePartBlockMsg = $"block: {blockId + 1}{blockCountText}of file (handle: {fileHandleId})";
                    string readingFilePartMsg = "Reading " + filePartBlockMsg;

                    // Read the data from the specified file.
                    _logger?.Info(readingFilePartMsg + " ...");

                    IEngpMethodResult<ReadFilePartResult> readFilePartResult = await ReadFilePartAsync(fileReadMethodId, engpVersion.Value, engpDevice.ComChannel, fileHandleId.Value, blockId, target, ct);

                    innerMethodResults.Add(readFilePartResult);

                    // readFileSucceed stays false on this path, so the handle is left open in
                    // finally.
                    if (ct.IsCancellationRequested || !readFilePartResult.Successful)
                    {
                        _logger?.Error(readingFilePartMsg + " failed");
                        workflowResult.Message = readFilePartResult.Message;
                        return workflowResult;
                    }

                    _logger?.Info("Successfully read " + filePartBlockMsg);

                    // The block's length decides both the byte count and, with no known size, when
                    // the loop ends.
                    ushort blockLength = (ushort)readFilePartResult.Data.DataBlock.Length;
                    if (blockLength > 0)
                    {
                        fileBytes.AddRange(readFilePartResult.Data.DataBlock);
                        bytesRead += blockLength;
                    }

                    if (fileSize.HasValue)
                    {
                        // We know how many file part blocks we have to read --> it's the responsibility of this method here, not to call it more often.
                        if (bytesRead > 0)
                        {
                            // Example: 1500 of 2500 bytes reports (1500 / 2500) * 100 = 60.
                            _readFileProgress?.Report((byte)((bytesRead / (float)fileSize.Value) * 100.0f));
                        }

                        // With a known size, stop once enough bytes have arrived, even if the last
                        // block was full, or when the device returns an empty block.
                        if (bytesRead >= fileSize.Value || blockLength == 0)
                        {
                            break;
                        }
                    }
                    else if (blockLength < DataBlockSize)
                    {
                        // If we don't know how many file part blocks we have to read, use this condition to check if read has been finished.
                        readFileSucceed = true;
                        break;
                    }

                    // Also reached after a full block when the size is known but not yet reached.
                    blockId++;
                }

                // Fires whenever the count differs from the reported size, including when an empty
                // block ended the loop early or the device sent more bytes than the size.
                if (fileSize.HasValue && fileBytes.Count != fileSize.Value)
                {
                    throw new Exception($"Read: {fileBytes.Count} byte which is more than the file should actually have: {fileSize.Value} byte");
                }

                // With a known size, the read counts as successful only on an exact byte match.
                if (fileSize.HasValue && fileBytes.Count == fileSize.Value)
                {
                    readFileSucceed = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception above, including the size mismatch, leaves readFileSucceed false,
                // so neither Data nor the close happens.
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                try
                {
                    // Close file handle / frees up the file handle ID to be reused later. If we do not close it, other service calls using methods of file service
                    // (e.g. for overwriting file or reading it again) might fail because of wrong state or unfortunate timing issues.
                    if (fileHandleId != null && readFileSucceed)
                    {
                        // Close only if reading file has succeeded, otherwise not, since this file handle contains relevant error information which may be queried by user
                        IEngpMethodResult<ushort> closeFileResult = await CloseFileAsync(engpDevice.SupportedMethods, engpVersion.Value, engpDevice.ComChannel, fileHandleId.Value, target, ct);
                        // The close result is recorded; if it fails its message becomes the
                        // Message, but Data is still set below because readFileSucceed stays true.
                        innerMethodResults.Add(closeFileResult);
                        if (!closeFileResult.Successful)
                        {
                            workflowResult.Message = closeFileResult.Message;
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                workflowResult.InnerResults = innerMethodResults.ToArray();
                // The flag is computed after the close result has been added, so it is taken into
                // account with the other inner results.
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);

                if (readFileSucceed)
                {
                    workflowResult.Data = fileBytes.ToArray();
                    _logger?.Info("Successfully read " + logFileIdentifier + ".");
                }
            }

            return workflowResult;
        }

        /// <summary>
        /// Only the presence of method 20059 in the device list decides whether the size is
        /// queried.
        /// </summary>
        private bool IsGettingFileSizeSupported(uint[] deviceSupportedMethods)
        {
            return deviceSupportedMethods.Contains(GetFileSizeMethod20059.MethodDescription.MethodId);
        }

        /// <summary>
        /// Method 20061 is the only read method; a device without it gets NotSupportedException.
        /// </summary>
        private uint GetFileReadMethodToUse(uint[] deviceSupportedMethods)
        {
            if (deviceSupportedMethods.Contains(ReadFileMethod20061.MethodDescription.MethodId))
            {
                return ReadFileMethod20061.MethodDescription.MethodId; // No fallback for the read-method.
            }

            throw new NotSupportedException();
        }

        private async Task<IEngpMethodResult<GetFileSizeResult>> GetFileSizeAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion,
                                                                                  IComChannel engpEndpoint, string fileName, EngpMethodTarget target, CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(GetFileSizeMethod20059.MethodDescription.MethodId))
            {
                IEngpMethodResult<GetFileSizeMethod20059Result> methodResult =
                    await new GetFileSizeMethod20059(PackageIdProvider, engpVersion, fileName)
                          .ExecuteAsync(engpEndpoint, target, ct);

                var result = new EngpMethodResult<GetFileSizeResult>();
                result.InitFrom(methodResult);
                // Success requires the device return code check to pass and the token not to be
                // cancelled; Data is filled only then.
                result.Successful = result.IsMethodSuccessful(methodResult.Data.ReturnCode) && !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    result.Data = new GetFileSizeResult
                                  {
                                      ReturnCode = methodResult.Data.ReturnCode,
                                      FileSize = methodResult.Data.FileSize
                                  };
                }

                return result;
            }

            // Returned without Successful set and carrying the not-implemented message when the
            // device lacks method 20059.
            return new EngpMethodResult<GetFileSizeResult> { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }

        private async Task<IEngpMethodResult<OpenFileResult>> OpenFileAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion, IComChannel engpEndpoint,
                                                                            string fileName, ushort dataBlockSize, EngpMethodTarget target, CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(OpenFileMethod20060.MethodDescription.MethodId))
            {
                IEngpMethodResult<OpenFileMethod20060Result> methodResult =
                    await new OpenFileMethod20060(PackageIdProvider, engpVersion, fileName, FileAccess.ReadOnly, dataBlockSize)
                          .ExecuteAsync(engpEndpoint, target, ct);

                var result = new EngpMethodResult<OpenFileResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful(methodResult.Data.ReturnCode) && !ct.IsCancellationRequested;
                // Data is kept for the two special codes so RunAsync can read the return code and
                // handle ID even though Successful is false.
                if (result.Successful ||
                    methodResult.Data.ReturnCode == ReturnCodeAlreadyOpen ||
                    methodResult.Data.ReturnCode == ReturnCodeTooLargeDataBlockSize)
                {
                    result.Data = new OpenFileResult
                                  {
                                      ReturnCode = methodResult.Data.ReturnCode,
                                      FileHandleId = methodResult.Data.FileHandleId
                                  };
                }

                return result;
            }

            return new EngpMethodResult<OpenFileResult> { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }

        private async Task<IEngpMethodResult<ushort>> CloseFileAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion, IComChannel engpEndpoint,
                                                                     ushort fileHandleId, EngpMethodTarget target, CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(CloseFileMethod20063.MethodDescription.MethodId))
            {
                IEngpMethodResult<ushort> methodResult =
                    await new CloseFileMethod20063(PackageIdProvider, engpVersion, fileHandleId)
                          .ExecuteAsync(engpEndpoint, target, ct);

                // The close method's data is the raw return code, so it is copied first and then
                // checked directly.
                var result = new EngpMethodResult<ushort> { Data = methodResult.Data };
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful(methodResult.Data) && !ct.IsCancellationRequested;
                return result;
            }

            return new EngpMethodResult<ushort> { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }

        private async Task<IEngpMethodResult<ReadFilePartResult>> ReadFilePartAsync(uint methodId, EngpVersion engpVersion, IComChannel engpEndpoint,
                                                                                    ushort fileHandleId, uint blockId, EngpMethodTarget target, CancellationToken ct = default)
        {
            // Note: Other possibilities to read the file part not implemented. We will always use the supported method provided by device or simulation / demo to keep it simple.

            if (methodId == ReadFileMethod20061.MethodDescription.MethodId)
            {
                // In RunAsync methodId comes from GetFileReadMethodToUse, which only returns
                // 20061, so this branch is the one taken.
                IEngpMethodResult<ReadFileMethod20061Result> methodResult =
                    await new ReadFileMethod20061(PackageIdProvider, engpVersion, fileHandleId, blockId)
                          .ExecuteAsync(engpEndpoint, target, ct);

                var result = new EngpMethodResult<ReadFilePartResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful(methodResult.Data.ReturnCode) && !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    result.Data = new ReadFilePartResult
                                  {
                                      ReturnCode = methodResult.Data.ReturnCode,
                                      FileHandleId = methodResult.Data.FileHandleId,
                                      BlockId = methodResult.Data.BlockId,
                                      DataBlock = methodResult.Data.DataBlock
                                  };
                }

                return result;
            }

            return new EngpMethodResult<ReadFilePartResult>() { Message = ExceptionMsg_EngpMethodSupportedButNotImplemented };
        }

        /// <summary>
        /// Returns how many payload bytes fit in one response: the device buffer size minus the
        /// fixed part of the read method's response.
        /// </summary>
        private uint GetMaxRemainingSizeForVariableResponsePayload(uint methodId, EngpVersion engpVersion, uint bufferSize)
        {
            uint maxBlockSizeOverhead = 0;

            // Watch out: The needed overhead must not correspond to any real method request or response, it is only for calculation of max. possible block size.
            //            The individual methods need to have a variable length (because of more or less block data inside the request/response) to provide this feature.
            if (methodId == ReadFileMethod20061.MethodDescription.MethodId)
            {
                // A throwaway read method with handle 0 and block 0 is built only to ask for its
                // MinimumResponseFrameLength; it is never sent.
                var m = new ReadFileMethod20061(PackageIdProvider, engpVersion, 0, 0);
                maxBlockSizeOverhead = m.MinimumResponseFrameLength;
            }
            else
            {
                throw new Exception($"Calculation of available size for variable payload size not implemented for method: {methodId}");
            }

            // The result is capped to 65535 by the caller before it is used as a block size.
            return bufferSize - maxBlockSizeOverhead;
        }
    }
}
