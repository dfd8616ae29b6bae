/*
 * Reads a whole file from an Engp device in numbered blocks and returns its bytes. A run first
 * picks the read method and, when no block size was given, sizes blocks from the device buffer. It
 * then asks for the file size if the device allows it, and opens the file, closing and reopening
 * once if the device reports it already open. Blocks are read until the known size is reached or a
 * short or empty block arrives. Every method call is appended to the caller's result list, and a
 * finally block closes any opened handle and keeps the last failed call for OnFinishWorkflow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.FileOperations;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;

namespace Zallevia.Engp.Workflows.FileOperations
{
    /// <summary>
    /// The workflow data is the assembled file contents; an instance keeps a calculated block size
    /// across runs, because the value is written back to DataBlockSize.
    /// </summary>
    public class ReadFileWorkflow : EngpWorkflowBase<byte[]>
    {
        private static readonly ILogAdapter _logger;
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories;
        private readonly IProgress<byte> _readFileProgress;
        /// <summary>
        /// Last unsuccessful inner method result of the latest run; cleared when a run starts, set
        /// in the finally block only when a file handle was obtained, and read by OnFinishWorkflow.
        /// </summary>
        private IEngpMethodResult _failedMethodCall;

        public ReadFileWorkflow(IEngpPackageIdProvider packageIdProvider, string fileName, ushort? dataBlockSize, IProgress<byte> progress = null) : base(packageIdProvider)
        {
            _readFileProgress = progress;
            FileName = fileName;
            DataBlockSize = dataBlockSize;
        }

        public string FileName { get; }
        /// <summary>
        /// Null makes the run derive the size from the device buffer; the derived value is stored
        /// here, so later runs on the same instance reuse it.
        /// </summary>
        public ushort? DataBlockSize { get; private set; }

        public override string Description => "Read File";

        /// <summary>
        /// Lists only the open, close and read methods; the file-size method is optional and is
        /// checked separately at run time.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Returns an unsuccessful result carrying a message at the first failed step; cancellation
        /// surfaces as an exception from the read loop, yet the finally block still closes an
        /// opened handle.
        /// </summary>
        public override async Task<Result<byte[]>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = new CancellationToken())
        {
            _failedMethodCall = null;

            // The trimmed name is used only for log text; the device calls receive FileName
            // unchanged.
            string fn = StringHelper.GetStringWithoutNullTermination(FileName);
            string logFileIdentifier = $"file: {fn}";
            EngpVersion engpVersion = null;
            // Stays null until an open succeeds, which tells the finally block whether a close is
            // owed.
            ushort? fileHandleId = null;

            var result = new Result<byte[]>();
            try
            {
                List<byte> fileBytes = new List<byte>();
                engpVersion = engpDevice.SupportedEngpVersion;

                _logger.Info(() => $"Reading {logFileIdentifier} ...");

                // determine read method to use
                var fileReadMethodId = GetFileReadMethodToUse(engpDevice.SupportedMethods);

                // determine DataBlockSize if not specified
                if (DataBlockSize == null)
                {
                    // use the maximum allowed size
                    var bufferSize = engpDevice.SupportedBufferSize;
                    // The result is the device buffer size minus the fixed response frame; e.g. a
                    // 1024-byte buffer with a 24-byte fixed frame leaves 1000 bytes per block.
                    var calculatedMaxDataBlockSize = GetMaxRemainingSizeForVariableResponsePayload(fileReadMethodId, engpVersion, bufferSize);
                    // The remainder is limited to 65535, the largest 16-bit block size, before the
                    // cast; a remainder of 0 is rejected just below.
                    DataBlockSize = (ushort)Math.Min(calculatedMaxDataBlockSize, ushort.MaxValue);
                    _logger.Info(() => $"Using calculated maximum data block size: {DataBlockSize.Value} byte");
                }

                // Catches both a caller-supplied 0 and a calculated remainder of 0, before any
                // file is opened.
                if (DataBlockSize == 0)
                {
                    result.Message = "The specified data block size must be greater than 0";
                    return result;
                }

                uint? fileSize = null;
                uint? blockCount = null;

                // try to get file size first, some devices may not support this kind of method hence the try-catch block!
                if (IsGettingFileSizeSupported(engpDevice.SupportedMethods))
                {
                    // Any exception from the size lookup is swallowed and a failed lookup is not
                    // recorded, leaving fileSize null so the loop falls back to short-block
                    // detection.
                    try
                    {
                        var getFileSizeResult = await GetFileSizeAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, FileName, target, ct);

                        if (getFileSizeResult.Successful)
                        {
                            innerMethodResults.Add(getFileSizeResult);
                            fileSize = getFileSizeResult.Data.FileSize;
                            // The block count only feeds log text; e.g. a 1000-byte file with
                            // 256-byte blocks gives ceil(3.906) = 4.
                            blockCount = (uint)Math.Ceiling((double)fileSize.Value / DataBlockSize.Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // The block size is sent with the open request; the workflow treats return code
                // 0xFF02 as an already open file and 0xFF04 as a rejected block size, as its log
                // messages show.
                var openFileResult = await OpenFileAsync(engpDevice.SupportedMethods, engpVersion, engpDevice.ComChannel, FileName, DataBlockSize.Value, target, ct);
                if (openFileResult.Data.ReturnCode == 0xFF02)
                {
                    _logger.Warn(() => $"File: {fn} already opened (handle: {openFileResult.Data.FileHandleId}).\nTrying to close and open again.");
                    // The handle reported in the 0xFF02 response is closed before a single retry;
                    // nothing further is tried if the second open fails again.
                    var closeFileResult = await CloseFileAsync(engpDevice.SupportedMethods, engpVersion, engpDevice.ComChannel, openFileResult.Data.FileHandleId, target, ct);
                    openFileResult = await OpenFileAsync(engpDevice.SupportedMethods, engpVersion, engpDevice.ComChannel, FileName, DataBlockSize.Value, target, ct);

                    // The close is recorded only if it succeeded or the reopen failed, so a failed
                    // close followed by a good reopen leaves no failed call in the list.
                    if (closeFileResult.Successful || !openFileResult.Successful)
                    {
                        innerMethodResults.Add(closeFileResult);
                    }
                }
                else if (openFileResult.Data.ReturnCode == 0xFF04)
                {
                    // Only logged here; whether the run stops depends on the open result's success
                    // flag checked below.
                    _logger.Error(() => $"Requested data block size: {DataBlockSize} is too large.");
                }

                // In the retry case the first open result is replaced and never recorded; only the
                // final open result is added, after the close.
                innerMethodResults.Add(openFileResult);

                if (!openFileResult.Successful)
                {
                    result.Message = openFileResult.Message;
                    return result;
                }

                fileHandleId = openFileResult.Data.FileHandleId;

                uint bytesRead = 0;
                // Block ids start at 0 and rise by one per pass; the log shows them one-based.
                uint blockId = 0;

                // read block-wise
                while (true)
                {
                    // Throws out of the loop on cancellation; the finally block still closes the
                    // handle.
                    ct.ThrowIfCancellationRequested();

                    // Builds e.g. "block: 3/4 of file (handle: 7)" when the count is known, or
                    // "block: 3 of file (handle: 7)" without one.
                    var filePartBlockOfBlockMsg = $"/{blockCount} ";
                    if (blockCount == null)
                        filePartBlockOfBlockMsg = $" ";
                    var filePartBlockMsg = $"block: {blockId + 1}{filePartBlockOfBlockMsg}of file (handle: {fileHandleId})";
                    var readingFilePartMsg = $"Reading {filePartBlockMsg}";
                    _logger.Info(() => $"{readingFilePartMsg} ...");

                    var readFilePartResult =
                        await ReadFilePartAsync(fileReadMethodId, engpVersion, engpDevice.ComChannel, fileHandleId.Value, blockId, target, ct);

                    innerMethodResults.Add(readFilePartResult);
                    if (!readFilePartResult.Successful)
                    {
                        _logger.Error(() => $"{readingFilePartMsg} failed");
                        result.Message = readFilePartResult.Message;
                        return result;
                    }
                    _logger.Info(() => $"Successfully read {filePartBlockMsg}");

                    // An empty block adds no bytes but still drives the stop checks below.
                    var currentDataBlockSize = (ushort)readFilePartResult.Data.DataBlock.Length;
                    if (currentDataBlockSize > 0)
                    {
                        fileBytes.AddRange(readFilePartResult.Data.DataBlock);
                        bytesRead += currentDataBlockSize;
                    }

                    if (fileSize != null)
                    {
                        if (bytesRead != 0)
                        {
                            // we know the amount of bytes we should read, so we can calculate the progress
                            _readFileProgress?.Report((byte)((((float)bytesRead / fileSize.Value) * 100)));
                        }
                        // With a known size, reading stops as soon as enough bytes have arrived,
                        // even if the last block was full, or when the device returns an empty block.
                        if (bytesRead >= fileSize.Value || currentDataBlockSize == 0)
                        {
                            // we already read the amount of bytes we wanted to read
                            break;
                        }
                    }
                    else
                    {
                        // we see that there is no more data present, so we are done reading
                        if (currentDataBlockSize < DataBlockSize)
                        {
                            break;
                        }
                    }

                    blockId++;
                }

                // A count mismatch here means more bytes than expected, or an empty block before
                // the size was reached.
                if (fileSize != null && fileBytes.Count != fileSize.Value)
                {
                    result.Message = $"Read: {fileBytes.Count} byte which is more than the file should actually have: {fileSize.Value} byte";
                    return result;
                }

                // Reached only when every block was read and any known size matched; the close in
                // the finally block can still turn this into a failure.
                result.Successful = true;
                result.Data = fileBytes.ToArray();
                return result;

            }
            finally
            {
                // do closing stuff which should also be done if the workflow result was failing etc...
                if (fileHandleId != null)
                {
                    // Taken before the close is added, so a failing close is never picked as the
                    // failed call.
                    _failedMethodCall = innerMethodResults.LastOrDefault(x => !x.Successful);

                    // Called without the caller's token, so a cancelled run still tries to close
                    // the handle.
                    var closeFileResult = await CloseFileAsync(engpDevice.SupportedMethods, engpVersion, engpDevice.ComChannel, fileHandleId.Value, target);
                    innerMethodResults.Add(closeFileResult);
                    // A failed close turns even a completed read into a failure, replacing the
                    // message and leaving any Data already set in place.
                    if (!closeFileResult.Successful)
                    {
                        result.Successful = false;
                        result.Message = closeFileResult.Message.UIValue;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the result through the base class and, for a failed run, replaces its error with
        /// the failed inner call kept by the latest run.
        /// </summary>
        protected override IEngpWorkflowResult<byte[]> OnFinishWorkflow(Result<byte[]> innerWorkflowResult, IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            var result = (EngpWorkflowResult<byte[]>)base.OnFinishWorkflow(innerWorkflowResult, innerMethodResults);
            if (!result.Successful && _failedMethodCall != null)
            {
                result.Error = _failedMethodCall;
            }

            return result;
        }

        /// <summary>
        /// Decides whether the optional size lookup is attempted at all.
        /// </summary>
        private bool IsGettingFileSizeSupported(uint[] deviceSupportedMethods)
        {
            return deviceSupportedMethods.Contains(GetFileSizeMethod20059.MethodDescription.MethodId);
        }

        /// <summary>
        /// Only ReadFileMethod20061 is recognised; a device without it gets NotSupportedException,
        /// thrown before any file is opened, so no close follows.
        /// </summary>
        private uint GetFileReadMethodToUse(uint[] deviceSupportedMethods)
        {
            if (deviceSupportedMethods.Contains(ReadFileMethod20061.MethodDescription.MethodId))
            {
                return ReadFileMethod20061.MethodDescription.MethodId;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The four call wrappers share one shape: run the method if the device lists it, copy
        /// status with InitFrom, set Successful from IsMethodSuccessful, and copy data when it is
        /// meaningful; an unlisted method yields an unsuccessful result carrying
        /// ExceptionMsg_EngpMethodSupportedButNotImplemented.
        /// </summary>
        private async Task<IEngpMethodResult<GetFileSizeResult>> GetFileSizeAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion, IComChannel engpEndpoint, string fileName, EngpMethodTarget target, CancellationToken ct = new CancellationToken())
        {
            if (deviceSupportedMethods.Contains(GetFileSizeMethod20059.MethodDescription.MethodId))
            {
                GetFileSizeMethod20059 method = new GetFileSizeMethod20059(PackageIdProvider, engpVersion, fileName);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<GetFileSizeResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful();
                if (result.Successful)
                {
                    result.Data = new GetFileSizeResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        FileSize = methodResult.Data.FileSize,
                    };
                }
                return result;
            }

            return new EngpMethodResult<GetFileSizeResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        private async Task<IEngpMethodResult<OpenFileResult>> OpenFileAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion, IComChannel engpEndpoint, string fileName, ushort dataBlockSize, EngpMethodTarget target, CancellationToken ct = new CancellationToken())
        {
            if (deviceSupportedMethods.Contains(OpenFileMethod20060.MethodDescription.MethodId))
            {
                OpenFileMethod20060 method = new OpenFileMethod20060(PackageIdProvider, engpVersion, fileName, FileAccess.Read, dataBlockSize);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<OpenFileResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful();
                // Data is also kept for the two return codes the run acts on, so it can read the
                // code and the existing handle from a failed open.
                if (result.Successful || methodResult.Data.ReturnCode == 0xFF02 || methodResult.Data.ReturnCode == 0xFF04)
                {
                    result.Data = new OpenFileResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        FileHandleId = methodResult.Data.FileHandleId
                    };
                }
                return result;
            }

            return new EngpMethodResult<OpenFileResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        private async Task<IEngpMethodResult<ushort>> CloseFileAsync(uint[] deviceSupportedMethods, EngpVersion engpVersion, IComChannel engpEndpoint, ushort fileHandleId, EngpMethodTarget target, CancellationToken ct = new CancellationToken())
        {
            if (deviceSupportedMethods.Contains(CloseFileMethod20063.MethodDescription.MethodId))
            {
                CloseFileMethod20063 method = new CloseFileMethod20063(PackageIdProvider, engpVersion, fileHandleId);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<ushort>();
                result.InitFrom(methodResult);
                // The ushort data is copied whether or not the close succeeded.
                result.Data = methodResult.Data;
                result.Successful = result.IsMethodSuccessful();
                return result;
            }

            return new EngpMethodResult<ushort>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        private async Task<IEngpMethodResult<ReadFilePartResult>> ReadFilePartAsync(uint methodId, EngpVersion engpVersion, IComChannel engpEndpoint, ushort fileHandleId, uint blockId, EngpMethodTarget target, CancellationToken ct = new CancellationToken())
        {
            // Dispatches on the id chosen by GetFileReadMethodToUse; any other id yields the
            // unsuccessful fallback result.
            if (methodId == ReadFileMethod20061.MethodDescription.MethodId)
            {
                ReadFileMethod20061 method = new ReadFileMethod20061(PackageIdProvider, engpVersion, fileHandleId, blockId);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<ReadFilePartResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful();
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

            return new EngpMethodResult<ReadFilePartResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        private uint GetMaxRemainingSizeForVariableResponsePayload(uint methodId, EngpVersion engpVersion, uint bufferSize)
        {
            uint fixedResponseFrameSize = 0;
            if (methodId == ReadFileMethod20061.MethodDescription.MethodId)
            {
                // A throwaway instance with handle 0 and block 0, built only to query its minimum
                // response frame length.
                var method = new ReadFileMethod20061(PackageIdProvider, engpVersion, 0, 0);
                fixedResponseFrameSize = method.MinimumResponseFrameLength;
            }
            else
            {
                throw new Exception($"Calculation of available size for variable payload size not implemented for method: {methodId}");
            }

            return bufferSize - fixedResponseFrameSize;
        }

        #region Method categories

        /// <summary>
        /// Runs once before first use, setting the shared logger and the fixed method list that
        /// NeededMethodCategories returns.
        /// </summary>
        static ReadFileWorkflow()
        {
            _logger = LogInstances.Manager.GetLogger(nameof(ReadFileWorkflow));

            List<MethodCategory> methodCategories = new List<MethodCategory>()
            {
                // needed for opening the file
                new MethodCategory(OpenFileMethod20060.MethodDescription),
                // needed for closing the file
                new MethodCategory(CloseFileMethod20063.MethodDescription),
                // needed for reading the file
                new MethodCategory(ReadFileMethod20061.MethodDescription)
            };

            MethodCategories = methodCategories.AsReadOnly();
        }

        #endregion
    }
}
