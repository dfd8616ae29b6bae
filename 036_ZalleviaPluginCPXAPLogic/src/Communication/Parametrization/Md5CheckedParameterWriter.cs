/*
 * Wraps another parameter writer: ordinary device parameters are passed straight through, while
 * the safety set (parameters whose profile list contains 57, plus the write-checksum array) is
 * always written as one guarded block. That block first checks that the four special parameters
 * exist, locks safety-parameter input through the messenger and enables device identification. It
 * then writes the safety parameters in ascending ID order, writes a checksum computed from the
 * destination and source values into a 16-entry array, reads back a second 16-entry array and
 * compares it entry by entry. A semaphore lets only one block write run at a time per instance,
 * and static helpers classify parameters and failed results for callers.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Logic.Helper;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    public class Md5CheckedParameterWriter : IDeviceParameterWriter
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(Md5CheckedParameterWriter));

        /// <summary>
        /// The write and read checksum IDs each name an array of 16 parameters, told apart by their
        /// "ArrayIndex" address segment. The write-checksum ID is public because IsMD5Parameter and
        /// outside callers match on it directly.
        /// </summary>
        private static readonly uint ProfileId = 57;
        private static readonly uint Md5SourceParameterId = 40041;
        private static readonly uint Md5DestinationParameterId = 40040;
        public static readonly uint Md5WriteChecksumParameterId = 100223;
        private static readonly uint Md5ReadChecksumParameterId = 100231;

        private readonly IApDevice _apDevice;
        private readonly IOnlineDevice _onlineDevice;
        private readonly IDeviceParameterWriter _wrapped;
        private readonly IDeviceParameterReader _reader;
        private readonly IToolHostDialogService _hostDialogService;
        private readonly IMessenger _messenger;

        /// <summary>
        ///  Ensures that commented Safety Parameters are written in the right order.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Creates a <see cref="Md5CheckedParameterWriter"/> for the given <see cref="IDeviceParameterWriter"/>.
        /// </summary>
        /// <param name="wrapped"></param>
        /// <param name="reader"></param>
        /// <param name="device"></param>
        /// <param name="onlineDevice"></param>
        /// <param name="hostDialogService"></param>
        /// <param name="messenger"></param>
        public Md5CheckedParameterWriter(IDeviceParameterWriter wrapped, 
            IDeviceParameterReader reader, 
            IApDevice device, 
            IOnlineDevice onlineDevice,
            IToolHostDialogService hostDialogService,
            IMessenger messenger)
        {
            _apDevice = device;
            _onlineDevice = onlineDevice;
            _wrapped = wrapped;
            _reader = reader;
            _hostDialogService = hostDialogService;
            _messenger = messenger;
        }

        /// <summary>
        ///  Writes all Device Parameter values
        /// </summary>
        public async Task<IReadOnlyList<IResult<IParameterAddress>>> WriteDeviceParameterValuesAsync(Func<IParameter, bool> condition = null, CancellationToken ct = default(CancellationToken))
        {
            Logger.Debug($"Starting {nameof(WriteDeviceParameterValuesAsync)}");
            
            var results = new List<IResult<IParameterAddress>>();

            // The two lists are used only for their counts, to decide which path runs; the wrapped
            // writer re-applies the exclude filter itself.
            var writeList = _apDevice.GetAllWritableDeviceParameters(ChainExcludeMD5Parameters(condition));
            var writeListSafety = _apDevice.GetAllWritableDeviceParameters(ChainIncludeMD5Parameters(condition));

            if (writeList.Count > 0)
            {
                Logger.Debug($"Writing non-safety parameters. Count: {writeList.Count}");

                // The caller's condition is chained, so the wrapped writer never sees safety
                // parameters even if the condition would match them.
                results.AddRange(await _wrapped.WriteDeviceParameterValuesAsync(condition: ChainExcludeMD5Parameters(condition), ct: ct));
            }

            if (writeListSafety.Count > 0)
            {
                Logger.Debug($"Writing safety parameters. Count: {writeListSafety.Count}");

                // However many safety parameters match, they add one combined result, not one per
                // parameter, and the block always covers the whole safety set.
                results.Add(await WriteParametersWithMD5CheckWithReset());
            }

            Logger.Debug($"Completed {nameof(WriteDeviceParameterValuesAsync)}.");

            return results;
        }

        /// <summary>
        ///  Writes a single <see cref="IParameterValue"/> to a single <see cref="IDeviceParameter"/> specified by its ID.
        /// </summary>
        public async Task<IResult> WriteDeviceParameterValueAsync(IParameterAddress parameterAddress, CancellationToken ct = default(CancellationToken))
        {
            Logger.Debug($"Starting {nameof(WriteDeviceParameterValueAsync)}(IParameterAddress)");
            // If the address ID belongs to a writable safety parameter, the whole safety block is
            // rewritten rather than only that parameter.
            if (_apDevice.GetAllWritableDeviceParameters(ChainIncludeMD5Parameters(p => p.ParameterAddress.GetId() == parameterAddress.GetId())).Count > 0) 
            {
                Logger.Debug("Writing safety parameters.");
                var result = await WriteParametersWithMD5CheckWithReset();
                Logger.Debug($"Completed {nameof(WriteDeviceParameterValueAsync)}. Result: {result.Successful}");
                return result;
            }

            Logger.Debug("Writing non-safety parameters.");
            var result2 = await _wrapped.WriteDeviceParameterValueAsync(parameterAddress, ct);
            Logger.Debug($"Completed {nameof(WriteDeviceParameterValueAsync)}. Result: {result2.Successful}");
            return result2;
        }

        /// <summary>
        ///  Writes a single <see cref="IParameterValue"/> to a single <see cref="IDeviceParameter"/> specified by its ID.
        /// </summary>
        public async Task<IResult> WriteDeviceParameterValueAsync(IParameter deviceParameter, CancellationToken ct = default(CancellationToken))
        {
            Logger.Debug($"Starting {nameof(WriteDeviceParameterValueAsync)}(IParameter)");

            IResult result;
            // A null parameter is not a safety parameter, so it goes to the wrapped writer.
            if (!IsMD5Parameter(deviceParameter))
            {
                Logger.Debug("Writing non-safety parameters.");
                result = await _wrapped.WriteDeviceParameterValueAsync(deviceParameter, ct);
                Logger.Debug($"Completed {nameof(WriteDeviceParameterValueAsync)}. Result: {result?.Successful}");

                return result;
            }

            Logger.Debug($"Writing safety parameters. Name: {deviceParameter.Name}, Value: {deviceParameter.GetRawValueText()}");

            // The given parameter is not written alone; its value must already sit in the device
            // model, since the block reads values from there.
            result = await WriteParametersWithMD5CheckWithReset();
            Logger.Debug($"Completed {nameof(WriteDeviceParameterValueAsync)}. Result: {result.Successful}");

            return result;
        }

        /// <summary>
        ///  Writes Array parameter values of a single instance. Instance number is sent as instance number segment.
        /// </summary>
        public async Task<IResult> WriteArrayDeviceParameterValuesAsync(IReadOnlyList<IParameter> arrayParameterInstances, ushort instanceNumber, CancellationToken ct = default(CancellationToken))
        {
            Logger.Debug($"Starting {nameof(WriteArrayDeviceParameterValuesAsync)}");

            // Array writes are never routed through the checksum path, even when the instances are
            // safety parameters.
            IResult taskResult = await _wrapped.WriteArrayDeviceParameterValuesAsync(arrayParameterInstances, instanceNumber, ct);
            Logger.Debug($"Completed {nameof(WriteDeviceParameterValueAsync)}. Result: {taskResult.Successful}");
            return taskResult;
        }

        public static bool IsErrorMessageRequired(IResult result, out uint parameterId)
        {
            // Stays 0 whenever the method returns false before reaching the ID lookup.
            parameterId = 0;

            // The exact-type test excludes subclasses of Result<IParameterAddress>. Failures from
            // CheckApddParameters carry no Data, so they never ask for a message.
            if(result==null 
                || result.Successful 
                || result.GetType() != typeof(Result<IParameterAddress>)
                || ((Result<IParameterAddress>)result).Data == null)
            {
                return false;
            }

            var address = ((Result<IParameterAddress>)result).Data;

            // Example: a failed result whose Data has an "Id" segment equal to the source
            // parameter ID returns true with parameterId set to that ID; a failed write of an
            // ordinary parameter returns false but still outputs its ID.
            parameterId = address.GetSegmentAs<uint>("Id");

            var errorTriggeringParameters = new List<uint> {Md5SourceParameterId, Md5DestinationParameterId, Md5WriteChecksumParameterId, Md5ReadChecksumParameterId};

            return errorTriggeringParameters.Contains(parameterId);
        }

        public static bool IsMD5Parameter(IParameter parameter)
        {
            // Comparing with == true turns a null parameter, definition or profile list into false
            // instead of an exception.
            return parameter?.ParameterDefinition?.GetProfileList()?.Contains((int)ProfileId) == true
                   || parameter?.GetId() == Md5WriteChecksumParameterId;
        }
        
        private static Func<IParameter, bool> ChainIncludeMD5Parameters(Func<IParameter, bool> source = null)
        {
            // A null source means no extra filter, so the call with no argument matches every
            // safety parameter.
            return (p) => IsMD5Parameter(p) && (source == null || source(p));
        }

        private static Func<IParameter, bool> ChainExcludeMD5Parameters(Func<IParameter, bool> source = null)
        {
            return (p) => !IsMD5Parameter(p) && (source == null || source(p));
        }
        
        private async Task<IResult<IParameterAddress>> WriteParametersWithMD5CheckWithReset()
        {
            // The presence check runs before the lock message and the semaphore, so a missing
            // parameter returns early without touching the UI lock.
            var result = CheckApddParameters();
            if (!result.Successful) return result;
            
            _messenger.Send(MessageTypes.LockSafetyParametersUserInput, this, 
                new DataMessageArgs<bool>(true, LoggingLevel.Info, "Lock user input for Safety Parameters"));
            
            await _semaphore.WaitAsync();
            try
            {
                // The semaphore is entered only after input has been locked; the finally block
                // releases it and unlocks input even if a write throws.
                result = await WriteParametersWithMD5Check();
                
                // Stop blink of Safety Parameters
                await _onlineDevice.EnableIdentificationAsync(false);

                // The prompt is awaited synchronously through ResultEx. A null dialog service
                // yields null, which is not Yes, so no reset happens.
                if (result.Successful &&
                    _hostDialogService?.ShowMessageDialogAsync(LocalizedTexts.MD5_Reset_Confirmation_Message, LocalizedTexts.MD5_Reset_Confirmation_Title, icon: DialogIcon.Question, buttons: DialogButtons.YesNo).ResultEx() == (int)DialogResult.Yes)
                {
                    await _onlineDevice.ResetSystemAsync();
                    // The fixed 1500 ms delay keeps the semaphore held and input locked while the
                    // device restarts.
                    await Task.Delay(1500); // wait for device reset
                }
            }
            finally
            {
                _semaphore.Release();
                _messenger.Send(MessageTypes.LockSafetyParametersUserInput, this,
                    new DataMessageArgs<bool>(false, LoggingLevel.Info, "Unlock user input for Safety Parameters"));
            }
            return result;
        }

        private async Task<IResult<IParameterAddress>> WriteParametersWithMD5Check()
        {
            // The checksum arrays are excluded here and handled separately. Sorting by ID gives a
            // stable write order.
            var parameters = _apDevice.GetDeviceParameters(ChainIncludeMD5Parameters(
                p => p.ParameterAddress.GetId() != Md5WriteChecksumParameterId
                     && p.ParameterAddress.GetId() != Md5ReadChecksumParameterId)).OrderBy(p => p.ParameterAddress.GetId()).ToList();

            // First throws if either parameter is missing; CheckApddParameters applies the same
            // filter beforehand so both are expected to be present.
            var sourceParameter = parameters.First(p => p.ParameterAddress.GetId() == Md5SourceParameterId);
            var destinationPatamater = parameters.First(p => p.ParameterAddress.GetId() == Md5DestinationParameterId);
            var md5WriteParameterArray = _apDevice.GetDeviceParameters(p => p.ParameterAddress.GetId() == Md5WriteChecksumParameterId);
            var md5ReadParameterArray = _apDevice.GetDeviceParameters(p => p.ParameterAddress.GetId() == Md5ReadChecksumParameterId);

            // The checksum is computed from online values before anything is written, destination
            // first and then source, as little-endian unsigned shorts.
            var checksum = CryptoServiceHelper.ComputeHash(new[]
            {
                destinationPatamater.OnlineItem.GetAs<ushort>(),
                sourceParameter.OnlineItem.GetAs<ushort>()
            }, CryptoServiceHelper.Endian.Little);

            // CheckApddParameters has already tested this. The failure carries the source address,
            // so IsErrorMessageRequired reports the source ID.
            if (!md5ReadParameterArray.Any() || !md5WriteParameterArray.Any())
            {
                return new Result<IParameterAddress> { Successful = false, Data = sourceParameter.ParameterAddress };
            }

            // Identification is switched on before the writes; a failure here stops before any
            // parameter is written.
            var result = ToParameterResult(await _onlineDevice.EnableIdentificationAsync(true), sourceParameter.ParameterAddress);
            if (!result.Successful) return result;

            foreach (var parameter in parameters)
            {
                // Writes stop at the first failure, and the returned result carries that
                // parameter's address.
                result = ToParameterResult(await _wrapped.WriteDeviceParameterValueAsync(parameter), parameter.ParameterAddress);

                if (!result.Successful) return result;
            }

            try
            {
                // FillMd5Parameter throws InvalidOperationException when any index 0 to 15 is
                // missing; that failure has no Data.
                var md5WriteParameterIdentifier = FillMd5Parameter(md5WriteParameterArray.ToList(), checksum);

                // The whole array has already been updated in memory, and only the first element's
                // address is passed to the wrapped writer.
                if (!(result = ToParameterResult(await _wrapped.WriteDeviceParameterValueAsync(md5WriteParameterIdentifier), md5WriteParameterIdentifier)).Successful)
                {
                    return result;
                }
            }
            catch (InvalidOperationException)
            {
                return new Result<IParameterAddress> { Successful = false };
            }

            // The read-back also goes through the first element's address and applies the values
            // to the device model, so the comparison below sees fresh online values.
            result = ToParameterResult(await _reader.ReadAndApplyDeviceParameterValueAsync(_apDevice, md5ReadParameterArray[0].ParameterAddress), md5ReadParameterArray[0].ParameterAddress);            

            if (!result.Successful) return result;

            // Example: if entry 3 reads back a value different from checksum[3], the result fails
            // with entry 3's address and later entries are not checked. The loop needs the
            // checksum to have at least 16 bytes.
            for (var i = 0; i < 16; i++)
            {
                var parameter = md5ReadParameterArray.First(p => p.ParameterAddress.GetSegmentAs<ushort>("ArrayIndex") == i);
                if (parameter.OnlineItem.GetAs<ushort>() != checksum[i])
                {
                    return new Result<IParameterAddress> { Successful = false, Data = parameter.OnlineItem.ParameterAddress };
                }
            }

            // On full success this is the read-back result, whose Data is the read array's first
            // address.
            return result;
        }

        private IResult<IParameterAddress> CheckApddParameters()
        {
            // Each check returns a bare failure with no Data and no message, so the caller cannot
            // tell which parameter is missing.
            var parameters =_apDevice.GetDeviceParameters(ChainIncludeMD5Parameters());
            
            if (!parameters.Any(p => p.ParameterAddress.GetId() == Md5SourceParameterId))
            {
                return new Result<IParameterAddress> { Successful = false};
            }

            if (!parameters.Any(p => p.ParameterAddress.GetId() == Md5DestinationParameterId))
            {
                return new Result<IParameterAddress> { Successful = false };
            }

            if (!_apDevice.GetDeviceParameters(p => p.ParameterAddress.GetId() == Md5WriteChecksumParameterId).Any())
            {
                return new Result<IParameterAddress> { Successful = false };
            }

            return !_apDevice.GetDeviceParameters(p => p.ParameterAddress.GetId() == Md5ReadChecksumParameterId).Any() 
                ? new Result<IParameterAddress> { Successful = false } 
                : new Result<IParameterAddress> { Successful = true };
        }

        private static IParameterAddress FillMd5Parameter(IReadOnlyCollection<IParameter> md5Parameters, byte[] checksum)
        {
            // Each byte is widened to ushort and stored in both the online and project items, so
            // the device view and the project view stay equal.
            for (var i = 0; i < 16; i++)
            {
                var parameter = md5Parameters.First(p => p.ParameterAddress.GetSegmentAs<ushort>("ArrayIndex") == i);

                parameter.OnlineItem.SetAs((ushort)checksum[i]);
                parameter.ProjectItem.SetAs((ushort)checksum[i]);
            }

            // Relies on the collection's own order for which element's address is returned; the
            // caller uses it as the write target.
            return md5Parameters.First().ParameterAddress;
        }

        private static IResult<IParameterAddress> ToParameterResult(IResult result, IParameterAddress id)
        {
            // A null result counts as failure with an empty message. Attaching the address lets
            // IsErrorMessageRequired find the parameter's "Id" segment.
            return new Result<IParameterAddress> { Successful = result?.Successful ?? false, Message = result?.Message ?? "", Data = id };
        }
    }
}
