/*
 * Drives a complete firmware update on a device and reports the outcome as an
 * UpdateFirmwareResult. RunAsync runs a fixed sequence of steps. It switches the AP system state
 * to FWU, resets the device's firmware update state and starts the update. It then copies the
 * package into a local seekable stream and hands it to TransferFirmware. TransferFirmware polls
 * the device for data requests and writes the requested chunks until the device reports a terminal
 * state or stops answering. After the transfer, RunAsync reads the device's update log and
 * restarts the system when the final state is Ready. Every method result produced along the way is
 * collected into InnerResults. Success is set only when the final state is Ready.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.FirmwareUpdate;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.FirmwareUpdate;
using Zallevia.Engp.Services.Workflows.AP;
using Zallevia.Engp.Services.Workflows.FileOperations;
using Zallevia.Engp.Services.Workflows.Sys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Services.Workflows.FirmwareUpdate
{
    /// <summary>
    /// Workflow whose typed result carries the final FirmwareUpdateState, the device return code
    /// and, when it could be read, the firmware update log text.
    /// </summary>
    public class UpdateFirmwareWorkflow : EngpWorkflowBase<UpdateFirmwareResult>
    {
        /// <summary>
        /// Creates a workflow without an update specification, so UpdateSpecification stays null
        /// and the plain UpdateFirmwareMethod20044 constructor is used. The package stream is only
        /// stored here. Null or empty packages are rejected later by CreateLocalFfwpStreamAsync,
        /// when RunAsync runs.
        /// </summary>
        public UpdateFirmwareWorkflow( IEngpPackageIdProvider packageIdProvider,
                                            Stream zalleviaFirmwarePackage,
                                            bool disableFirmwareCheck = false,
                                            IProgress<FirmwareUpdateProgress> progress = null )
                                            : base( packageIdProvider )
        {
            ZalleviaFirmwarePackage = zalleviaFirmwarePackage;
            DisableFirmwareCheck = disableFirmwareCheck;
            _updateFirmwareProgress = progress;

            // The three factories are created here and can be reassigned through their setters
            // before RunAsync is called. RunAsync reads them only at the moment it needs each
            // sub-workflow.
            ReadFileWorkflowFactory = new ReadFileWorkflowFactory();
            SetApSystemStateWorkflowFactory = new SetApSystemStateWorkflowFactory();
            RestartSystemWorkflowFactory = new RestartSystemWorkflowFactory();
        }

        /// <summary>
        /// Creates a workflow that updates only the devices described by offset-based
        /// specifications. A null array or an empty array is rejected here, so a stored
        /// specification always has at least one entry.
        /// </summary>
        public UpdateFirmwareWorkflow( IEngpPackageIdProvider packageIdProvider,
                                            Stream zalleviaFirmwarePackage,
                                            FirmwareUpdateSpecificationByOffset[] updateSpecification,
                                            bool disableFirmwareCheck = false,
                                            IProgress<FirmwareUpdateProgress> progress = null )
                                            : this( packageIdProvider, zalleviaFirmwarePackage, disableFirmwareCheck, progress )
        {
            // The chained constructor has already run at this point, so a rejected specification
            // throws after the package, flag and factories were assigned.
            if( updateSpecification == null )
            {
                throw new ArgumentNullException( nameof( updateSpecification ) );
            }

            if( updateSpecification.Length == 0 )
            {
                throw new ArgumentException( "No devices to update specified" );
            }

            // Stored as object; UpdateFirmwareAsync recognises only null or a
            // FirmwareUpdateSpecificationByOffset array and throws ArgumentException for anything
            // else.
            UpdateSpecification = updateSpecification;
        }

        /// <summary>
        /// Produces the workflow that reads FirmwareUpdateLogName from the device after the
        /// transfer.
        /// </summary>
        public virtual ReadFileWorkflowFactory ReadFileWorkflowFactory { get; set; }

        /// <summary>
        /// Produces the workflow that puts the AP into the FWU system state before any firmware
        /// method is sent.
        /// </summary>
        public SetApSystemStateWorkflowFactory SetApSystemStateWorkflowFactory { get; set; }

        /// <summary>
        /// Produces the workflow that restarts the system once the device reports Ready.
        /// </summary>
        public virtual RestartSystemWorkflowFactory RestartSystemWorkflowFactory { get; set; }

        public Stream ZalleviaFirmwarePackage { get; }
        public bool DisableFirmwareCheck { get; }
        /// <summary>
        /// Either null or a non-empty FirmwareUpdateSpecificationByOffset array, depending on which
        /// constructor was used.
        /// </summary>
        public object UpdateSpecification { get; }

        /// <summary>
        /// The timeout for no response after a firmware update request message. 
        /// This is an open connection phase, so we cannot receive timeout information from the DUT.
        /// </summary>
        public uint TimeoutMillis_FirmwareUpdateNoResponse { get; set; } = 15000;

        /// <summary>
        /// Pause in milliseconds between polls and between retries of a failed write. With the
        /// default 1000 and the default 15000 ms no-response timeout, about fifteen failed attempts
        /// fit before the transfer is declared timed out, plus the time each call itself takes.
        /// </summary>
        internal uint GetFirmwareFileDataRequest_LoopDelay_Millis = 1000;

        public override string Description => "Update Firmware";

        #region EngpWorkflowBase Methods

        /// <summary>
        /// Lists the four firmware methods this workflow calls, each in its own single-entry group:
        /// data request, data write, state reset and update start.
        /// </summary>
        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods =>
            new List<List<EngpMethodDescription>>()
            {
                new List<EngpMethodDescription>() { GetFirmwareFileDataRequestMethod20042.MethodDescription },
                new List<EngpMethodDescription>() { WriteFirmwareFileDataMethod20043.MethodDescription },
                new List<EngpMethodDescription>() { ResetFirmwareUpdateStateMethod20045.MethodDescription },
                new List<EngpMethodDescription>() { UpdateFirmwareMethod20044.MethodDescription }
            };

        /// <summary>
        /// Runs the full update against one device. Each step adds its inner results to a shared
        /// list, and the step returns early when the token is cancelled or the step fails. The
        /// finally block builds the returned result in all cases, including early returns and
        /// exceptions. finalFirmwareUpdateState only leaves Idle once the update method reports
        /// Erroneous or the transfer returns a state. So any failure before that point ends with
        /// state Idle and Successful left unset.
        /// </summary>
        internal override async Task<EngpWorkflowResult<UpdateFirmwareResult>>
            RunAsync(IEngpDevice engpDevice,
            EngpMethodTarget target = null,
            CancellationToken ct = default )
        {
            EngpWorkflowResult<UpdateFirmwareResult> workflowResult = new EngpWorkflowResult<UpdateFirmwareResult>();
            // Filled in gradually: the log text after the read-file step, and FirmwareUpdateState
            // in the finally block.
            UpdateFirmwareResult result = default( UpdateFirmwareResult );

            // Shared across every step so that the caller can inspect each individual method
            // exchange even when the workflow stops early.
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();

            // Idle doubles as "no usable outcome". It is the value reported when setup fails, is
            // cancelled or throws, and it is also what TransferFirmware returns after a timeout or
            // failed requests.
            FirmwareUpdateState finalFirmwareUpdateState = FirmwareUpdateState.Idle;

            try
            {
                // Version and buffer size are read once from the device and passed to every
                // method. The buffer size limits how many package bytes fit into one write
                // request.
                EngpVersion engpVersion = engpDevice.SupportedEngpVersion;
                uint bufferSize = engpDevice.SupportedBufferSize;
                //
                // Set Ap State to 4 = FWU
                //
                IEngpWorkflowResult<Contract.Services.Ap.ApSystemState> setApSystemStateResult =
                                await SetApSystemStateWorkflowFactory
                                .CreateSetApSystemStateWorkflow( PackageIdProvider,
                                                                     Contract.Services.Ap.ApSystemState.FWU )
                                .ExecuteAsync( engpDevice,
                                    target, ct );

                // The AP state sub-workflow's own inner results are merged in, so the final list
                // shows the state change as well as the firmware methods.
                innerMethodResults.AddRange( setApSystemStateResult.InnerResults );

                // Nothing further is sent if the AP could not enter FWU. The sub-workflow's
                // message is forwarded, and the finally block still assembles the result with
                // state Idle.
                if( ct.IsCancellationRequested ||
                    !setApSystemStateResult.Successful )
                {
                    workflowResult.Message = setApSystemStateResult.Message;
                    return workflowResult;
                }

                //
                // ResetFirmwareUpdateStateMethod
                //
                IEngpMethodResult<ushort> resetFirmwareUpdateStateMethodResult = await ResetFirmwareUpdateStateAsync( engpDevice.SupportedMethods,
                                                                                                                       engpVersion,
                                                                                                                       engpDevice.ComChannel,
                                                                                                                       target,
                                                                                                                       ct );

                // A device that does not support the reset method yields a result with only the
                // "not implemented" message. That result is not successful here, so the workflow
                // stops before starting the update.
                innerMethodResults.Add( resetFirmwareUpdateStateMethodResult );

                if( ct.IsCancellationRequested ||
                    !resetFirmwareUpdateStateMethodResult.Successful )
                {
                    workflowResult.Message = resetFirmwareUpdateStateMethodResult.Message;
                    return workflowResult;
                }

                //
                // UpdateFirmwareMethod
                // 
                IEngpMethodResult<UpdateFirmwareResult> updateFirmwareMethodResult = await UpdateFirmwareAsync( engpDevice.SupportedMethods,
                                                                                                                engpVersion,
                                                                                                                engpDevice.ComChannel,
                                                                                                                DisableFirmwareCheck,
                                                                                                                UpdateSpecification,
                                                                                                                target,
                                                                                                                ct );

                innerMethodResults.Add( updateFirmwareMethodResult );

                // A failed start leaves Data unset in the method result, which is why Data is only
                // read after this check.
                if( ct.IsCancellationRequested ||
                    !updateFirmwareMethodResult.Successful )
                {
                    workflowResult.Message = updateFirmwareMethodResult.Message;
                    return workflowResult;
                }

                // The device refused the update right at the start. The state is recorded as
                // Erroneous for the finally block, no package data is sent and no message is set.
                if( updateFirmwareMethodResult.Data.FirmwareUpdateState == FirmwareUpdateState.Erroneous )
                {
                    finalFirmwareUpdateState = updateFirmwareMethodResult.Data.FirmwareUpdateState;
                    return workflowResult;
                }

                // First progress report: the state from the start response with zero overall and
                // sub progress and no logic address, so listeners see the update begin before any
                // data request.
                _updateFirmwareProgress?.Report( new FirmwareUpdateProgress
                {
                    FirmwareUpdateState = updateFirmwareMethodResult.Data.FirmwareUpdateState,
                    OverallProgress = 0,
                    SubProgress = 0,
                    LogicAddress = null
                } );

                // Assigned inside the using block so it stays available after the local package
                // stream has been disposed.
                EngpWorkflowResult<FirmwareUpdateState> transferFirmwareResult = null;

                // The caller's stream is copied into a memory stream or, above
                // MemoryVsFileStreamByteSizeLimit, into a temporary file. The using disposes the
                // copy right after the transfer, which for the file variant also deletes the
                // temporary file. A null or empty package throws here and ends in the catch block.
                using( Stream localZalleviaFirmwarePackageStream = await CreateLocalFfwpStreamAsync( ZalleviaFirmwarePackage,
                                                                                                  CreateLocalMemoryStreamAsync,
                                                                                                  CreateLocalFileStreamAsync ) )
                {
                    // Progress from the device's request and write responses is forwarded to the
                    // caller's IProgress. The null-conditional means no reports are made when no
                    // progress sink was given.
                    transferFirmwareResult =
                        await TransferFirmware( engpDevice.SupportedMethods,
                            localZalleviaFirmwarePackageStream,
                            engpVersion,
                            bufferSize,
                            engpDevice.ComChannel,
                            updateProgress => _updateFirmwareProgress?.Report( updateProgress ),
                            target,
                            ct );
                }

                innerMethodResults.AddRange( transferFirmwareResult.InnerResults );

                // A cancelled transfer returns with finalFirmwareUpdateState still Idle, because
                // the transfer's state is not copied before this check.
                if( ct.IsCancellationRequested )
                {
                    return workflowResult;
                }

                // The state returned by TransferFirmware is the last one the device reported. It
                // stays Idle if no request or write ever succeeded.
                finalFirmwareUpdateState = transferFirmwareResult.Data;

                // Idle after the transfer means the device never got past waiting for data, or the
                // polling timed out. The transfer's message, such as the timeout exception text,
                // becomes the workflow message.
                if( finalFirmwareUpdateState == FirmwareUpdateState.Idle )
                {
                    // timeout or error on request data
                    workflowResult.Message = transferFirmwareResult.Message;
                    return workflowResult;
                }

                // The log is read before the Erroneous check below, so the device's log text is
                // also collected for a failed update. The two null arguments are passed to
                // CreateReadFileWorkflow as given.
                IEngpWorkflowResult<byte[]> readFileResult = await ReadFileWorkflowFactory.CreateReadFileWorkflow( PackageIdProvider,
                                                                                                                        FirmwareUpdateLogName,
                                                                                                                        null,
                                                                                                                        null )
                                                                                                                    .ExecuteAsync( engpDevice,
                                                                                                                                       target,
                                                                                                                                       ct );

                innerMethodResults.AddRange( readFileResult.InnerResults );

                // A failed log read does not change the outcome; FirmwareUpdateLog is simply left
                // unset.
                if( readFileResult.Successful )
                {
                    // The log bytes are decoded as ASCII, so any non-ASCII bytes become
                    // replacement characters.
                    result.FirmwareUpdateLog = Encoding.ASCII.GetString( readFileResult.Data );
                }

                // A failed update returns here without a restart. The finally block records
                // Erroneous, sets no success flag and logs nothing.
                if( finalFirmwareUpdateState == FirmwareUpdateState.Erroneous )
                {
                    return workflowResult;
                }

                //
                // When ready and reboot is needed => performSystemRestart
                //
                if( finalFirmwareUpdateState == FirmwareUpdateState.Ready )
                {
                    IEngpWorkflowResult<ushort> restartSystemResult = await RestartSystemWorkflowFactory
                                                                            .CreateRestartSystemWorkflow( PackageIdProvider )
                                                                            .ExecuteAsync( engpDevice,
                                                                                                target,
                                                                                                ct );

                    innerMethodResults.AddRange( restartSystemResult.InnerResults );

                    // A failed or cancelled restart returns here. The finally block still decides
                    // Successful from finalFirmwareUpdateState alone, and that is already Ready at
                    // this point.
                    if( ct.IsCancellationRequested ||
                        !restartSystemResult.Successful )
                    {
                        return workflowResult;
                    }
                }
            }
            catch( Exception e )
            {
                // The full exception text, including the stack trace, is kept as the message. The
                // state stays whatever was recorded before the throw.
                workflowResult.Message = e.ToString();
            }
            finally
            {
                // Runs for every exit path, so InnerResults, Data and the state in the typed
                // result are always populated.
                workflowResult.InnerResults = innerMethodResults.ToArray();
                result.FirmwareUpdateState = finalFirmwareUpdateState;
                workflowResult.Data = result;
                // Ready is the only state that marks the workflow successful. Erroneous ends
                // silently, and every other state, including Idle after a timeout, is written to
                // the info log.
                if( finalFirmwareUpdateState == FirmwareUpdateState.Ready )
                {
                    workflowResult.Successful = true;
                }
                else if( finalFirmwareUpdateState != FirmwareUpdateState.Erroneous )
                {
                    _logger?.Info( $"Firmware update ended with state: {finalFirmwareUpdateState}" );
                }
            }

            return workflowResult;
        }

        #endregion

        #region EngpWorkflowBase Helper Methods

        /// <summary>
        /// Sends the reset method only when the device lists its ID. The returned result copies the
        /// inner result through InitFrom and counts as successful only when the returned code
        /// passes IsMethodSuccessful and the token is not cancelled. An unsupported method yields a
        /// result whose only field set here is the "not implemented" message.
        /// </summary>
        private async Task<IEngpMethodResult<ushort>> ResetFirmwareUpdateStateAsync( uint[] deviceSupportedMethods,
                                                                                         EngpVersion engpVersion,
                                                                                         IComChannel engpEndpoint,
                                                                                         EngpMethodTarget target,
                                                                                         CancellationToken ct = default )
        {
            if( deviceSupportedMethods.Contains( ResetFirmwareUpdateStateMethod20045.MethodDescription.MethodId ) )
            {
                IEngpMethodResult<ushort> resetFirmwareUpdateStateMethodResult =
                    await new ResetFirmwareUpdateStateMethod20045( PackageIdProvider,
                                                                          engpVersion )
                    .ExecuteAsync( engpEndpoint,
                                        target,
                                        ct );

                EngpMethodResult<ushort> result = new EngpMethodResult<ushort>();
                result.InitFrom( resetFirmwareUpdateStateMethodResult );
                result.Data = resetFirmwareUpdateStateMethodResult.Data;
                result.Successful = result.IsMethodSuccessful( resetFirmwareUpdateStateMethodResult.Data ) && !ct.IsCancellationRequested;

                return result;
            }
            else
            {
                return new EngpMethodResult<ushort>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
                };
            }
        }

        /// <summary>
        /// Starts the update on the device. The update specification chooses which
        /// UpdateFirmwareMethod20044 constructor is used: null gives a general update, an offset
        /// specification array gives a targeted one, and any other type throws ArgumentException.
        /// Data is filled only on success, with the return code and the state the device reports
        /// for the started update.
        /// </summary>
        private async Task<IEngpMethodResult<UpdateFirmwareResult>>
            UpdateFirmwareAsync( uint[] deviceSupportedMethods,
                                    EngpVersion engpVersion,
                                    IComChannel engpEndpoint,
                                    bool disableFirmwareCheck,
                                    object updateSpecification,
                                    EngpMethodTarget target,
                                    CancellationToken ct = default )
        {
            if( deviceSupportedMethods.Contains( UpdateFirmwareMethod20044.MethodDescription.MethodId ) )
            {
                UpdateFirmwareMethod20044 updateFirmwareMethod = null;
                // Null is the value left by the constructor without a specification.
                if( updateSpecification == null )
                {
                    updateFirmwareMethod = new UpdateFirmwareMethod20044( PackageIdProvider,
                                                                            engpVersion,
                                                                            disableFirmwareCheck );
                }
                else if( updateSpecification is FirmwareUpdateSpecificationByOffset[] updateSpecificationByOffset )
                {
                    updateFirmwareMethod = new UpdateFirmwareMethod20044( PackageIdProvider,
                                                                            engpVersion,
                                                                            updateSpecificationByOffset,
                                                                            disableFirmwareCheck );
                }
                else
                {
                    throw new ArgumentException( nameof( updateSpecification ) );
                }

                IEngpMethodResult<UpdateFirmwareMethod20044Result> updateFirmwareMethodResult =
                    await updateFirmwareMethod
                                    .ExecuteAsync( engpEndpoint,
                                        target,
                                        ct );

                EngpMethodResult<UpdateFirmwareResult> result = new EngpMethodResult<UpdateFirmwareResult>();
                result.InitFrom( updateFirmwareMethodResult );
                // Cancellation after the exchange also marks the result unsuccessful, even when
                // the device returned a good code.
                result.Successful = result.IsMethodSuccessful( updateFirmwareMethodResult.Data.ReturnCode ) && !ct.IsCancellationRequested;

                if( result.Successful )
                {
                    result.Data = new UpdateFirmwareResult
                    {
                        ReturnCode = updateFirmwareMethodResult.Data.ReturnCode,
                        FirmwareUpdateState = updateFirmwareMethodResult.Data.FirmwareUpdateState
                    };
                }

                return result;
            }
            else
            {
                return new EngpMethodResult<UpdateFirmwareResult>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
                };
            }
        }

        /// <summary>
        /// Asks the device which part of the package it wants next. On success the result carries
        /// the requested length and offset together with a progress snapshot from the same
        /// response. A length of zero means nothing is wanted right now. In that case the offset is
        /// not converted and is reported as 0.
        /// </summary>
        private async Task<IEngpMethodResult<GetFirmwareFileDataRequestResult>> GetFirmwareFileDataRequestAsync( uint[] deviceSupportedMethods,
                                                                                                                     EngpVersion engpVersion,
                                                                                                                     IComChannel engpEndpoint,
                                                                                                                     EngpMethodTarget target,
                                                                                                                     CancellationToken ct = default )
        {
            if( deviceSupportedMethods.Contains( GetFirmwareFileDataRequestMethod20042.MethodDescription.MethodId ) )
            {
                IEngpMethodResult<GetFirmwareFileDataRequestMethod20042Result> getFirmwareFileDataRequestMethodResult =
                    await new GetFirmwareFileDataRequestMethod20042( PackageIdProvider,
                                                                            engpVersion )
                    .ExecuteAsync( engpEndpoint,
                                        target,
                                        ct );

                EngpMethodResult<GetFirmwareFileDataRequestResult> result = new EngpMethodResult<GetFirmwareFileDataRequestResult>();
                result.InitFrom( getFirmwareFileDataRequestMethodResult );
                result.Successful = result.IsMethodSuccessful( getFirmwareFileDataRequestMethodResult.Data.ReturnCode ) && !ct.IsCancellationRequested;

                if( result.Successful )
                {
                    uint requestedFileDataLength = getFirmwareFileDataRequestMethodResult.Data.FileDataLength;
                    int requestedFfwpOffset = 0;

                    // The offset is only range-checked when data is actually requested. For
                    // example, a response with length 0 and an offset above int.MaxValue does not
                    // throw.
                    if( requestedFileDataLength > 0 )
                    {
                        requestedFfwpOffset = GetCurrentlySupportedFfwpOffset( getFirmwareFileDataRequestMethodResult.Data.FFWPOffset );
                    }

                    result.Data = new GetFirmwareFileDataRequestResult
                    {
                        ReturnCode = getFirmwareFileDataRequestMethodResult.Data.ReturnCode,
                        RequestedFileDataLength = requestedFileDataLength,
                        RequestedFFWPOffset = requestedFfwpOffset,
                        Progress = new FirmwareUpdateProgress
                        {
                            FirmwareUpdateState = getFirmwareFileDataRequestMethodResult.Data.FirmwareUpdateState,
                            OverallProgress = getFirmwareFileDataRequestMethodResult.Data.OverallProgress,
                            SubProgress = getFirmwareFileDataRequestMethodResult.Data.SubProgress,
                            LogicAddress = getFirmwareFileDataRequestMethodResult.Data.LogicAddress
                        }
                    };

                }

                return result;
            }
            else
            {
                return new EngpMethodResult<GetFirmwareFileDataRequestResult>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
                };
            }
        }

        /// <summary>
        /// Sends one chunk of the local package to the device and returns the device's answer,
        /// which holds the next offset and length it wants. The requested length is first cut to
        /// what fits in one request frame, then cut again to what is left of the package. For
        /// example, with 1000 payload bytes available, a request for 4096 bytes at offset 9500 of a
        /// 10000-byte package becomes 1000 bytes, and then 500, because 9500 + 1000 exceeds 10000.
        /// </summary>
        private async Task<IEngpMethodResult<WriteFirmwareFileDataResult>>
            WriteFirmwareFileDataAsync( uint writeFirmwareFileDataMethodId,
                                            EngpVersion engpVersion,
                                            IComChannel engpEndpoint,
                                            uint requestedFileDataLength,
                                            int requestedFfwpOffset,
                                            Stream zalleviaFirmwarePackage,
                                            uint bufferSize,
                                            EngpMethodTarget target,
                                            CancellationToken ct = default )
        {
            // Computes how many payload bytes fit into one write request after the method's fixed
            // frame overhead is taken from the device buffer size.
            uint maxAvailableFirmwareDataByteCount = GetMaxRemainingSizeForVariableRequestPayload( writeFirmwareFileDataMethodId,
                                                                                                    engpVersion,
                                                                                                    bufferSize );

            _logger?.Info( $"Requested firmware file data length: {requestedFileDataLength} byte" );

            if( requestedFileDataLength > maxAvailableFirmwareDataByteCount )
            {
                _logger?.Info( $"Requested firmware file data exceeds limits. Transferring calculated maximum of {maxAvailableFirmwareDataByteCount} byte" );

                requestedFileDataLength = maxAvailableFirmwareDataByteCount;
            }

            // The offset is widened to long here because the stream length is a long. The
            // subtraction on the next line can only run when the offset lies inside the package or
            // just past the end.
            if( ( requestedFfwpOffset + requestedFileDataLength ) > zalleviaFirmwarePackage.Length )
            {
                uint remainingBytesFfwp = (uint)( zalleviaFirmwarePackage.Length - requestedFfwpOffset );

                _logger?.Info( $"Requested firmware file data exceeds maximum data available. Transferring maximum of {remainingBytesFfwp} byte" );

                requestedFileDataLength = remainingBytesFfwp;
            }

            // A length of zero is still sent as an empty write; the device's response then tells
            // the transfer loop whether more data is wanted.
            if( requestedFileDataLength == 0 )
            {
                _logger?.Info( "0 byte remaining for transfer. Writing nonetheless (by convention) until no data requested anymore." );
            }

            byte[] firmwareImageBytes = new byte[ requestedFileDataLength ];

            // Seeking before each read lets chunks be requested in any order. It also makes the
            // stream position left behind by the local copy irrelevant.
            zalleviaFirmwarePackage.Seek( requestedFfwpOffset, SeekOrigin.Begin );
            await zalleviaFirmwarePackage.ReadAsync( firmwareImageBytes, 0, (int)requestedFileDataLength, ct );

            // Only WriteFirmwareFileDataMethod20043 is handled; any other method ID returns the
            // "not implemented" message result.
            if( writeFirmwareFileDataMethodId == WriteFirmwareFileDataMethod20043.MethodDescription.MethodId )
            {
                IEngpMethodResult<WriteFirmwareFileDataMethod20043Result> writeFirmwareFileDataMethodResult =
                    await new WriteFirmwareFileDataMethod20043( PackageIdProvider,
                                                                         engpVersion,
                                                                         (ulong)requestedFfwpOffset,
                                                                         firmwareImageBytes )
                    .ExecuteAsync( engpEndpoint,
                                        target,
                                        ct );

                EngpMethodResult<WriteFirmwareFileDataResult> result = new EngpMethodResult<WriteFirmwareFileDataResult>();
                result.InitFrom( writeFirmwareFileDataMethodResult );
                result.Successful = result.IsMethodSuccessful( writeFirmwareFileDataMethodResult.Data.ReturnCode ) && !ct.IsCancellationRequested;

                if( result.Successful )
                {
                    // FFWPOffset and FileDataLength here describe the next chunk the device wants.
                    // TransferFirmware feeds them straight back in as the next write's offset and
                    // length.
                    result.Data = new WriteFirmwareFileDataResult
                    {
                        ReturnCode = writeFirmwareFileDataMethodResult.Data.ReturnCode,
                        FFWPOffset = writeFirmwareFileDataMethodResult.Data.FFWPOffset,
                        FileDataLength = writeFirmwareFileDataMethodResult.Data.FileDataLength,
                        Progress = new FirmwareUpdateProgress
                        {
                            FirmwareUpdateState = writeFirmwareFileDataMethodResult.Data.FirmwareUpdateState,
                            LogicAddress = writeFirmwareFileDataMethodResult.Data.LogicAddress,
                            OverallProgress = writeFirmwareFileDataMethodResult.Data.OverallProgress,
                            SubProgress = writeFirmwareFileDataMethodResult.Data.SubProgress
                        }
                    };
                }

                return result;
            }
            else
            {
                return new EngpMethodResult<WriteFirmwareFileDataResult>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
                };
            }
        }

        /// <summary>
        /// Picks the write method ID from the device's supported list. Only 20043 is known, and its
        /// absence throws NotSupportedException. Inside the transfer loop, that exception is caught
        /// like any failed write.
        /// </summary>
        private uint GetWriteFirmwareFileDataMethodToUse( uint[] deviceSupportedMethods )
        {
            if( deviceSupportedMethods.Contains( WriteFirmwareFileDataMethod20043.MethodDescription.MethodId ) )
            {
                return WriteFirmwareFileDataMethod20043.MethodDescription.MethodId;
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Converts a device-reported package offset to an int index. For example, 3,000,000,000 is
        /// above int.MaxValue (2,147,483,647) and throws ArgumentOutOfRangeException, while
        /// 2,147,483,647 itself still converts.
        /// </summary>
        private static int GetCurrentlySupportedFfwpOffset( ulong ffwpOffset )
        {
            if( ffwpOffset > int.MaxValue )
            {
                // our byte arrays are 0-indexed signed, so ffwpOffset is currently limited to 2^31
                throw new ArgumentOutOfRangeException( $"FFWP offset is out of range. Currently supported maximum FFWP offset is: {int.MaxValue}" );
            }
            return (int)ffwpOffset;
        }

        /// <summary>
        /// Moves the package to the device in two nested loops. The outer loop polls the data
        /// request method. The inner loop writes chunks, each time taking the next offset and
        /// length from the device's answer to the previous write, until the length reaches zero.
        /// Any reported Erroneous, Idle or Ready state ends the transfer. A no-response timer runs
        /// while requests or writes fail and is discarded on the next success. When it fires, the
        /// loops stop and a timeout exception is thrown and caught, so its text becomes the result
        /// message. Data always holds the last reported state.
        /// </summary>
        private async Task<EngpWorkflowResult<FirmwareUpdateState>> TransferFirmware(
                                                uint[] deviceSupportedMethods,
                                                Stream zalleviaFirmwarePackage,
                                                EngpVersion engpVersion,
                                                uint bufferSize,
                                                IComChannel engpEndpoint,
                                                Action<FirmwareUpdateProgress> progressUpdate,
                                                EngpMethodTarget target,
                                                CancellationToken ct = default )
        {
            EngpWorkflowResult<FirmwareUpdateState> result = new EngpWorkflowResult<FirmwareUpdateState>( );
            
            List<IEngpMethodResult> innerMethodResults = new List<IEngpMethodResult>();

            // Set to true only from the timer callback. Both loops check it before each iteration.
            bool timedOut = false;
            // At most one timer exists at a time. A running timer is never restarted by further
            // failures, so the timeout counts from the first failure after the last success.
            Timer timeoutTimer = null;
            // Starts as Idle, so a transfer whose requests never succeed reports Idle to RunAsync.
            FirmwareUpdateState currentFirmwareUpdateState = FirmwareUpdateState.Idle;
            try
            {
                while ( !timedOut )
                {
                    if (ct.IsCancellationRequested)
                    {
                        return result;
                    }

                    //
                    // GetFirmwareFileDataRequestMethod
                    //
                    IEngpMethodResult<GetFirmwareFileDataRequestResult> getFirmwareFileDataRequestMethodResult =
                        await GetFirmwareFileDataRequestAsync(
                              deviceSupportedMethods,
                              engpVersion,
                              engpEndpoint,
                              target,
                              ct);
            
                    innerMethodResults.Add(getFirmwareFileDataRequestMethodResult);

                    if (ct.IsCancellationRequested)
                    {
                        return result;
                    }
            
                    // Any successful request proves the device is responding, so a pending
                    // no-response timer is discarded before the response is processed.
                    if (getFirmwareFileDataRequestMethodResult.Successful == true )
                    {
                        timeoutTimer?.Dispose( );
                        timeoutTimer = null;
                        currentFirmwareUpdateState =
                            getFirmwareFileDataRequestMethodResult.Data.Progress.FirmwareUpdateState;

                        progressUpdate.Invoke( getFirmwareFileDataRequestMethodResult.Data.Progress );

                        uint requestedFileDataLength =
                            getFirmwareFileDataRequestMethodResult.Data.RequestedFileDataLength;
                        int requestedFfwpOffset =
                            getFirmwareFileDataRequestMethodResult.Data.RequestedFFWPOffset;

                        _logger?.Info( $"Requested data length: {getFirmwareFileDataRequestMethodResult.Data.RequestedFileDataLength} " +
                            $"at offset: {requestedFfwpOffset}" );

                        // When the request reports length 0, this loop is skipped. The
                        // terminal-state check below then runs, and if the state is not terminal
                        // the outer loop polls again after the delay.
                        while( !timedOut &&
                            requestedFileDataLength > 0 )
                            // GetFirmwareFileData returns 0 when we uploaded everything (GetFirmwareFileDataRequestMethod doesn't communicate that)
                        {
                            // A failed or throwing write leaves the offset and length unchanged,
                            // so the same chunk is retried after the loop delay. Failed writes start
                            // the no-response timer, so repeated failures end the transfer.
                            string errMsg = $"Failed to write firmware file data (length: {requestedFileDataLength}, offset: {requestedFfwpOffset})";
                            bool writeSucceeded = false;
                            try
                            {
                                // The write method is resolved inside the try so that a missing
                                // method ID is handled like any other failed write.
                                uint methodToUse = GetWriteFirmwareFileDataMethodToUse( deviceSupportedMethods );

                                //
                                // WriteFirmwareFileDataMethod
                                //
                                IEngpMethodResult<WriteFirmwareFileDataResult> writeFirmwareFileDataMethodResult =
                                    await WriteFirmwareFileDataAsync( methodToUse,
                                                                          engpVersion,
                                                                          engpEndpoint,
                                                                          requestedFileDataLength,
                                                                          requestedFfwpOffset,
                                                                          zalleviaFirmwarePackage,
                                                                          bufferSize,
                                                                          target,
                                                                          ct );

                                innerMethodResults.Add( writeFirmwareFileDataMethodResult );

                                // Cancellation leaves the inner loop. If the state is not
                                // terminal, the cancelled delay or the check at the top of the
                                // outer loop then ends the transfer.
                                if( ct.IsCancellationRequested )
                                {
                                    break;
                                }

                                if ( writeFirmwareFileDataMethodResult.Successful == true )
                                {
                                    progressUpdate.Invoke( writeFirmwareFileDataMethodResult.Data.Progress );
                                    writeSucceeded = true;

                                    // The device's answer decides the next chunk. An offset above
                                    // int.MaxValue throws here, after writeSucceeded was already
                                    // set, and is caught below.
                                    requestedFfwpOffset =
                                        GetCurrentlySupportedFfwpOffset(
                                            writeFirmwareFileDataMethodResult.Data.FFWPOffset );
                                    requestedFileDataLength =
                                        writeFirmwareFileDataMethodResult.Data.FileDataLength;

                                    currentFirmwareUpdateState =
                                        writeFirmwareFileDataMethodResult.Data.Progress.FirmwareUpdateState;

                                    _logger?.Info( $"Requested data length: {requestedFileDataLength} " +
                                        $"at offset: {requestedFfwpOffset}" );
                                }
                                else
                                {
                                    _logger?.Error( $"{errMsg}" );
                                }
                            }
                            catch( Exception e )
                            {
                                _logger?.Error( $"{errMsg}.\n{e}" );
                            }

                            // Checked after every write attempt, including failed ones. The state
                            // set by the last successful request or write can end the transfer
                            // immediately.
                            if( currentFirmwareUpdateState == FirmwareUpdateState.Erroneous ||
                                currentFirmwareUpdateState == FirmwareUpdateState.Idle ||
                                currentFirmwareUpdateState == FirmwareUpdateState.Ready )
                            {
                                return result;
                            }

                            // Only a successful write discards the no-response timer, so a run of
                            // failed writes is measured from the first one.
                            if( writeSucceeded )
                            {
                                timeoutTimer?.Dispose( );
                                timeoutTimer = null;
                            }
                            else
                            {
                                if( timeoutTimer == null )
                                {
                                    timeoutTimer = new Timer(
                                        state =>
                                        {
                                            timedOut = true;
                                        },
                                        null,
                                        TimeoutMillis_FirmwareUpdateNoResponse,
                                        Timeout.Infinite );
                                }

                                // Skips the delay once the timer has fired, so the loop condition
                                // ends the transfer without waiting another second.
                                if( !timedOut )
                                {
                                    await Task.Delay( (int) GetFirmwareFileDataRequest_LoopDelay_Millis, ct );
                                }
                            }
                        }

                        // Reached when the device asks for zero bytes, or when the inner loop
                        // ended through a timeout or cancellation. A terminal state reported by
                        // the request or the last write ends the transfer here.
                        if( currentFirmwareUpdateState == FirmwareUpdateState.Erroneous ||
                            currentFirmwareUpdateState == FirmwareUpdateState.Idle ||
                            currentFirmwareUpdateState == FirmwareUpdateState.Ready )
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // A failed request starts the no-response timer only if none is running.
                        // For example, with the defaults the transfer stops about 15 seconds after
                        // the first failure if no request succeeds in between.
                        if (timeoutTimer == null)
                        {
                            timeoutTimer = new Timer(
                                state => 
                                {
                                    timedOut = true;
                                }, 
                                null, 
                                TimeoutMillis_FirmwareUpdateNoResponse, 
                                Timeout.Infinite);
                        }
                    }

                    // With a cancelled token the delay throws. The catch block below turns that
                    // into the result message.
                    if (!timedOut)
                    {
                        await Task.Delay((int) GetFirmwareFileDataRequest_LoopDelay_Millis, ct);
                    }
                }

                if (timedOut)
                {
                    // The timeout is raised as an exception inside the try, so it is caught below
                    // and becomes the result message. The state returned is the last one reported
                    // before the silence.
                    TimeoutHelper.ThrowTimeoutException(TimeoutMillis_FirmwareUpdateNoResponse);
                }
            }
            catch( Exception e )
            {
                result.Message = e.ToString();
            }
            finally
            {
                // The timer is disposed on every exit, so its callback cannot fire after the
                // transfer has returned.
                timeoutTimer?.Dispose( );
                result.InnerResults = innerMethodResults.ToArray();
                // The success flag is derived from the token and whatever
                // UpdateEngpWorkflowResultSuccessfulFlag checks on the result. RunAsync does not
                // use this flag and relies on the returned state instead.
                result.UpdateEngpWorkflowResultSuccessfulFlag( ct );
                result.Data = currentFirmwareUpdateState;
            }
            return result;
        }

        /// <summary>
        /// Chooses how to copy the caller's package based on its length. Packages larger than
        /// MemoryVsFileStreamByteSizeLimit go to the file factory and all others to the memory
        /// factory. Reading Length means the source stream must support seeking. A null or empty
        /// stream throws before any copy is made.
        /// </summary>
        private static Task<Stream> CreateLocalFfwpStreamAsync( Stream originalFfwpStream,
                                                                     Func<Stream, Task<Stream>> createLocalMemoryStream,
                                                                     Func<Stream, Task<Stream>> createLocalFileStream )
        {
            if( originalFfwpStream == null )
            {
                throw new ArgumentNullException( nameof( originalFfwpStream ) );
            }

            if( originalFfwpStream.Length <= 0 )
            {
                throw new ArgumentException( $"{nameof( originalFfwpStream )} contains no data" );
            }

            // For example, a 250 MB package exceeds the 209,715,200-byte limit and is copied to a
            // temporary file, while a 200 MB package stays in memory.
            if( originalFfwpStream.Length > MemoryVsFileStreamByteSizeLimit )
            {
                return createLocalFileStream( originalFfwpStream );
            }
            return createLocalMemoryStream( originalFfwpStream );
        }

        /// <summary>
        /// Copies the whole source stream, from its start, into a new memory stream. The returned
        /// stream is left positioned at its end, which is harmless because every chunk read seeks
        /// first.
        /// </summary>
        private async static Task<Stream> CreateLocalMemoryStreamAsync( Stream originalFfwpStream )
        {
            MemoryStream memStream = new MemoryStream();
            originalFfwpStream.Seek( 0, SeekOrigin.Begin );
            await originalFfwpStream.CopyToAsync( memStream );
            return memStream;
        }

        /// <summary>
        /// Copies the package into a new temporary file opened for exclusive read and write.
        /// DeleteOnClose removes the file when the stream is disposed, and the using block in
        /// RunAsync does that after the transfer.
        /// </summary>
        private async static Task<Stream> CreateLocalFileStreamAsync( Stream originalFfwpStream )
        {
            string tmpFilePath = Path.GetTempFileName();
            FileStream fs = new FileStream( tmpFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose );
            // If the copy or flush fails, the half-written file is disposed, and so deleted,
            // before the exception is rethrown.
            try
            {
                originalFfwpStream.Seek( 0, SeekOrigin.Begin );
                await originalFfwpStream.CopyToAsync( fs );
                await fs.FlushAsync();
            }
            catch
            {
                fs.Dispose();
                throw;
            }
            return fs;
        }

        /// <summary>
        /// Works out how many payload bytes a write request can carry. The fixed frame size of the
        /// write method is subtracted from the device buffer size. The frame size is taken from a
        /// throwaway write method built with offset 0 and an empty payload. Method IDs other than
        /// 20043 throw.
        /// </summary>
        private uint GetMaxRemainingSizeForVariableRequestPayload( uint methodId, EngpVersion engpVersion, uint bufferSize )
        {
            if( bufferSize == 0 )
            {
                _logger?.Warn( $"Passed {nameof( bufferSize )}: 0, resulting in wrong calculation of remaining maximum variable method data size" );
            }
            
            uint minimumRequestFrameLength = 0;

            if( methodId == WriteFirmwareFileDataMethod20043.MethodDescription.MethodId )
            {
                WriteFirmwareFileDataMethod20043 method = new WriteFirmwareFileDataMethod20043( PackageIdProvider,
                                                                                                     engpVersion,
                                                                                                     0,
                                                                                                     new byte[ 0 ] );
                minimumRequestFrameLength = method.MinimumRequestFrameLength;
            }
            else
            {
                throw new Exception( $"Calculation of available size for variable payload size not implemented for method: {methodId}" );
            }

            // The subtraction is unsigned, so the result is only meaningful when the buffer is at
            // least as large as the minimum frame.
            uint maxRemainingSize = bufferSize - minimumRequestFrameLength;

            return maxRemainingSize;
        }

        #endregion

        /// <summary>
        /// Optional caller progress sink; when it is null, RunAsync and the transfer make no
        /// reports.
        /// </summary>
        readonly IProgress<FirmwareUpdateProgress> _updateFirmwareProgress;

        /// <summary>
        /// Device path of the log read by RunAsync after the transfer; its bytes are decoded as
        /// ASCII.
        /// </summary>
        internal const string FirmwareUpdateLogName = "/var/tmp/ffwp_log.json";

        /// <summary>
        /// One logger shared by all instances; each call is null-conditional, so the workflow also
        /// runs when no logger was returned.
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger( "UpdateFirmwareWorkflow" );

        /// <summary>
        /// Size threshold, in bytes, for copying the package into memory rather than into a
        /// temporary file. 200 * 1024 * 1024 is 209,715,200 bytes. The field is static and
        /// writable, so a change applies to every instance.
        /// </summary>
        internal static uint MemoryVsFileStreamByteSizeLimit = 200 * 1024 * 1024;
    }
}
