/*
 * Drives a firmware update on an ENGP device through a fixed sequence of steps. It reads the AP
 * system state and switches it to FirmwareUpdate if needed, resets the device's update state, and
 * triggers the update, optionally limited by a per-offset specification. It then copies the
 * package into a local seekable stream and serves whatever byte ranges the device asks for until
 * the device reports a terminal state. Afterwards it reads the device's update log and, only when
 * the update finished, restarts the system. Every step's method results are appended to one shared
 * list, and OnFinishWorkflow turns the run into the final result, with the reported update state
 * deciding success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Workflows.AP;
using Zallevia.Engp.Workflows.FileOperations;
using Zallevia.Engp.Workflows.Sys;


namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    public class UpdateFirmwareWorkflow : EngpWorkflowBase<UpdateFirmwareResult>
    {
        /// <summary>
        /// One logger shared by all instances; it records chunk sizes, offsets and transfer errors,
        /// and also log-decoding failures, which are not treated as fatal.
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(UpdateFirmwareWorkflow));
        /// <summary>
        /// The progress sink is optional and may be null, so every report goes through a
        /// null-conditional call, both here and in the callback lambda handed to
        /// TransferFirmwareAsync.
        /// </summary>
        private readonly IProgress<FirmwareUpdateProgress> _updateFirmwareProgress;
        /// <summary>
        /// Path on the device of the update log read in step 4; its bytes are decoded as ASCII into
        /// FirmwareUpdateLog.
        /// </summary>
        internal const string FirmwareUpdateLogName = "/var/tmp/ffwp_log.json";
        /// <summary>
        /// Threshold for the local copy of the package: a package of exactly 209715200 bytes is
        /// still copied into memory, and one byte more goes to a temporary file. The field is
        /// static and internally writable, so changing it affects every instance.
        /// </summary>
        internal static uint MemoryVsFileStreamByteSizeLimit = 209715200U; //200MB
        

        /// <summary>
        /// These four method descriptions are the ones exposed through NeededMethodCategories: the
        /// data request, data write, state reset and update trigger methods used by the helpers
        /// below.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
        {
            new MethodCategory(GetFirmwareFileDataRequestMethod20042.MethodDescription),
            new MethodCategory(WriteFirmwareFileDataMethod20043.MethodDescription),
            new MethodCategory(ResetFirmwareUpdateStateMethod20045.MethodDescription),
            new MethodCategory(UpdateFirmwareMethod20044.MethodDescription)
        }.AsReadOnly();

        /// <summary>
        /// Constructor for the UpdateFirmwareWorkflow class, it checks which method is supported by the device and call the methods accordingly to workflow instructions.
        /// </summary>
        /// <param name="packageIdProvider">EngP Package Id provider</param>
        /// <param name="zalleviaFirmwarePackage">Zallevia Firmware Package</param>
        /// <param name="progress">Progress</param>
        /// <param name="disableFirmwareCheck">Flag to disable firmware checks during firmware update workflow.</param>
        public UpdateFirmwareWorkflow(
            IEngpPackageIdProvider packageIdProvider,
            Stream zalleviaFirmwarePackage, bool disableFirmwareCheck = false,
            IProgress<FirmwareUpdateProgress> progress = null)
            : base(packageIdProvider)
        {
            // The stream is only stored here. InnerRunAsync later reads its Length, seeks it to
            // zero and copies it, so it must be seekable and hold data by the time the workflow
            // runs.
            ZalleviaFirmwarePackage = zalleviaFirmwarePackage;
            DisableFirmwareCheck = disableFirmwareCheck;
            _updateFirmwareProgress = progress;
            //only pass incoming stream - perform streaming normally, source could be local file, server, ...
        }

        /// <summary>
        /// Constructor for the UpdateFirmwareWorkflow class, it checks which method is supported by the device and call the methods accordingly to workflow instructions.
        /// </summary>
        /// <param name="packageIdProvider">EngP Package Id provider</param>
        /// <param name="zalleviaFirmwarePackage">Zallevia Firmware Package</param>
        /// <param name="updateSpecification">Update specification which allows to allows to selectively update devices contained within the firmware package</param>
        /// <param name="disableFirmwareCheck">Flag to disable firmware checks during firmware update workflow.</param>
        /// <param name="progress">Progress</param>
        public UpdateFirmwareWorkflow(
            IEngpPackageIdProvider packageIdProvider,
            Stream zalleviaFirmwarePackage,
            FirmwareUpdateSpecificationByOffset[] updateSpecification,
            bool disableFirmwareCheck = false,
            IProgress<FirmwareUpdateProgress> progress = null)
            : this(packageIdProvider, zalleviaFirmwarePackage, disableFirmwareCheck, progress)
        {
            // These checks run after the chained constructor has already stored the stream, flag
            // and progress sink; throwing here simply abandons the instance.
            if (updateSpecification == null)
            {
                throw new ArgumentNullException(nameof(updateSpecification));
            }
            // An empty array is rejected because any non-null UpdateSpecification makes
            // UpdateFirmwareAsync build the trigger method with the specification instead of
            // without it.
            if (updateSpecification.Length == 0)
            {
                throw new ArgumentException("No devices to update specified");
            }
            // The property is typed as object. UpdateFirmwareAsync accepts only null or a
            // FirmwareUpdateSpecificationByOffset array and throws ArgumentException for anything
            // else.
            UpdateSpecification = updateSpecification;
        }

        /// <summary>
        /// Factory object for creating sub workflows.
        /// Inject a customized factory in order to create custom sub workflows.
        /// </summary>
        public virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; } = new ReadFileWorkflowFactory();

        /// <summary>
        /// Factory object for creating sub workflows.
        /// Inject a customized factory in order to create custom sub workflows.
        /// </summary>
        protected internal virtual GetApSystemStateWorkflowFactory GetApSystemStateWorkflowFactory { get; set; } =
            new GetApSystemStateWorkflowFactory();

        /// <summary>
        /// Factory object for creating sub workflows.
        /// Inject a customized factory in order to create custom sub workflows.
        /// </summary>
        protected internal virtual SetApSystemStateWorkflowFactory SetApSystemStateWorkflowFactory { get; set; } =
            new SetApSystemStateWorkflowFactory();

        /// <summary>
        /// Factory object for creating sub workflows.
        /// Inject a customized factory in order to create custom sub workflows.
        /// </summary>
        public virtual RestartSystemWorkflowFactory RestartSystemWorkflowFactory { get; set; } =
            new RestartSystemWorkflowFactory();

        /// <summary>
        /// Currently only for hmi
        /// </summary>
        public uint TimeoutMillis_FirmwareUpdateNoResponse { get; set; } = 5000;
        //Internal to prevent accidental modification by users
        internal uint GetFirmwareFileDataRequest_LoopDelay_Millis = 500; //0.5sec

        public Stream ZalleviaFirmwarePackage { get; }
        public bool DisableFirmwareCheck { get; }
        public object UpdateSpecification { get; }

        /// <inheritdoc />
        public override string Description => "Update Firmware";

        /// <summary>
        /// Every instance reports the same static list of four method descriptions.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Each step's method results are added to innerMethodResults before its success is
        /// checked, so failed sub-results are kept. A failing early step returns an unsuccessful
        /// result that carries that step's message and no Data. Only the trigger-failed, NoUpdate,
        /// UpdateFailed and restart-failure exits set Data.
        /// </summary>
        public override async Task<Result<UpdateFirmwareResult>> InnerRunAsync(
            IEngpDevice engpDevice,
            List<IEngpMethodResult> innerMethodResults,
            EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            //Result
            UpdateFirmwareResult resultData = new UpdateFirmwareResult();

            // The version and buffer size are read once and passed down. The buffer size caps each
            // written chunk through GetMaxRemainingSizeForVariableRequestPayload.
            var engpVersion = engpDevice.SupportedEngpVersion;
            var bufferSize = engpDevice.SupportedBufferSize;

            GetApSystemStateWorkflow getStateWf =
                GetApSystemStateWorkflowFactory.CreateGetApSystemStateWorkflow(PackageIdProvider);
            var getStateResult = await getStateWf.ExecuteAsync(engpDevice, target, ct);
            innerMethodResults.AddRange(getStateResult.InnerResults);
            // An unreadable system state stops the workflow before anything is sent to the
            // device's update methods.
            if (!getStateResult.Successful)
            {
                return new Result<UpdateFirmwareResult>
                {
                    Successful = false,
                    Message = getStateResult.Message, //pass errormessage
                };
            }

            // The set-state workflow runs only when the device is not already in FirmwareUpdate. A
            // device left in that state by an earlier run goes straight to the reset.
            if (getStateResult.Data != ApSystemState.FirmwareUpdate)
            {
                SetApSystemStateWorkflow setStateWf =
                    SetApSystemStateWorkflowFactory.CreateSetApSystemStateWorkflow(PackageIdProvider,
                        ApSystemState.FirmwareUpdate);
                var setStateFirmwareUpdateResult = await setStateWf.ExecuteAsync(engpDevice, target, ct);
                innerMethodResults.AddRange(setStateFirmwareUpdateResult.InnerResults);
                if (!setStateFirmwareUpdateResult.Successful)
                {
                    return new Result<UpdateFirmwareResult>
                    {
                        Successful = false,
                        Message = setStateFirmwareUpdateResult.Message, //pass errormessage
                    };
                }
            }

            // 1. Reset FWU-State
            IEngpMethodResult<ushort> resetFwuStateResult = await ResetFirmwareUpdateStateAsync(
                    engpDevice.SupportedMethods,
                    engpVersion, engpDevice.ComChannel,
                    target, ct);
            // The reset result is recorded even on failure, so the last failed inner result can
            // later be picked up as the workflow error.
            innerMethodResults.Add(resetFwuStateResult);
            if (!resetFwuStateResult.Successful)
            {
                return new Result<UpdateFirmwareResult>
                {
                    Successful = false,
                    Message = resetFwuStateResult.Message, //pass errormessage
                };
            }

            // 2. Update Firmware
            IEngpMethodResult<_UpdateFirmwareResult> triggerUpdateFirmwareResult =
                await UpdateFirmwareAsync(
                    engpDevice.SupportedMethods,
                    engpVersion, engpDevice.ComChannel, DisableFirmwareCheck, UpdateSpecification,
                    target, ct);
            // The trigger result is recorded first; its Data is only filled when the method
            // succeeded, which is why Data is read only after this check.
            innerMethodResults.Add(triggerUpdateFirmwareResult);
            if (!triggerUpdateFirmwareResult.Successful)
            {
                return new Result<UpdateFirmwareResult>
                {
                    Successful = false,
                    Message = triggerUpdateFirmwareResult.Message, //pass errormessage
                };
            }

            //abort
            if (triggerUpdateFirmwareResult.Data.FirmwareUpdateState == FirmwareUpdateState.UpdateFailed)
            {
                // The device rejected the update at the trigger. No data is transferred and the
                // log is not read, but the failed state is returned in Data.
                resultData.FirmwareUpdateState = triggerUpdateFirmwareResult.Data.FirmwareUpdateState;
                return new Result<UpdateFirmwareResult>
                {
                    Successful = false,
                    Message = triggerUpdateFirmwareResult.Message, //pass errormessage
                    Data = resultData
                };
            }

            // The first progress report carries the trigger's state with zero progress and no
            // logic address, and is sent before the package is copied locally.
            _updateFirmwareProgress?.Report(new FirmwareUpdateProgress()
            {
                FirmwareUpdateState = triggerUpdateFirmwareResult.Data.FirmwareUpdateState,
                OverallProgress = 0,
                SubProgress = 0,
                LogicAddress = null
            });

            // The result is declared outside the using block so it stays available after the local
            // package copy has been disposed.
            EngpWorkflowResult<FirmwareUpdateState> executeFirmwareUpdateResult;
            // The package is copied into a local memory or temp-file stream, chosen by size, and
            // that copy is disposed once the transfer returns or throws. Any exception from the
            // transfer, including cancellation or the no-response timeout path, leaves
            // InnerRunAsync after this disposal.
            using (Stream localZalleviaFirmwarePackageStream = await CreateLocalFfwpStreamAsync(ZalleviaFirmwarePackage, CreateLocalMemoryStreamAsync, CreateLocalFileStreamAsync))
            {
                // 3. start data transfer
                executeFirmwareUpdateResult = await
                    TransferFirmwareAsync(engpDevice.SupportedMethods, localZalleviaFirmwarePackageStream, engpVersion, bufferSize,
                        engpDevice.ComChannel, updateProgress => _updateFirmwareProgress?.Report(updateProgress), target, ct);
            }



            innerMethodResults.AddRange(executeFirmwareUpdateResult.InnerResults);
            // This is the last state the device reported during the transfer, or NoUpdate if no
            // data request ever succeeded.
            resultData.FirmwareUpdateState = executeFirmwareUpdateResult.Data;
            //abort
            if (resultData.FirmwareUpdateState == FirmwareUpdateState.NoUpdate)
            {
                // NoUpdate after the transfer ends the workflow as failed, skipping both the log
                // read and the restart.
                return new Result<UpdateFirmwareResult>
                {
                    Successful = false,
                    Message = executeFirmwareUpdateResult.Message, //pass errormessage
                    Data = resultData
                };
            }
            // Keep going and read the log file if firmware update was successful or unfinished (probably version difference)

            // 4. read firmware update log
            var readFirmwareUpdateLogWf =
                ReadFileWorkflowFactory.CreateReadFileWorkflow(PackageIdProvider, FirmwareUpdateLogName);
            // The log is read for every state other than NoUpdate, including UpdateFailed, so the
            // device's log is captured even when the update did not finish.
            var readFirmwareUpdateLogResult = await readFirmwareUpdateLogWf.ExecuteAsync(engpDevice, target, ct);
            innerMethodResults.AddRange(readFirmwareUpdateLogResult.InnerResults);
            //assure the file read operation was successful
            if (readFirmwareUpdateLogResult.Successful)
            {
                // Decoding errors are only logged. FirmwareUpdateLog stays unset and the workflow
                // continues to the state checks.
                try
                {
                    resultData.FirmwareUpdateLog =
                        Encoding.ASCII.GetString(readFirmwareUpdateLogResult.Data);
                }
                //not a crucial step, therefore just catch the exceptions
                catch (Exception e)
                {
                    _logger.Error(() => $"Failed to get firmware update log. {e}");
                }
            }

            //abort
            if (resultData.FirmwareUpdateState == FirmwareUpdateState.UpdateFailed)
            {
                // UpdateFailed is returned only after the log has been read. The result carries no
                // message, only the state and log in Data.
                return new Result<UpdateFirmwareResult> {Successful = false, Data = resultData};
            }

            //5. reboot
            if (resultData.FirmwareUpdateState == FirmwareUpdateState.UpdateFinished)
            {
                // Only UpdateFinished triggers the restart. Any other state reaching this point
                // skips the restart and falls through to the successful return.
                RestartSystemWorkflow restartSystemWf =
                    RestartSystemWorkflowFactory.CreateRestartSystemWorkflow(PackageIdProvider);
                var restartSystemResult = await restartSystemWf.ExecuteAsync(engpDevice, target, ct);
                innerMethodResults.AddRange(restartSystemResult.InnerResults);
                if (!restartSystemResult.Successful)
                {
                    // A failed restart still returns Data, so callers see UpdateFinished together
                    // with Successful false and the restart's message.
                    return new Result<UpdateFirmwareResult>
                    {
                        Successful = false,
                        Data = resultData,
                        Message = restartSystemResult.Message
                    };
                }
            }

            return new Result<UpdateFirmwareResult>
            {
                Successful = true,
                Data = resultData,
            };
        }

        /// <inheritdoc />
        protected override IEngpWorkflowResult<UpdateFirmwareResult> OnFinishWorkflow(
            Result<UpdateFirmwareResult> innerWorkflowResult, IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            // Inner results are copied to an array and Data is passed through unchanged. Success
            // is then decided by the update state rather than by the inner results. For example,
            // UpdateFinished followed by a failed restart still yields Successful true here.
            var result = new EngpWorkflowResult<UpdateFirmwareResult>
            {
                InnerResults = innerMethodResults.ToArray()
            };

            var data = innerWorkflowResult.Data;
            result.Data = data;

            if (data.FirmwareUpdateState == FirmwareUpdateState.UpdateFinished)
            {
                result.Successful = true; // ignore other, maybe unsuccessful, inner results
            }
            else
            {
                // UpdateFailed is not logged at info level; any other non-finished state is.
                if (data.FirmwareUpdateState != FirmwareUpdateState.UpdateFailed)
                {
                    _logger.Info(() =>
                        $"Firmware update ended with state: {data.FirmwareUpdateState}"); //no warning - currently nothing one can do about this either way
                }

                // Only the most recent failed inner result is reported as Error. If no inner
                // result failed, Error stays unset and the else branch leaves Successful
                // untouched.
                var lastError = result.InnerResults.LastOrDefault(x => !x.Successful);
                if (lastError != null)
                {
                    //for now just one
                    result.Error = lastError;
                }
            }

            return result;
        }

        /// <summary>
        /// This and the next three helpers share one pattern: run the method only if the device
        /// lists its ID, copy the common fields with InitFrom, and count the call as successful
        /// only if the method reported success and the token was not cancelled. If the ID is
        /// unsupported, they return a result that only carries a message.
        /// </summary>
        private async Task<IEngpMethodResult<ushort>> ResetFirmwareUpdateStateAsync(
            uint[] deviceSupportedMethods,
            EngpVersion engpVersion, IComChannel engpEndpoint,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(ResetFirmwareUpdateStateMethod20045.MethodDescription.MethodId))
            {
                var method =
                    new ResetFirmwareUpdateStateMethod20045(PackageIdProvider, engpVersion);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<ushort>();
                result.InitFrom(methodResult);
                // Unlike the other helpers, Data is copied whether or not the call succeeded.
                result.Data = methodResult.Data;
                // A cancellation requested while the call was running turns an otherwise
                // successful reply into a failure.
                result.Successful = result.IsMethodSuccessful() &&
                                    !ct.IsCancellationRequested;
                return result;
            }

            return new EngpMethodResult<ushort>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Builds the update trigger method with or without the per-offset specification, runs it,
        /// and maps the reply into the internal _UpdateFirmwareResult.
        /// </summary>
        private async Task<IEngpMethodResult<_UpdateFirmwareResult>> UpdateFirmwareAsync(
            uint[] deviceSupportedMethods,
            EngpVersion engpVersion, IComChannel engpEndpoint, bool disableFirmwareCheck, object updateSpecification,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(UpdateFirmwareMethod20044.MethodDescription.MethodId))
            {
                UpdateFirmwareMethod20044 method;
                // A null specification selects the constructor that takes only the version and the
                // check flag.
                if (updateSpecification == null)
                {
                    method = new UpdateFirmwareMethod20044(PackageIdProvider, engpVersion, disableFirmwareCheck);
                }
                else if (updateSpecification is FirmwareUpdateSpecificationByOffset[] updateSpec)
                {
                    method = new UpdateFirmwareMethod20044(PackageIdProvider, engpVersion, updateSpec, disableFirmwareCheck);
                }
                else
                {
                    // This is thrown inside the supported branch, so an unexpected specification
                    // type surfaces as an exception from InnerRunAsync rather than as a failed
                    // result. The message is just the parameter name.
                    throw new ArgumentException(nameof(updateSpecification));
                }

                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<_UpdateFirmwareResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful() &&
                                    !ct.IsCancellationRequested;
                // Data is set only on success; on failure it stays at its default, which is why
                // callers test Successful before reading Data.
                if (result.Successful)
                {
                    result.Data = new _UpdateFirmwareResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        FirmwareUpdateState = methodResult.Data.FirmwareUpdateState
                    };
                }

                return result;
            }

            return new EngpMethodResult<_UpdateFirmwareResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Asks the device which part of the package it wants next. The reply's length and offset
        /// start the inner write loop, and its progress fields are passed on to the progress
        /// callback.
        /// </summary>
        private async Task<IEngpMethodResult<GetFirmwareFileDataRequestResult>> GetFirmwareFileDataRequestAsync(
            uint[] deviceSupportedMethods,
            EngpVersion engpVersion, IComChannel engpEndpoint,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(GetFirmwareFileDataRequestMethod20042.MethodDescription.MethodId))
            {
                var method =
                    new GetFirmwareFileDataRequestMethod20042(PackageIdProvider, engpVersion);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<GetFirmwareFileDataRequestResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful() &&
                                    !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    // A length of zero means the device wants no more data. The offset is then not
                    // validated: for example, length 0 with offset 2^40 yields offset 0 instead of
                    // an exception.
                    uint requestedFileDataLength = methodResult.Data.FileDataLength;
                    int ffwpOffset = 0; //set to zero so no GetCurrentlySupportedFfwpOffset check gets executed later on if requestedFileDataLength is 0
                    if (requestedFileDataLength > 0)
                        ffwpOffset = GetCurrentlySupportedFfwpOffset(methodResult.Data.FFWPOffset);

                    // Length and offset go into separate fields, while state, overall progress,
                    // sub progress and logic address are bundled into one FirmwareUpdateProgress
                    // that the transfer loop reports as is.
                    result.Data = new GetFirmwareFileDataRequestResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        //big endian conversions done by method parser
                        RequestedFileDataLength = requestedFileDataLength,
                        RequestedFFWPOffset = ffwpOffset,
                        Progress = new FirmwareUpdateProgress
                        {
                            FirmwareUpdateState = methodResult.Data.FirmwareUpdateState,
                            OverallProgress = methodResult.Data.OverallProgress,
                            SubProgress = methodResult.Data.SubProgress,
                            LogicAddress = methodResult.Data.LogicAddress
                        }
                    };
                }

                return result;
            }

            return new EngpMethodResult<GetFirmwareFileDataRequestResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Clamps the requested length twice, first to what fits in one request frame and then to
        /// what remains in the package, reads that slice and sends it with the write method. For
        /// example, with a 4096-byte buffer and an assumed minimum frame of 40 bytes, a request for
        /// 100000 bytes becomes 4056; at offset 10000 of a 12000-byte package, it then drops to
        /// 2000.
        /// </summary>
        private async Task<IEngpMethodResult<WriteFirmwareFileDataResult>> WriteFirmwareFileDataAsync(
            uint writeFirmwareFileDataMethodId,
            EngpVersion engpVersion, IComChannel engpEndpoint,
            uint requestedFileDataLength, int requestedFfwpOffset,
            Stream zalleviaFirmwarePackage, uint bufferSize,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            // The frame limit is recomputed on every write from the method's minimum request frame
            // length and the device's buffer size.
            uint calculatedMaxFileDataSize =
                GetMaxRemainingSizeForVariableRequestPayload(writeFirmwareFileDataMethodId, engpVersion, bufferSize);
            _logger.Info(() => $"Requested firmware file data length: {requestedFileDataLength} byte");
            //limit to what fits into a single request
            if (requestedFileDataLength > calculatedMaxFileDataSize)
            {
                _logger.Info(() =>
                    $"Requested firmware file data exceeds limits. Transferring calculated maximum of {calculatedMaxFileDataSize} byte");
                requestedFileDataLength = calculatedMaxFileDataSize;
            }

            //limit to what is left in the package
            if (requestedFfwpOffset + (long)requestedFileDataLength > zalleviaFirmwarePackage.Length)
            {
                // The check above widens to long so that offset plus length cannot overflow int.
                // When it triggers, the length becomes exactly the bytes left after the offset.
                uint remainingBytes = (uint)(zalleviaFirmwarePackage.Length - requestedFfwpOffset);
                _logger.Info(() =>
                    $"Requested firmware file data exceeds maximum data available. Transferring maximum of {remainingBytes} byte");
                requestedFileDataLength = remainingBytes;
            }

            // A zero length still leads to a write with an empty payload. The device's reply to
            // that write decides whether the loop continues.
            if (requestedFileDataLength == 0)
            {
                _logger.Info("0 byte remaining for transfer. Writing nonetheless (by convention) until no data requested anymore.");
            }

            byte[] firmwareImageBytes = new byte[requestedFileDataLength];
            // The seek is absolute on every call, so the position left by the copy into the local
            // stream, or by a previous read, does not matter.
            zalleviaFirmwarePackage.Seek(requestedFfwpOffset, SeekOrigin.Begin);
            await zalleviaFirmwarePackage.ReadAsync(firmwareImageBytes, 0, (int)requestedFileDataLength, ct);

            // Only the 20043 write method is handled. Any other ID skips the send and returns the
            // message-only result, although the slice has already been read.
            if (writeFirmwareFileDataMethodId == WriteFirmwareFileDataMethod20043.MethodDescription.MethodId)
            {
                var method =
                    new WriteFirmwareFileDataMethod20043(PackageIdProvider, engpVersion, (ulong)requestedFfwpOffset, firmwareImageBytes);
                var methodResult = await method.ExecuteAsync(engpEndpoint, target, ct);
                var result = new EngpMethodResult<WriteFirmwareFileDataResult>();
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful() &&
                                    !ct.IsCancellationRequested;
                if (result.Successful)
                {
                    // The device's reply supplies the next offset, length and state, which drive
                    // the caller's write loop; nothing about the next chunk is computed locally.
                    result.Data = new WriteFirmwareFileDataResult
                    {
                        ReturnCode = methodResult.Data.ReturnCode,
                        FFWPOffset = methodResult.Data.FFWPOffset,
                        FileDataLength = methodResult.Data.FileDataLength,
                        Progress = new FirmwareUpdateProgress
                        {
                            FirmwareUpdateState = methodResult.Data.FirmwareUpdateState,
                            LogicAddress = methodResult.Data.LogicAddress,
                            OverallProgress = methodResult.Data.OverallProgress,
                            SubProgress = methodResult.Data.SubProgress
                        }
                    };
                }

                return result;
            }

            return new EngpMethodResult<WriteFirmwareFileDataResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// The method GetMaxRemainingSizeForVariableRequestPayload(uint methodId) calculates the maximum data size for variable sized method data when using a method with variable payload length 
        /// </summary>
        /// <param name="methodId"></param>
        /// <param name="engpVersion"></param>
        /// <param name="bufferSize"></param>
        /// <returns>Maximum data size that can be used for the variable data payload</returns>
        private uint GetMaxRemainingSizeForVariableRequestPayload(uint methodId, EngpVersion engpVersion, uint bufferSize)
        {
            // A zero buffer size is only warned about; the calculation still runs.
            if (bufferSize == 0)
            {
                _logger.Warn(() =>
                    $"Passed bufferSize: {bufferSize}, resulting in wrong calculation of remaining maximum variable method data size");
            }

            uint usedBytes = 0;

            if (methodId == WriteFirmwareFileDataMethod20043.MethodDescription.MethodId)
            {
                //We construct a temporary method in order to calculate the remaining size for variable payload
                var tempMethodRequest =
                    new WriteFirmwareFileDataMethod20043(PackageIdProvider, engpVersion, 0, Array.Empty<byte>());
                // The overhead is measured on an instance with an empty payload, so the limit
                // follows the method's framing for the given version. The result is bufferSize
                // minus that length, for example 4096 − 40 = 4056.
                usedBytes = tempMethodRequest.MinimumRequestFrameLength;
            }
            else
            {
                // Every other method ID throws; only the 20043 write method is supported here.
                throw new Exception($"Calculation of available size for variable payload size not implemented for method: {methodId}");
            }

            return bufferSize - usedBytes;
        }


        /// <summary>
        /// Returns the 20043 ID if the device lists it and otherwise throws NotSupportedException.
        /// Inside the transfer loop, that exception is caught and logged by the write loop's catch
        /// block.
        /// </summary>
        private uint GetWriteFirmwareFileDataMethodToUse(uint[] deviceSupportedMethods)
        {
            if (deviceSupportedMethods.Contains(WriteFirmwareFileDataMethod20043.MethodDescription.MethodId))
            {
                return WriteFirmwareFileDataMethod20043.MethodDescription.MethodId;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Keeps offsets within int range so they can be used for Seek and the int-based paths. For
        /// example, 2147483647 passes, and 2147483648 throws ArgumentOutOfRangeException.
        /// </summary>
        private static int GetCurrentlySupportedFfwpOffset(ulong ffwpOffset)
        {
            //we must limit ffwpOffset to Int32, otherwise no byte[] can be constructed.
            if (ffwpOffset > int.MaxValue)
            {
                throw new ArgumentOutOfRangeException(
                    $"FFWP offset is out of range. Currently supported maximum FFWP offset is: {int.MaxValue}");
            }

            return Convert.ToInt32(ffwpOffset);
        }

        /// <summary>
        /// An outer loop polls the device for a data request, waiting between polls. Each
        /// successful request starts an inner loop in which every write reply names the next chunk,
        /// until the length is zero or a terminal state appears. UpdateFinished, UpdateFailed or
        /// NoUpdate end the method. Five consecutive failed requests lead to the timeout helper
        /// call, and exceptions are logged and rethrown.
        /// </summary>
        private async Task<EngpWorkflowResult<FirmwareUpdateState>> TransferFirmwareAsync(
            uint[] deviceSupportedMethods,
            Stream zalleviaFirmwarePackage, EngpVersion engpVersion, uint bufferSize, IComChannel engpEndpoint,
            Action<FirmwareUpdateProgress> progressUpdate,
            EngpMethodTarget target,
            CancellationToken ct = default)
        {
            EngpWorkflowResult<FirmwareUpdateState> result = new EngpWorkflowResult<FirmwareUpdateState>();
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();
            var fails = 0;
            //default assign NoUpdate
            FirmwareUpdateState currentFirmwareUpdateState = FirmwareUpdateState.NoUpdate;
            try
            {
                // fails counts consecutive unsuccessful data requests only; any successful request
                // resets it, and failed writes never increase it.
                while (fails < 5)
                {
                    // The cancellation checks throw before a cancelled call could be counted as a
                    // failed request; the exception goes through the catch block below and is
                    // rethrown.
                    ct.ThrowIfCancellationRequested();

                    // 1. request data
                    var getFirmwareFileDataRequestResult =
                        await GetFirmwareFileDataRequestAsync(deviceSupportedMethods, engpVersion, engpEndpoint, target,
                            ct);
                    innerMethodResults.Add(getFirmwareFileDataRequestResult);

                    ct.ThrowIfCancellationRequested();
                    if (getFirmwareFileDataRequestResult.Successful)
                    {
                        //reset fails
                        fails = 0;

                        //report progress
                        currentFirmwareUpdateState =
                            getFirmwareFileDataRequestResult.Data.Progress.FirmwareUpdateState;
                        // The callback is invoked without a null check; InnerRunAsync always
                        // passes a lambda that handles the optional sink itself.
                        progressUpdate.Invoke(getFirmwareFileDataRequestResult.Data.Progress);

                        uint requestedFileDataLength = getFirmwareFileDataRequestResult.Data.RequestedFileDataLength;
                        int requestedFfwpOffset = getFirmwareFileDataRequestResult.Data.RequestedFFWPOffset;
                        _logger.Info(() =>
                            $"Requested data length: {getFirmwareFileDataRequestResult.Data.RequestedFileDataLength} at offset: {requestedFfwpOffset}");

                        // The requested length starts at the value from the data request and is
                        // then replaced by each write reply; the device signals the end of a chunk
                        // sequence with zero.
                        while (requestedFileDataLength != 0) //0 signals END
                        {
                            // The message is built before the write so that it records the length
                            // and offset as requested, not as the device returns them.
                            string errMsg =
                                $"Failed to write firmware file data (length: {requestedFileDataLength}, offset: {requestedFfwpOffset})";
                            try
                            {
                                uint writeFirmwareFileDataMethodId = GetWriteFirmwareFileDataMethodToUse(deviceSupportedMethods);
                                // 2. write data
                                var writeFirmwareFileDataResult =
                                    await WriteFirmwareFileDataAsync(writeFirmwareFileDataMethodId, engpVersion, engpEndpoint, requestedFileDataLength,
                                        requestedFfwpOffset, zalleviaFirmwarePackage,
                                        bufferSize, target, ct);
                                innerMethodResults.Add(writeFirmwareFileDataResult);

                                ct.ThrowIfCancellationRequested();
                                if (writeFirmwareFileDataResult.Successful)
                                {
                                    // 3. update progress
                                    progressUpdate.Invoke(writeFirmwareFileDataResult.Data.Progress);
                                    // The next offset goes through the int range check, so an
                                    // oversized offset in a reply throws into the catch block
                                    // below.
                                    requestedFfwpOffset =
                                        GetCurrentlySupportedFfwpOffset(writeFirmwareFileDataResult.Data.FFWPOffset);
                                    requestedFileDataLength = writeFirmwareFileDataResult.Data.FileDataLength;
                                    currentFirmwareUpdateState = writeFirmwareFileDataResult.Data.Progress.FirmwareUpdateState;
                                    _logger.Info(() =>
                                        $"Requested data length: {requestedFileDataLength} at offset: {requestedFfwpOffset}");
                                }
                                else
                                {
                                    _logger.Error(errMsg);
                                    // A failed write leaves only the inner loop. The
                                    // terminal-state check after it either returns, or the outer
                                    // loop waits and asks the device for data again.
                                    break;
                                }
                            }
                            catch (Exception e)
                            {
                                // The exception is logged and swallowed. Length and offset stay
                                // unchanged, and the state check below decides whether the loop
                                // ends.
                                _logger.Error(createMessage: () => e.Message, exception: e);
                            }

                            // UpdateFinished, UpdateFailed and NoUpdate all end the transfer here.
                            // Only other states keep the write loop running; NoUpdate after a
                            // write means the device left the update.
                            if (currentFirmwareUpdateState is FirmwareUpdateState.UpdateFinished or FirmwareUpdateState.NoUpdate or FirmwareUpdateState.UpdateFailed)
                            {
                                //we escape yet another while so this method returns correctly (this makes only sure the outer while is also terminated)
                                return result;
                            }
                        }

                        // This runs after the inner loop has ended because the length was zero or
                        // a write failed. A non-terminal state leads to another data request after
                        // the delay.
                        if (currentFirmwareUpdateState is FirmwareUpdateState.UpdateFinished or FirmwareUpdateState.NoUpdate or FirmwareUpdateState.UpdateFailed)
                        {
                            //we escape yet another while so this method returns correctly
                            return result;
                        }
                    }
                    else
                    {
                        fails++;
                    }

                    // After the fifth failure there is no delay, so the loop exits at once and
                    // reaches the timeout call. Task.Delay also observes the token, so
                    // cancellation can end a wait early.
                    if (fails < 5)
                    {
                        await Task.Delay((int) GetFirmwareFileDataRequest_LoopDelay_Millis, ct);
                    }
                }

                // This is reached only after five failed requests in a row; the configured
                // no-response timeout is handed to TimeoutHelper.ThrowTimeoutException.
                TimeoutHelper.ThrowTimeoutException(TimeoutMillis_FirmwareUpdateNoResponse);
            }
            catch (Exception e)
            {
                // Exceptions, including cancellations, are logged only at debug level and rethrown
                // unchanged.
                _logger.Debug(() => $"Failure during firmware update transmission: {e}");
                throw;
            }
            finally
            {
                // The finally block runs on every exit, including the early returns inside the
                // loops. Because result is a reference, the object already being returned still
                // receives the inner results, success flag and last state.
                result.InnerResults = innerMethodResults.ToArray();
                result.UpdateEngpWorkflowResultSuccessfulFlag();
                // This is the last state reported by either a data request or a write reply; if no
                // request ever succeeded, it stays NoUpdate.
                result.Data = currentFirmwareUpdateState;
            }
            return result; //satisfy compiler check
        }

        /// <summary>
        /// The choice of copy is kept apart from the copying by passing both factories as
        /// delegates. The method is not async, so the argument checks throw as soon as it is
        /// called. For example, a 150 MB package is copied into memory, and a 250 MB package into a
        /// temp file.
        /// </summary>
        private static Task<Stream> CreateLocalFfwpStreamAsync(Stream originalFfwpStream, Func<Stream, Task<Stream>> createLocalMemoryStream, Func<Stream, Task<Stream>> createLocalFileStream)
        {
            if (originalFfwpStream == null)
            {
                throw new ArgumentNullException(nameof(originalFfwpStream));
            }

            // An empty package is rejected before any copy is made, so the transfer always works
            // on at least one byte.
            if (originalFfwpStream.Length <= 0)
            {
                throw new ArgumentException("originalFfwpStream contains no data");
            }

            if (originalFfwpStream.Length > MemoryVsFileStreamByteSizeLimit)
                return createLocalFileStream(originalFfwpStream);

            return createLocalMemoryStream(originalFfwpStream); 
        }

        /// <summary>
        /// The copy starts at the source's beginning whatever its current position. The returned
        /// stream's position is at its end, which is fine because WriteFirmwareFileDataAsync seeks
        /// before every read.
        /// </summary>
        private static async Task<Stream> CreateLocalMemoryStreamAsync(Stream originalFfwpStream)
        {
            MemoryStream memStream = new MemoryStream();
            originalFfwpStream.Seek(0, SeekOrigin.Begin);
            await originalFfwpStream.CopyToAsync(memStream);
            return memStream;
        }

        private static async Task<Stream> CreateLocalFileStreamAsync(Stream originalFfwpStream)
        {
            // GetTempFileName creates an empty file, which is why opening it with FileMode.Open
            // succeeds.
            string tmpFileName = Path.GetTempFileName();
            FileStream fs = new FileStream(tmpFileName, FileMode.Open);
            try
            {
                originalFfwpStream.Seek(0, SeekOrigin.Begin);
                await originalFfwpStream.CopyToAsync(fs);
                await fs.FlushAsync();
            }
            catch
            {
                // On a copy or flush failure, the stream is closed before the file is deleted,
                // because the open handle would otherwise block the delete; the original exception
                // is then rethrown.
                fs.Dispose();
                File.Delete(tmpFileName);
                throw;
            }

            // The open FileStream becomes the caller's to dispose, which the using block in
            // InnerRunAsync does.
            return fs;
        }
    }
}
