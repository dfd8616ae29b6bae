using System;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Logic.Elements;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Logging;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.LiveModeHandler
{
#if false // Repeats ILiveModeManager of 064 (same namespace, fuller), which 064's message names use; that one is built.
    public interface ILiveModeManager : IManager
    {
        bool IsCyclicDiagnosisReadEnabled { set; get; }

        bool IsCyclicParameterReadEnabled { set; get; }

        bool IsCyclicReadParameterMonitoringEnabled { set; get; }

        void RegisterUrgentUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);
        void DeregisterUrgentUpdateSet(object token);

        void RegisterFastUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);
        void DeregisterFastUpdateSet(object token);

        void RegisterSlowUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses);
        void DeregisterSlowUpdateSet(object token);
    }
#endif

    [EssentialForLogicModuleAddressStrings()]
    public class LiveModeManager : ILiveModeManager
    {
        /// <summary>
        /// These are guessed costs in milliseconds: 7 ms to transfer one parameter and 50 ms of
        /// overhead for each message. They feed the interval formula.
        /// </summary>
        public const double GuessedTimeForSingleParameterTransfer = 7; //ms

        public const double GuessedMessageOverHead = 50;
        public const int MinimumParameterUpdateTime = 1;
        /// <summary>
        /// The target time for one full pass of each tier, in milliseconds: urgent 400, fast 10000,
        /// slow 60000.
        /// </summary>
        public const int FastMaxParameterUpdateTimeForOneParameter = 10000;
        private const int UrgentMaxParameterUpdateTimeForOneParameter = 400;
        private const int SlowMaxParameterUpdateTimeForOneParameter = 60000;

        private readonly ILogic _logic;

        private Action<IParameterisationResult> _readParametersResultCallback;
        private Action<IDiagnosisMessageResult> _readDiagnosisResultCallback;

        /// <summary>
        /// If set to false, the cyclic diagnosis read is stopped.
        /// If true, the cyclic diagnosis read is re-/started.
        /// </summary>
        private bool _isCyclicDiagnosisReadEnabled = true;

        private bool _isCyclicParameterReadEnabled = true;

        private bool _isCyclicReadParameterMonitoringEnabled = true;


        private readonly Dictionary<object, IEnumerable<ParameterAddress>> _urgentRegisteredParametersDictionary =
            new Dictionary<object, IEnumerable<ParameterAddress>>();

        private readonly Dictionary<object, IEnumerable<ParameterAddress>> _fastRegisteredParametersDictionary =
            new Dictionary<object, IEnumerable<ParameterAddress>>();

        private readonly Dictionary<object, IEnumerable<ParameterAddress>> _slowRegisteredParametersDictionary =
            new Dictionary<object, IEnumerable<ParameterAddress>>();

        public LiveModeManager(ILogic logic,
            Action<IParameterisationResult> readParametersResultCallback, Action<IDiagnosisMessageResult> readDiagnosisResultCallback)
        {
            _logic = logic;
            _readParametersResultCallback = readParametersResultCallback;
            _readDiagnosisResultCallback = readDiagnosisResultCallback;
        }

        /// <summary>
        /// Client code is notified first, then the slow-tier message is sent. Both steps are
        /// skipped silently when their targets are null.
        /// </summary>
        private void ReadParametersSlowLiveModeResultCallback(IParameterisationResult result)
        {
            // Notify client code.
            _readParametersResultCallback?.Invoke(result);
            // The flag is true only when the whole read succeeded and every parameter reports
            // success. A null result or a null parameter list gives false. A parameter with a null
            // value also gives false, because null is not equal to Success.
            Messenger?.Send(MessageTypeDefines.SlowLiveModeHasNewData,
                        new BoolMessageArgs((result != null
                            && (MethodReturnCode)result.AckCode == MethodReturnCode.Success
                            && result.Parameters != null
                            && result.Parameters.All(x => x.Value?.Error == MethodReturnCode.Success)),
                        LoggingLevel.All, null));
        }

        private void ReadParametersFastLiveModeResultCallback(IParameterisationResult result)
        {
            // Notify client code.
            _readParametersResultCallback?.Invoke(result);
            Messenger?.Send(MessageTypeDefines.FastLiveModeHasNewData,
                        new BoolMessageArgs((result != null
                            && (MethodReturnCode)result.AckCode == MethodReturnCode.Success
                            && result.Parameters != null
                            && result.Parameters.All(x => x.Value?.Error == MethodReturnCode.Success)),
                        LoggingLevel.All, null));
        }

        private void ReadParametersUrgentLiveModeResultCallback(IParameterisationResult result)
        {
            // Notify client code.
            _readParametersResultCallback?.Invoke(result);
            Messenger?.Send(MessageTypeDefines.UrgentLiveModeHasNewData,
                        new BoolMessageArgs((result != null
                            && (MethodReturnCode)result.AckCode == MethodReturnCode.Success
                            && result.Parameters != null
                            && result.Parameters.All(x => x.Value?.Error == MethodReturnCode.Success)),
                        LoggingLevel.All, null));
        }

        /// <summary>
        /// Diagnosis results go only to the client callback; no message is sent for them.
        /// </summary>
        private void ReadDiagnosisLiveModeResultCallback(IDiagnosisMessageResult result)
        {
            // Notify client code.
            _readDiagnosisResultCallback?.Invoke(result);
        }

        #region ILiveModeManager

        public bool IsCyclicParameterReadEnabled
        {
            set
            {
                // Setting the same value again does nothing. Any change re-evaluates all three
                // tiers, because each Toggle checks its own enable flag.
                if (_isCyclicParameterReadEnabled != value)
                {
                    _isCyclicParameterReadEnabled = value;
                    ToggleSlowCyclicParametersReading();
                    ToggleFastCyclicParametersReading();
                    ToggleUrgentCyclicParametersReading();
                }
            }
            get { return _isCyclicParameterReadEnabled; }
        }

        public bool IsCyclicReadParameterMonitoringEnabled
        {
            set
            {
                // Changing this flag also re-evaluates the slow tier, even though the slow tier
                // does not depend on it.
                if (_isCyclicReadParameterMonitoringEnabled != value)
                {
                    _isCyclicReadParameterMonitoringEnabled = value;
                    ToggleSlowCyclicParametersReading();
                    ToggleFastCyclicParametersReading();
                    ToggleUrgentCyclicParametersReading();
                }
            }
            get { return _isCyclicReadParameterMonitoringEnabled; }
        }

        private void RestartSlowCyclicParametersReading()
        {
            if (_logic.LogicOnlineState != LogicOnlineState.Live)
            {
                return;
            }

            // The slow tier is governed by IsCyclicParameterReadEnabled, while the fast and urgent
            // tiers are governed by IsCyclicReadParameterMonitoringEnabled.
            if (!IsCyclicParameterReadEnabled)
            {
                return;
            }

            // Stopping before starting replaces a running read with one built from the current
            // parameter set and interval.
            this.StopSlowCyclicParametersReading();
            this.StartSlowCyclicParametersReading();
        }

        private void StartSlowCyclicParametersReading()
        {
            var parameters = SlowParameters.ToList();
            var averageMessageContentCount = AverageMessageContentCount(parameters);
            // Messages needed for one pass: parameter count over the per-message capacity,
            // truncated and never below 1. Example: 100 parameters with a capacity of 40 gives
            // 100/40 = 2.5, truncated to 2; 30 parameters gives 0.75, raised to 1.
            var messageDivider = Math.Max(1d, Math.Truncate(parameters.Count / (double)averageMessageContentCount));

            // st each message includes several parameters whereas each parameter is read separately 
            var maxParameterUpdateTime = (parameters.Count * GuessedTimeForSingleParameterTransfer);
            var messageOverHead = Math.Max(1, Math.Round(messageDivider * GuessedMessageOverHead));
            // Message overhead
            var intervalTimePerMessage = Math.Max(MinimumParameterUpdateTime, (int)((SlowMaxParameterUpdateTimeForOneParameter - maxParameterUpdateTime - messageOverHead) / messageDivider));

            // Slow, fast and urgent each use their own numbered cyclic read (1, 2 and 3), so each
            // tier can be stopped and restarted without touching the others. Every step is
            // null-conditional, so nothing is read when no communication object is available.
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StartCyclicParametersRead1(parameters, intervalTimePerMessage, ReadParametersSlowLiveModeResultCallback);
        }

        private void StopSlowCyclicParametersReading()
        {
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StopCyclicParametersRead1();
        }

        private void ToggleSlowCyclicParametersReading()
        {
            // Starts the read when live and enabled, otherwise stops it. Unlike Restart, it does
            // not stop first when the read is already running.
            if (_logic.LogicOnlineState == LogicOnlineState.Live && IsCyclicParameterReadEnabled)
            {
                this.StartSlowCyclicParametersReading();
            }
            else
            {
                this.StopSlowCyclicParametersReading();
            }
        }

        private void RestartFastCyclicParametersReading()
        {
            if (_logic.LogicOnlineState != LogicOnlineState.Live)
            {
                return;
            }

            if (!IsCyclicReadParameterMonitoringEnabled)
            {
                return;
            }

            this.StopFastCyclicParametersReading();
            this.StartFastCyclicParametersReading();
        }

        private void StartFastCyclicParametersReading()
        {
            var parameters = this.FastParameters.ToList();

            var averageMessageContentCount = AverageMessageContentCount(parameters);
            var messageDivider = Math.Max(1d, Math.Truncate(parameters.Count / (double)averageMessageContentCount));

            // st each message includes several parameters whereas each parameter is read separately 
            var maxParameterUpdateTime = (parameters.Count * GuessedTimeForSingleParameterTransfer);
            var messageOverHead = Math.Max(1, Math.Round(messageDivider * GuessedMessageOverHead));
            // Message overhead
            var intervalTimePerMessage = Math.Max(MinimumParameterUpdateTime, (int)((FastMaxParameterUpdateTimeForOneParameter - maxParameterUpdateTime - messageOverHead) / messageDivider));

            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StartCyclicParametersRead2(parameters,intervalTimePerMessage, ReadParametersFastLiveModeResultCallback);
        }

        private void StopFastCyclicParametersReading()
        {
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StopCyclicParametersRead2();
        }

        private void ToggleFastCyclicParametersReading()
        {
            if (_logic.LogicOnlineState == LogicOnlineState.Live && IsCyclicReadParameterMonitoringEnabled)
            {
                this.StartFastCyclicParametersReading();
            }
            else
            {
                this.StopFastCyclicParametersReading();
            }
        }

        private void RestartUrgentCyclicParametersReading()
        {
            if (_logic.LogicOnlineState != LogicOnlineState.Live)
            {
                return;
            }

            if (!IsCyclicReadParameterMonitoringEnabled)
            {
                return;
            }

            this.StopUrgentCyclicParametersReading();
            this.StartUrgentCyclicParametersReading();
        }

        private void StartUrgentCyclicParametersReading()
        {
            var parameters = this.UrgentParameters.ToList();

            var averageMessageContentCount = AverageMessageContentCount(parameters);
            var messageDivider = Math.Max(1d, Math.Truncate(parameters.Count / (double)averageMessageContentCount));

            // st each message includes several parameters whereas each parameter is read separately 
            var maxParameterUpdateTime = (parameters.Count * GuessedTimeForSingleParameterTransfer);
            var messageOverHead = Math.Max(1, Math.Round(messageDivider * GuessedMessageOverHead));
            // Message overhead
            var intervalTimePerMessage = Math.Max(MinimumParameterUpdateTime, (int)((UrgentMaxParameterUpdateTimeForOneParameter - maxParameterUpdateTime - messageOverHead) / messageDivider));

            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StartCyclicParametersRead3(parameters, intervalTimePerMessage, ReadParametersUrgentLiveModeResultCallback);
        }

        /// <summary>
        /// Returns how many parameters fit into one message. It uses 40 when no connection or
        /// buffer size calculator is available. The result is used as a divisor, so if the
        /// calculator returns 0, the count becomes infinity or NaN, and Math.Max then yields
        /// infinity or NaN instead of 1.
        /// </summary>
        private int AverageMessageContentCount(List<IToolParameter> parameters)
        {
            var averageMessageContentCount = 40;
            var CalculatedPackage = CommunicationRequestDelegate?.Invoke()?.Connection?.BufferSizeCalculator;
            if (CalculatedPackage != null)
            {
                averageMessageContentCount = CalculatedPackage.SeparateDataTransferMessage(parameters);
            }

            return averageMessageContentCount;
        }

        private void StopUrgentCyclicParametersReading()
        {
            CommunicationRequestDelegate?.Invoke()?.Parameterisation?.StopCyclicParametersRead3();
        }


        /// <summary>
        /// The urgent set is always made up of the logic's observable and monitor addresses plus
        /// every registered urgent set. Unlike the fast and slow sets, it has no fallback list.
        /// </summary>
        public IEnumerable<IToolParameter> UrgentParameters
        {
            get
            {
                var parameterAddresses = new List<ParameterAddress>();

                var observableParameters = _logic?.ObservableParameterAddresses;
                if (observableParameters != null)
                    parameterAddresses.AddRange(observableParameters);

                var monitorParameterAddresses = _logic?.MonitorParameterAddresses;
                if (monitorParameterAddresses != null)
                    parameterAddresses.AddRange(monitorParameterAddresses);

                List<IEnumerable<ParameterAddress>> urgentRegisteredSets;
                lock (_urgentRegisteredParametersDictionary)
                {
                    urgentRegisteredSets = _urgentRegisteredParametersDictionary.Values.ToList();
                }

                foreach (var urgentRegisteredParameterAddresses in urgentRegisteredSets)
                {
                    if (urgentRegisteredParameterAddresses != null && urgentRegisteredParameterAddresses.Any())
                        parameterAddresses.AddRange(urgentRegisteredParameterAddresses);
                }

                var parameters = new List<IToolParameter>();
                foreach (var parameterAddress in parameterAddresses)
                {
                    // Addresses that cannot be resolved, and parameters marked as not part of the
                    // firmware, are dropped. Distinct removes duplicates that come from
                    // overlapping sets.
                    var toolParameter = _logic?.GetToolParameter(parameterAddress, true);
                    if (toolParameter != null && !toolParameter.IsNotPartOfFirmware)
                    {
                        parameters.Add(toolParameter);
                    }
                }

                return parameters.Distinct();
            }
        }

        public IEnumerable<IToolParameter> FastParameters
        {
            get
            {
                var parameters = new List<IToolParameter>();

                // Once any fast set is registered, only registered addresses are read, even if
                // every registered set is null or empty. Only when nothing is registered is the
                // default list used: readable firmware parameters with DataStorageId 0.
                List<IEnumerable<ParameterAddress>> fastRegisteredSets;
                lock (_fastRegisteredParametersDictionary)
                {
                    fastRegisteredSets = _fastRegisteredParametersDictionary.Values.ToList();
                }

                if (fastRegisteredSets.Any())
                {
                    var parameterAddresses = new List<ParameterAddress>();

                    foreach (var fastRegisteredParameterAddresses in fastRegisteredSets)
                    {
                        if (fastRegisteredParameterAddresses != null && fastRegisteredParameterAddresses.Any())
                            parameterAddresses.AddRange(fastRegisteredParameterAddresses);
                    }

                    foreach (var parameterAddress in parameterAddresses)
                    {
                        var toolParameter = _logic?.GetToolParameter(parameterAddress, true);
                        if (toolParameter != null && !toolParameter.IsNotPartOfFirmware)
                        {
                            parameters.Add(toolParameter);
                        }
                    }
                }
                else
                {
                    parameters.AddRange(_logic.GetDataList(true).Where(x => !x.IsNotPartOfFirmware && x.IsUserReadable && x.DataStorageId == 0).ToList());
                }

                return parameters.Distinct();
            }
        }

        public IEnumerable<IToolParameter> SlowParameters
        {
            get
            {
                var parameters = new List<IToolParameter>();

                // As with the fast tier, a registered set replaces the default list, even if that
                // set is empty. The default list is readable firmware parameters with
                // DataStorageId 1, 50, 51 or 101.
                List<IEnumerable<ParameterAddress>> slowRegisteredSets;
                lock (_slowRegisteredParametersDictionary)
                {
                    slowRegisteredSets = _slowRegisteredParametersDictionary.Values.ToList();
                }

                if (slowRegisteredSets.Any())
                {
                    var parameterAddresses = new List<ParameterAddress>();

                    foreach (var slowRegisteredParameterAddresses in slowRegisteredSets)
                    {
                        if (slowRegisteredParameterAddresses != null && slowRegisteredParameterAddresses.Any())
                            parameterAddresses.AddRange(slowRegisteredParameterAddresses);
                    }

                    foreach (var parameterAddress in parameterAddresses)
                    {
                        var toolParameter = _logic?.GetToolParameter(parameterAddress, true);
                        if (toolParameter != null && !toolParameter.IsNotPartOfFirmware)
                        {
                            parameters.Add(toolParameter);
                        }
                    }
                }
                else
                {
                    parameters.AddRange(_logic.GetDataList(true)
                        .Where(x => !x.IsNotPartOfFirmware && x.IsUserReadable && (x.DataStorageId == 1 || x.DataStorageId == 50 || x.DataStorageId == 51 || x.DataStorageId == 101)).ToList());
                }

                return parameters.Distinct();
            }
        }

        private void ToggleUrgentCyclicParametersReading()
        {
            if (_logic.LogicOnlineState == LogicOnlineState.Live && IsCyclicReadParameterMonitoringEnabled)
            {
                this.StartUrgentCyclicParametersReading();
            }
            else
            {
                this.StopUrgentCyclicParametersReading();
            }
        }

        private void ToggleCyclicDiagnosisReading()
        {
            if (_logic.LogicOnlineState == LogicOnlineState.Live && IsCyclicDiagnosisReadEnabled)
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.StartCyclicDiagnosisRead(ReadDiagnosisLiveModeResultCallback);
            }
            else
            {
                CommunicationRequestDelegate?.Invoke()?.Diagnosis?.StopCyclicDiagnosisRead();
            }
        }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }
        public IMessenger Messenger { get; set; }




        public void Initialise()
        {
        }

        public void Dispose()
        {
        }

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }

        /// <summary>
        /// Restarts the tiers in the order urgent, fast, slow. Each restart does nothing unless the
        /// logic is live and that tier's flag is enabled.
        /// </summary>
        public void RestartParameterReading()
        {
            RestartUrgentCyclicParametersReading();
            RestartFastCyclicParametersReading();
            RestartSlowCyclicParametersReading();
        }

        public void StopParameterReading()
        {
            this.StopUrgentCyclicParametersReading();
            this.StopFastCyclicParametersReading();
            this.StopSlowCyclicParametersReading();
        }
        /// <summary>
        /// Brings each tier in line with the online state and its flag. Use this after the online
        /// state changes.
        /// </summary>
        public void ToggleParameterReading()
        {
            this.ToggleSlowCyclicParametersReading();
            this.ToggleFastCyclicParametersReading();
            ToggleUrgentCyclicParametersReading();
        }

        public void ToggleDiagnosisReading()
        {
            ToggleCyclicDiagnosisReading();
        }

        public void StopDiagnosisReading()
        {
            CommunicationRequestDelegate?.Invoke()?.Diagnosis?.StopCyclicDiagnosisRead();
        }

        public bool IsCyclicDiagnosisReadEnabled
        {
            get { return _isCyclicDiagnosisReadEnabled; }
            set
            {
                // A change starts or stops the diagnosis read at once, depending on the online
                // state.
                if (_isCyclicDiagnosisReadEnabled == value) return;
                _isCyclicDiagnosisReadEnabled = value;
                ToggleCyclicDiagnosisReading();
            }
        }

        /// <summary>
        /// A token keeps only its latest set. The set is copied into a list when it is stored, so
        /// later changes to the caller's sequence are not seen. A null set is stored as null, and
        /// it still counts as a registration, which matters for the fast and slow fallbacks.
        /// </summary>
        public void RegisterUrgentUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses)
        {
            lock (_urgentRegisteredParametersDictionary)
            {
                var restartRequired = false;

                // A restart is needed when the old set or the new set is non-empty. Replacing an
                // empty set with another empty set does not restart anything.
                if (_urgentRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_urgentRegisteredParametersDictionary[token] != null &&
                        _urgentRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _urgentRegisteredParametersDictionary[token] = parameterAddresses != null ? parameterAddresses.ToList() : null;

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }
                else
                {
                    _urgentRegisteredParametersDictionary.Add(token, parameterAddresses != null ? parameterAddresses.ToList() : null);

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }

                // The restart runs while the lock is held. Only the dictionary for this tier is
                // locked; the property getters read it without a lock.
                if (restartRequired)
                    RestartUrgentCyclicParametersReading();
            }
        }

        /// <summary>
        /// Removing a token that is not registered does nothing. The read restarts only when the
        /// removed set had addresses. Removing the last fast or slow token switches that tier back
        /// to its default list, but only on the next restart or toggle.
        /// </summary>
        public void DeregisterUrgentUpdateSet(object token)
        {
            lock (_urgentRegisteredParametersDictionary)
            {
                var restartRequired = false;

                if (_urgentRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_urgentRegisteredParametersDictionary[token] != null &&
                        _urgentRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _urgentRegisteredParametersDictionary.Remove(token);
                }

                if (restartRequired)
                    RestartUrgentCyclicParametersReading();
            }
        }

        public void RegisterFastUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses)
        {
            lock (_fastRegisteredParametersDictionary)
            {
                var restartRequired = false;

                if (_fastRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_fastRegisteredParametersDictionary[token] != null &&
                        _fastRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _fastRegisteredParametersDictionary[token] = parameterAddresses != null ? parameterAddresses.ToList() : null;

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }
                else
                {
                    _fastRegisteredParametersDictionary.Add(token, parameterAddresses != null ? parameterAddresses.ToList() : null);

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }

                if (restartRequired)
                    RestartFastCyclicParametersReading();
            }
        }

        public void DeregisterFastUpdateSet(object token)
        {
            lock (_fastRegisteredParametersDictionary)
            {
                var restartRequired = false;

                if (_fastRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_fastRegisteredParametersDictionary[token] != null &&
                        _fastRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _fastRegisteredParametersDictionary.Remove(token);
                }

                if (restartRequired)
                    RestartFastCyclicParametersReading();
            }
        }

        public void RegisterSlowUpdateSet(object token, IEnumerable<ParameterAddress> parameterAddresses)
        {
            lock (_slowRegisteredParametersDictionary)
            {
                var restartRequired = false;

                if (_slowRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_slowRegisteredParametersDictionary[token] != null &&
                        _slowRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _slowRegisteredParametersDictionary[token] = parameterAddresses != null ? parameterAddresses.ToList() : null;

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }
                else
                {
                    _slowRegisteredParametersDictionary.Add(token, parameterAddresses != null ? parameterAddresses.ToList() : null);

                    if (parameterAddresses != null && parameterAddresses.Any())
                        restartRequired = true;
                }

                if (restartRequired)
                    RestartSlowCyclicParametersReading();
            }
        }

        public void DeregisterSlowUpdateSet(object token)
        {
            lock (_slowRegisteredParametersDictionary)
            {
                var restartRequired = false;

                if (_slowRegisteredParametersDictionary.ContainsKey(token))
                {
                    if (_slowRegisteredParametersDictionary[token] != null &&
                        _slowRegisteredParametersDictionary[token].Any())
                        restartRequired = true;

                    _slowRegisteredParametersDictionary.Remove(token);
                }

                if (restartRequired)
                    RestartSlowCyclicParametersReading();
            }
        }

        #endregion

    }
}
