/*
 * Wraps one AP device for online use by tracking whether its connection is up and deriving the
 * capability flags from that state. The public parameter, diagnosis, error-log, system-state,
 * force, unforce and file calls check the matching flag before doing any work. Connection state
 * arrives through the messenger: assigning Messenger subscribes to connection-change messages and
 * requests the current state, and each update flows through IsDeviceConnectionEstablished into
 * CanCommunicate, which raises change notifications for the dependent flags. Parameter and
 * diagnosis calls delegate to the reader, writer and diagnosis reader that subclasses supply,
 * running inside CommunicationHelper.ExecuteSafeAsync with the messenger. The remaining operations
 * go to abstract Impl methods, and force support is detected once from the device parameters and
 * cached together with the mask and value parameter lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Engp.Methods.AP;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Engp.Methods.AP.Diagnosis.ErrorLog;
using Zallevia.Engp.Workflows.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using ObservableBase = Zallevia.Commissioning.Common.ObservableBase;
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication;

/// <summary>
/// Base for concrete online devices. Subclasses supply the parameter reader and writer, the
/// diagnosis reader, and the Impl methods, and they inherit the capability guards and connection
/// tracking.
/// </summary>
internal abstract class OnlineDeviceBase : ObservableBase, IOnlineDevice
{
    private readonly IApDevice _device;

    private IMessenger? _messenger;
    private bool _isIdentificationEnabled;
    private bool _canCommunicate;
    private bool _isDeviceConnectionEstablished;
    private List<IChannelDefinition>? _ioChannels;

    /// <summary>
    /// Filled as a side effect of HasAllNeededForceParameters, together with
    /// ForceMaskParameterInstanceCount and ForceValueParameters. Subclasses can rely on them inside
    /// ForceImplAsync and the unforce methods, because those are reached only after CanForce has
    /// evaluated that property.
    /// </summary>
    protected List<IParameter>? ForceMaskParameters;
    protected ushort ForceMaskParameterInstanceCount;
    protected List<IParameter>? ForceValueParameters;
    /// <summary>
    /// Null until the first read of HasAllNeededForceParameters, then holds its cached answer.
    /// </summary>
    private bool? _hasForceParameters;

    protected OnlineDeviceBase(IApDevice device)
    {
        // A null device is rejected here, so every later use of _device can skip a null check.
        _device = device ?? throw new ArgumentNullException(nameof(device));
    }

    protected IApDevice Device => _device;

    /// <summary>
    /// Loaded lazily from _device.GetChannels() on first access and reused afterwards, so the
    /// channel list is a snapshot taken at that moment.
    /// </summary>
    protected List<IChannelDefinition> IOChannels
    {
        get
        {
            _ioChannels ??= _device.GetChannels().ToList();
            return _ioChannels;
        }
    }

    /// <summary>
    /// The only way CanCommunicate becomes true. Setting this flag copies its value into
    /// CanCommunicate, and that setter raises the capability notifications only when the value
    /// actually changes.
    /// </summary>
    protected bool IsDeviceConnectionEstablished
    {
        get => _isDeviceConnectionEstablished;
        private set
        {
            _isDeviceConnectionEstablished = value;
            CanCommunicate = IsDeviceConnectionEstablished;
        }
    }

    public bool CanIdentify => CanCommunicate;

    public bool IsIdentificationEnabled
    {
        get => _isIdentificationEnabled;
        protected set
        {
            // Returning early on an unchanged value keeps repeated assignments from raising
            // PropertyChanged.
            if (_isIdentificationEnabled == value)
                return;
            _isIdentificationEnabled = value;
            OnPropertyChanged();
        }
    }

    public bool CanRead => CanCommunicate;

    public bool CanWrite => CanCommunicate;

    public async Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> ReadAndApplyDeviceParameterValuesAsync(
        Func<IParameter, bool>? condition = null,
        CancellationToken ct = default)
    {
        // The requirement check runs before any awaiting, so a closed connection or a disposed
        // device returns a failed result without touching the reader.
        if (!CanRead)
            return new Result<IReadOnlyList<IResult<IParameterAddress>>>()
                { Successful = false, Message = "Requirements to read device parameters not met." };

        await TaskContext.ToThreadPool();

        IReadOnlyList<IResult<IParameterAddress>>? returnValue = null;
        // The reader's task is resolved inside the lambda through ResultEx, using
        // OnlineModeManager.DeviceCommunicationTimeoutMillis, so the lambda itself hands back an
        // already completed task. returnValue is captured by the closure and read after the await.
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterReader.ReadAndApplyDeviceParameterValuesAsync(Device, condition, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        // Successful describes only the overall call. Each entry in Data carries its own
        // per-parameter result, so callers must inspect the entries for individual failures.
        return new Result<IReadOnlyList<IResult<IParameterAddress>>>() { Successful = true, Data = returnValue };
    }

    /// <summary>
    /// Same flow as the overload above, but it reads the given parameter list instead of filtering
    /// the device's parameters with a condition, and it does not pass Device to the reader.
    /// </summary>
    public async Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> ReadAndApplyDeviceParameterValuesAsync(
        IReadOnlyList<IParameter> parameters,
        CancellationToken ct = default)
    {
        if (!CanRead)
            return new Result<IReadOnlyList<IResult<IParameterAddress>>>()
                { Successful = false, Message = "Requirements to read device parameters not met." };

        await TaskContext.ToThreadPool();

        IReadOnlyList<IResult<IParameterAddress>>? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterReader.ReadAndApplyDeviceParameterValuesAsync(parameters, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return new Result<IReadOnlyList<IResult<IParameterAddress>>>() { Successful = true, Data = returnValue };
    }


    public async Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> MultiReadAndApplyDeviceParameterValuesAsync(
        IReadOnlyList<IParameter> parameters, CancellationToken ct = default)
    {
        // Both the connection and the reader's SupportsMultiRead must hold. For example, a
        // connected device whose reader lacks multi-read still fails here, with its own message.
        if (!CanRead || !DeviceParameterReader.SupportsMultiRead)
            return new Result<IReadOnlyList<IResult<IParameterAddress>>>()
                { Successful = false, Message = "Requirements to read multiple device parameters not met." };

        await TaskContext.ToThreadPool();

        IReadOnlyList<IResult<IParameterAddress>>? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterReader.MultiReadAndApplyDeviceParameterValuesAsync(parameters, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return new Result<IReadOnlyList<IResult<IParameterAddress>>>() { Successful = true, Data = returnValue };
    }

    public async Task<IResult<IParameterAddress>> ReadAndApplyDeviceParameterValueAsync(
        IParameterAddress? parameterIdentifier, CancellationToken ct = default)
    {
        if (!CanRead)
            return new Result<IParameterAddress>()
                { Successful = false, Message = "Requirements to read device parameters not met." };

        await TaskContext.ToThreadPool();

        IResult<IParameterAddress> returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterReader
                .ReadAndApplyDeviceParameterValueAsync(Device, parameterIdentifier, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        // Unlike the list overloads, the reader's result is returned as is rather than being
        // wrapped in a new success result.
        return returnValue;
    }

    public async Task<IResult<IReadOnlyList<IResult<IParameterAddress>>>> WriteDeviceParameterValuesAsync(
        Func<IParameter, bool>? condition = null, CancellationToken ct = default)
    {
        if (!CanWrite)
            return new Result<IReadOnlyList<IResult<IParameterAddress>>>()
                { Successful = false, Message = "Requirements to write device parameters not met." };

        await TaskContext.ToThreadPool();

        IReadOnlyList<IResult<IParameterAddress>>? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            // The writer receives only the condition and the token. Which parameters get written
            // is decided by the writer's own filtering.
            returnValue = DeviceParameterWriter.WriteDeviceParameterValuesAsync(condition, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return new Result<IReadOnlyList<IResult<IParameterAddress>>>() { Successful = true, Data = returnValue };
    }

    public async Task<IResult> WriteDeviceParameterValueAsync(IParameterAddress? parameterIdentifier,
        CancellationToken ct = default)
    {
        if (!CanWrite)
            return new Result() { Successful = false, Message = "Requirements to write device parameter not met." };

        await TaskContext.ToThreadPool();

        IResult? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterWriter.WriteDeviceParameterValueAsync(parameterIdentifier, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return returnValue;
    }

    /// <summary>
    /// Writes the given array parameters for the single instance selected by instanceNumber, using
    /// the same guard, timeout and ExecuteSafeAsync pattern as the other writes.
    /// </summary>
    public async Task<IResult> WriteDeviceArrayParameterValueAsync(
        IReadOnlyList<IParameter> parameters,
        ushort instanceNumber,
        CancellationToken ct = default)
    {
        if (!CanWrite)
            return new Result() { Successful = false, Message = "Requirements to write device parameter not met." };

        await TaskContext.ToThreadPool();

        IResult? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterWriter
                .WriteArrayDeviceParameterValuesAsync(parameters, instanceNumber, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return returnValue;
    }

    public async Task<IResult> WriteDeviceParameterValueAsync(IParameter? parameter,
        CancellationToken ct = default)
    {
        if (!CanWrite)
            return new Result() { Successful = false, Message = "Requirements to write device parameter not met." };

        await TaskContext.ToThreadPool();

        IResult? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceParameterWriter.WriteDeviceParameterValueAsync(parameter, ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;
            return Task.CompletedTask;
        }, Messenger);

        return returnValue;
    }

    public bool CanDiagnose => CanCommunicate;

    public virtual bool CanDiagnoseApSystem => CanCommunicate;
    /// <summary>
    /// Error-log and system-state operations need both a live connection and a device for which
    /// IsMasterDevice() is true. On any other device these flags stay false even while
    /// CanCommunicate is true.
    /// </summary>
    public bool CanResetErrorLog => CanCommunicate && _device.IsMasterDevice();

    public bool CanReadErrorLog => CanCommunicate && _device.IsMasterDevice();

    public bool CanGetSystemState => CanCommunicate && _device.IsMasterDevice();

    public bool CanSetSystemState => CanCommunicate && _device.IsMasterDevice();

    /// <summary>
    /// Holds the last successful diagnosis read. It is unset until GetDiagnosisAsync first
    /// succeeds.
    /// </summary>
    public IReadOnlyList<ApDiagnosis> Diagnosis { get; private set; }

    public async Task<IResult<IReadOnlyList<ApDiagnosis>>> GetDiagnosisAsync(
        CancellationToken ct = default)
    {
        if (!CanDiagnose)
            return new Result<IReadOnlyList<ApDiagnosis>>()
                { Successful = false, Message = "Requirements to diagnose device not met." };

        await TaskContext.ToThreadPool();

        IResult<IReadOnlyList<ApDiagnosis>>? returnValue = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            returnValue = DeviceDiagnosisReader
                .GetDiagnosisAsync(ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;

            // Diagnosis is replaced only on success, so a failed read leaves the previous list in
            // place for observers.
            if (returnValue.Successful)
                Diagnosis = returnValue.Data;

            return Task.CompletedTask;
        }, Messenger);

        return returnValue;
    }

    public async Task<IResult<ApErrorLog>> GetErrorLogAsync(
        CancellationToken ct = default)
    {
        if (!CanReadErrorLog)
            return new Result<ApErrorLog>()
                { Successful = false, Message = "Requirements to read error log not met." };

        await TaskContext.ToThreadPool();

        IResult<ApErrorLog>? result = null;
        await CommunicationHelper.ExecuteSafeAsync(() =>
        {
            // Subclasses return raw error-log entries. This method wraps them into an ApErrorLog
            // only when the inner result is non-null and successful.
            var returnValue = GetErrorLogImplAsync(ct)
                .ResultEx(OnlineModeManager.DeviceCommunicationTimeoutMillis).Value;

            if (returnValue is { Successful: true })
            {
                result = new EngpWorkflowResult<ApErrorLog>()
                {
                    Successful = true,
                    Data = new ApErrorLog(returnValue.Data),
                };
            }
            else
            {
                result = new Result<ApErrorLog>()
                {
                    Successful = false,
                    Message = returnValue != null ? returnValue.Message : string.Empty
                };
            }

            return Task.CompletedTask;
        }, Messenger);

        return result;
    }

    public async Task<IResult> ResetErrorLogAsync(
        CancellationToken ct = default)
    {
        if (!CanResetErrorLog)
            return new Result() { Successful = false, Message = "Requirements to reset error log not met." };

        await TaskContext.ToThreadPool();

        // Unlike the parameter and diagnosis calls, the Impl call is awaited directly, without
        // CommunicationHelper.ExecuteSafeAsync or the timeout, so any such handling is left to the
        // implementation. The same applies to the system-state methods below.
        return await ResetErrorLogImplAsync(ct);
    }

    public async Task<IResult<ApSystemState>> GetSystemStateAsync(CancellationToken ct = default)
    {
        if (!CanGetSystemState)
            return new Result<ApSystemState>()
                { Successful = false, Message = "Requirements to get AP system state not met." };

        await TaskContext.ToThreadPool();

        return await GetSystemStateImplAsync(ct);
    }

    public async Task<IResult<ApSystemState>> SetSystemStateAsync(
        ApSystemState systemState,
        CancellationToken ct = default)
    {
        if (!CanSetSystemState)
            return new Result<ApSystemState>()
                { Successful = false, Message = "Requirements to set AP system state not met." };

        await TaskContext.ToThreadPool();

        return await SetSystemStateImplAsync(systemState, ct);
    }

    public virtual bool CanScan => CanCommunicate;

    public bool CanCommunicate
    {
        // A disposed device reports false even if the connection flag is still set. The
        // OnPropertyChanged override raises the change for this property when IsDisposed changes.
        get => !IsDisposed && _canCommunicate;

        private set
        {
            if (_canCommunicate == value)
                return;

            // The notifications that follow cover the properties whose getters read
            // CanCommunicate, so bound views re-query them together. Listeners reading CanForce or
            // CanReadIO here can trigger the lazy force-parameter lookup or the channel load.
            _canCommunicate = value;

            OnPropertyChanged(nameof(CanCommunicate));
            OnPropertyChanged(nameof(CanIdentify));
            OnPropertyChanged(nameof(CanDiagnose));
            OnPropertyChanged(nameof(CanDiagnoseApSystem));
            OnPropertyChanged(nameof(CanResetErrorLog));
            OnPropertyChanged(nameof(CanReadErrorLog));
            OnPropertyChanged(nameof(CanRead));
            OnPropertyChanged(nameof(CanWrite));
            OnPropertyChanged(nameof(CanScan));
            OnPropertyChanged(nameof(CanReadInputs));
            OnPropertyChanged(nameof(CanReadOutputs));
            OnPropertyChanged(nameof(CanReadIO));
            OnPropertyChanged(nameof(CanForce));
            OnPropertyChanged(nameof(CanUnforce));
            OnPropertyChanged(nameof(CanGetSystemState));
        }
    }

    public abstract IDeviceParameterReader DeviceParameterReader { get; }

    public abstract IDeviceParameterWriter DeviceParameterWriter { get; }

    public abstract IDeviceDiagnosisReader DeviceDiagnosisReader { get; }

    public abstract Task<IResult> EnableIdentificationAsync(bool enableIdentification, CancellationToken ct = default);

    protected abstract Task<IResult<IReadOnlyList<ApErrorLogEntry>>> GetErrorLogImplAsync(
        CancellationToken ct = default);

    public abstract Task<IResult<ApSystemDiagnosisResult>> GetApSystemDiagnosisAsync(
        IReadOnlyList<ApDiagnosisDeviceSpecification> devicesToDiagnose,
        CancellationToken ct = default);

    protected abstract Task<IResult<ApSystemState>> GetSystemStateImplAsync(CancellationToken ct = default);

    protected abstract Task<IResult<ApSystemState>> SetSystemStateImplAsync(ApSystemState systemState,
        CancellationToken ct = default);

    protected abstract Task<IResult> ResetErrorLogImplAsync(CancellationToken ct = default);

    public abstract bool SupportsScanData<TScanData>();

    public abstract Task<IResult<TScanData>> ScanDeviceAsync<TScanData>(
        CancellationToken ct = default);

    public abstract Task<IResult> RestartSystemAsync();

    public abstract Task<IResult> ResetSystemAsync();

    public abstract Task<IResult<byte[]>> ReadInputsAsync(CancellationToken ct = default);

    public abstract Task<IResult<byte[]>> ReadOutputsAsync(CancellationToken ct = default);

    public abstract Task<IResult<IOData>> ReadIOAsync(CancellationToken ct = default);

    public IMessenger? Messenger
    {
        get => _messenger;
        set
        {
            // The handler is deregistered from the old messenger before the replacement, so a
            // replaced messenger no longer changes this device's connection state.
            _messenger?.Deregister<DataMessageArgs<bool>>(MessageTypes.DeviceConnectionEstablishedChanged,
                OnDeviceConnectionEstablishedChanged);

            _messenger = value;

            _messenger?.Register<DataMessageArgs<bool>>(MessageTypes.DeviceConnectionEstablishedChanged,
                OnDeviceConnectionEstablishedChanged);

            // Asks the new messenger for the current connection state. Without this, the device
            // would stay non-communicating until the next change message arrived. The callback
            // sets IsDeviceConnectionEstablished. Assigning null only deregisters, so the last
            // known connection state is kept.
            _messenger?.SendRequest(MessageTypes.DeviceConnectionEstablishedRequest, this,
                new RequestMessageArgs<bool>(
                    isEstablished => { IsDeviceConnectionEstablished = isEstablished; }));
        }
    }

    /// <summary>
    /// Invoked for each DeviceConnectionEstablishedChanged message on the current messenger, and it
    /// forwards the payload into the connection flag.
    /// </summary>
    private void OnDeviceConnectionEstablishedChanged(object sender, DataMessageArgs<bool> args)
    {
        IsDeviceConnectionEstablished = args.Data;
    }

    protected override void OnPropertyChanged(
        [CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // CanCommunicate depends on IsDisposed, so disposing the device also announces that
        // CanCommunicate has changed. Only CanCommunicate is raised here, not the flags derived
        // from it.
        if (propertyName == nameof(IsDisposed)) OnPropertyChanged(nameof(CanCommunicate));
    }

    #region IIODevice

    /// <summary>
    /// Each read evaluates the cached channel list again, so a device with only input channels
    /// reports CanReadInputs true and CanReadOutputs false.
    /// </summary>
    public bool CanReadInputs => CanReadIO && IOChannels.Any(x => x.Direction == ChannelDirection.In);
    public bool CanReadOutputs => CanReadIO && IOChannels.Any(x => x.Direction == ChannelDirection.Out);

    /// <summary>
    /// Because CanCommunicate is checked first and short-circuits, the channel list is not loaded
    /// while the device cannot communicate.
    /// </summary>
    public bool CanReadIO => CanCommunicate && IOChannels.Any();

    /// <summary>
    /// Force and unforce share one requirement. The device must communicate and must expose both
    /// force parameters found by HasAllNeededForceParameters.
    /// </summary>
    public bool CanForce => CanCommunicate && HasAllNeededForceParameters;

    public bool CanUnforce => CanCommunicate && HasAllNeededForceParameters;

    private bool HasAllNeededForceParameters
    {
        get
        {
            if (_hasForceParameters.HasValue)
                return _hasForceParameters.Value;

            var parameters = _device.GetDeviceParameters();
            // Looks up the device parameters with ids 20081u and 20082u; a device without either
            // one can't be forced.
            var forceMaskParameters =
                parameters.FirstOrDefault(parameter => parameter.GetId() == 20081u);
            // Expands the found mask parameter into its per-instance array parameters. When the
            // parameter is missing, the list stays null and the instance count falls back to 0.
            ForceMaskParameters = forceMaskParameters?.ParameterAddress.GetAllInstancesArrayParameters(_device).ToList();
            ForceMaskParameterInstanceCount = (ushort)(ForceMaskParameters?.GetParameterInstanceCount() ?? 0);

            var forceValueParameters = parameters.FirstOrDefault(parameter => parameter.GetId() == 20082u);
            ForceValueParameters = forceValueParameters?.ParameterAddress.GetAllInstancesArrayParameters(_device).ToList();

            // The cache is never cleared, so a later change to the device parameters is not
            // picked up.
            _hasForceParameters = ForceMaskParameters != null && ForceValueParameters != null;
            return _hasForceParameters.Value;
        }
    }

    /// <summary>
    /// swapMaskValueForceOrder is passed unchanged to the implementation, which decides how the
    /// mask and value writes are ordered.
    /// </summary>
    public async Task<IResult> ForceAsync(IEnumerable<IIoForceData> channelsToForce,
        CancellationToken ct = default, bool swapMaskValueForceOrder = false)
    {
        if(!CanForce)
            return new Result { Successful = false, Message = "Requirements to force not met." };
        
        return await ForceImplAsync(channelsToForce, ct, swapMaskValueForceOrder);
    }

    protected abstract Task<IResult> ForceImplAsync(IEnumerable<IIoForceData> channelsToForce,
        CancellationToken ct = default, bool swapMaskValueForceOrder = false);

    public async Task<IResult> UnforceAsync(IEnumerable<IChannelDefinition> channelsToUnforce,
        CancellationToken ct = default)
    {
        if(!CanUnforce)
            return new Result { Successful = false, Message = "Requirements to unforce not met." };
        
        return await UnforceImplAsync(channelsToUnforce, ct);
    }

    protected abstract Task<IResult> UnforceImplAsync(IEnumerable<IChannelDefinition> channelsToUnforce,
        CancellationToken ct = default);

    /// <summary>
    /// Shares CanUnforce with UnforceAsync, so it also needs both force parameters to be present.
    /// </summary>
    public async Task<IResult> UnforceAllAsync(CancellationToken ct = default)
    {
        if(!CanUnforce)
            return new Result { Successful = false, Message = "Requirements to unforce all not met." };

        return await UnforceAllImplAsync(ct);
    }

    protected abstract Task<IResult> UnforceAllImplAsync(CancellationToken ct = default);

    #endregion IIODevice

    #region IFileSupport

    public bool CanReadFile => CanCommunicate;

    /// <summary>
    /// Only CanCommunicate gates file reads. The identifier is passed unchanged to
    /// ReadFileImplAsync.
    /// </summary>
    public async Task<IResult<byte[]>> ReadFileAsync(string fileIdentifier, CancellationToken ct = default)
    {
        if(!CanReadFile)
            return new Result<byte[]> { Successful = false, Message = "Requirements to read files not met." };
        
        return await ReadFileImplAsync(fileIdentifier, ct);
    }

    protected abstract Task<IResult<byte[]>> ReadFileImplAsync(
        string fileIdentifier, CancellationToken ct = default);

    #endregion IFileSupport

    /// <summary>
    /// Exposes the inherited IsDisposed through the IOnlineDevice interface without adding a public
    /// member on the class itself.
    /// </summary>
    bool IOnlineDevice.IsDisposed => IsDisposed;
}
