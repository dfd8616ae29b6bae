using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using TextMessageArgs = Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs;

namespace Zallevia.Tool.CmmtAs.Communication
{
    /// <summary>
    /// Parameter access for the drive over Connection.Client, with up to three independent cyclic
    /// reads, each tracked by its own stop handle.
    /// </summary>
    public class CmmtAsParameterisation : IParameterisation, INeedMessenger
    {
        IMessenger _messenger;
        /// <summary>
        /// Each handle is non-null only while its cyclic read is running; the matching Start
        /// refuses to start a second read while it is set.
        /// </summary>
        IStoppable _cyclicParametersRead1Stoppable;
        IStoppable _cyclicParametersRead2Stoppable;
        IStoppable _cyclicParametersRead3Stoppable;

        public IConnection Connection { get; set; }

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // The old messenger is deregistered before being replaced, so one instance is
                // never registered with two messengers at once.
                if (_messenger != null)
                {
                    MessengerDeregister();
                }
                _messenger = value;
                if (_messenger != null)
                {
                    MessengerRegister();
                }
            }
        }
        public IHostServicesProvider HostServicesProvider { get; set; }

        /// <summary>
        /// Messenger is assigned through its setter, so registration also runs when the object is
        /// constructed.
        /// </summary>
        public CmmtAsParameterisation(IConnection connection, IMessenger messenger)
        {
            Connection = connection;
            Messenger = messenger;
        }

        /// <summary>
        /// Starts the asynchronous read process of the given parameter.
        /// </summary>
        /// <param name="parameter">The parameter that should be read.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the status information of the read process.
        /// </para>
        /// </param>
        public void ReadParameterAsync(IToolParameter parameter, Action<IParameterisationResult> callback)
        {
            // Wraps the single parameter in a list so that single and multiple reads share one
            // path, including failure reporting and silent handling.
            List<IToolParameter> parameters = new List<IToolParameter>
            {
                parameter
            };
            ReadParametersAsync(parameters, callback);
        }

        /// <summary>
        /// Starts the asynchronous write process of the given parameter.
        /// </summary>
        /// <param name="parameter">The parameter that should be written.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the status information of the write process.
        /// </para>
        /// </param>
        public void WriteParameterAsync(IToolParameter parameter, Action<IParameterisationResult> callback)
        {
            // Wraps the single parameter in a list so that single and multiple writes share one
            // path and are reported the same way.
            List<IToolParameter> parameters = new List<IToolParameter>
            {
                parameter
            };
            WriteParametersAsync(parameters, callback);
        }

        /// <summary>
        /// Starts the asynchronous read process of the given parameters.
        /// </summary>
        /// <param name="parameters">The parameters that should be read.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the status information of the read process.
        /// </para>
        /// </param>
        /// <param name="silent">Determines whether to write logs silently (without popup).</param>
        public void ReadParametersAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback, bool silent = false)
        {
            // Both checks are needed, because a client object can exist while disconnected. If
            // either fails, the callback gets null rather than a result, so callers must handle
            // null.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.ReadAllParametersFromDeviceAsync<Messages.CmmtAsReadParameterMessage, Messages.CmmtAsReadParameterArrayMessage>(parameters, (result) =>
                {
                    // An access counts as failed if it has no result, if the transfer did not
                    // succeed, or if the drive returned a non-zero error code. For example, three
                    // parameters with results null, unsuccessful, and Error 5 count as 3.
                    int numberOfFaultReadAccesses = result.Parameters.Count(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0);
                    string textForPopUp = string.Format(Translation.CmmtAsParameterisationNumParamsNotReadText, numberOfFaultReadAccesses) + Environment.NewLine;
                    string textForLogging = string.Format("Number of parameters that could not be read = {0}\n", numberOfFaultReadAccesses);
                    // This uses the same predicate as the count above, so the list of identifiers
                    // always matches the reported number.
                    foreach (var parameterResult in result.Parameters.Where(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0))
                    {
                        string parameterIdentifier = string.Format("{0}", parameterResult.Key.ParameterIdentifier);
                        // The return code is shown only when the transfer succeeded but Error is
                        // non-zero; in that case the text is like "P1 -> RC = 5; ". For a null or
                        // unsuccessful result only "; " follows the identifier.
                        string rcString = parameterResult.Value != null && parameterResult.Value.ParameterisationSuccessful ? string.Format(" -> RC = {0}; ", parameterResult.Value.Error) : "; ";
                        textForPopUp += parameterIdentifier;
                        textForPopUp += rcString;
                        textForLogging += parameterIdentifier;
                        textForLogging += rcString;
                    }

                    // Only show the parameter result dialog box outside silent mode
                    // and if there is at least one parameter read failure
                    if (silent == false && numberOfFaultReadAccesses > 0)
                    {
                        Messenger.Send(MessageTypeDefines.ShowInfoBox,
                            new InfoBoxMessageArgs(
                                InfoBoxMessageArgs.InfoBoxTypeDefine.Information,
                                Translation.CmmtAsParameterisationReadFinishedText,
                                textForPopUp,
                                LoggingLevel.Debug,
                                textForLogging));
                    }

                    // The log report is sent on every completion, even with zero failures and in
                    // silent mode; silent only suppresses the popup.
                    ReportCommunicationResult("Read finished: " + textForLogging, LoggingLevel.Debug, textForLogging);
                    // The callback runs after reporting, so the log entry exists before the caller
                    // reacts to the result.
                    callback?.Invoke(result);
                }, null);
                return;
            }
            callback?.Invoke(null);
        }

        /// <summary>
        /// Starts a repeating read of the given parameters, with waitTime passed as both the first
        /// delay and the period. Returns false, and invokes the callback once with null, if not
        /// connected or if this read is already running.
        /// </summary>
        public bool StartCyclicParametersRead1(IEnumerable<IToolParameter> allReadableParameters, int waitTime, Action<IParameterisationResult> callback)
        {
            if (Connection.Client != null && Connection.IsConnected && _cyclicParametersRead1Stoppable == null)
            {
                // The stop handle returned here is kept so StopCyclicParametersRead1 can end the
                // repetition. Each cycle reports failures to the log only, never as a popup.
                _cyclicParametersRead1Stoppable = Connection.Client.ReadAllParametersFromDeviceAsync<Messages.CmmtAsReadParameterMessage, Messages.CmmtAsReadParameterArrayMessage>(allReadableParameters, null, (result) =>
                {
                    int numberOfFaultReadAccesses = result.Parameters.Count(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0);
                    string textForLogging = string.Format("Number of parameters that could not be read = {0}\n", numberOfFaultReadAccesses);
                    foreach (var parameterResult in result.Parameters.Where(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0))
                    {
                        textForLogging += string.Format("{0}", parameterResult.Key.ParameterIdentifier);
                        textForLogging += parameterResult.Value != null && parameterResult.Value.ParameterisationSuccessful ? string.Format(" -> RC = {0}; ", parameterResult.Value.Error) : "; ";
                    }

                    ReportCommunicationResult("Read finished: " + textForLogging, LoggingLevel.Debug, textForLogging);
                    callback?.Invoke(result);
                }, true, waitTime, waitTime);
                // Returning true means the read was scheduled, not that any read has completed
                // yet.
                return true;
            }
            callback?.Invoke(null);
            return false; 
        }

        /// <summary>
        /// Stops cyclic read 1 and clears its handle so it can be started again. Returns false if
        /// it was not running; otherwise it returns the result of Stop.
        /// </summary>
        public bool StopCyclicParametersRead1()
        {
            if (_cyclicParametersRead1Stoppable != null)
            {
                bool result = _cyclicParametersRead1Stoppable.Stop();
                // The handle is cleared even if Stop returns false, so a later start is never
                // blocked by a stale handle.
                _cyclicParametersRead1Stoppable = null;
                return result;
            }
            return false;
        }

        /// <summary>
        /// Same as read 1 but with its own handle, so monitor parameters can be polled alongside
        /// the read-1 set.
        /// </summary>
        public bool StartCyclicParametersRead2(IEnumerable<IToolParameter> monitorParameters, int waitTime, Action<IParameterisationResult> callback)
        {
            if (Connection.Client != null && Connection.IsConnected && _cyclicParametersRead2Stoppable == null)
            {
                _cyclicParametersRead2Stoppable = Connection.Client.ReadAllParametersFromDeviceAsync<Messages.CmmtAsReadParameterMessage, Messages.CmmtAsReadParameterArrayMessage>(monitorParameters, null, (result) =>
                {
                    int numberOfFaultReadAccesses = result.Parameters.Count(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0);
                    string textForLogging = string.Format("Number of parameters that could not be read = {0}\n", numberOfFaultReadAccesses);
                    foreach (var parameterResult in result.Parameters.Where(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0))
                    {
                        textForLogging += string.Format("{0}", parameterResult.Key.ParameterIdentifier);
                        textForLogging += parameterResult.Value != null && parameterResult.Value.ParameterisationSuccessful ? string.Format(" -> RC = {0}; ", parameterResult.Value.Error) : "; ";
                    }

                    ReportCommunicationResult("Read finished: " + textForLogging, LoggingLevel.Debug, textForLogging);
                    callback?.Invoke(result);
                }, true, waitTime, waitTime);
                return true;
            }
            callback?.Invoke(null);
            return false;
        }

        /// <summary>
        /// Stops cyclic read 2 and clears its handle; it returns false if the read was not running.
        /// </summary>
        public bool StopCyclicParametersRead2()
        {
            if (_cyclicParametersRead2Stoppable != null)
            {
                bool result = _cyclicParametersRead2Stoppable.Stop();
                _cyclicParametersRead2Stoppable = null;
                return result;
            }
            return false;
        }

        /// <summary>
        /// A third independent cyclic read with its own handle; the same start rules and logging as
        /// read 1 apply.
        /// </summary>
        public bool StartCyclicParametersRead3(IEnumerable<IToolParameter> monitorParameters, int waitTime, Action<IParameterisationResult> callback)
        {
            if (Connection.Client != null && Connection.IsConnected && _cyclicParametersRead3Stoppable == null)
            {
                _cyclicParametersRead3Stoppable = Connection.Client.ReadAllParametersFromDeviceAsync<Messages.CmmtAsReadParameterMessage, Messages.CmmtAsReadParameterArrayMessage>(monitorParameters, null, (result) =>
                {
                    int numberOfFaultReadAccesses = result.Parameters.Count(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0);
                    string textForLogging = string.Format("Number of parameters that could not be read = {0}\n", numberOfFaultReadAccesses);
                    foreach (var parameterResult in result.Parameters.Where(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0))
                    {
                        textForLogging += string.Format("{0}", parameterResult.Key.ParameterIdentifier);
                        textForLogging += parameterResult.Value != null && parameterResult.Value.ParameterisationSuccessful ? string.Format(" -> RC = {0}; ", parameterResult.Value.Error) : "; ";
                    }

                    ReportCommunicationResult("Read finished: " + textForLogging, LoggingLevel.Debug, textForLogging);
                    callback?.Invoke(result);
                }, true, waitTime, waitTime);
                return true;
            }
            callback?.Invoke(null);
            return false;
        }

        /// <summary>
        /// Stops cyclic read 3 and clears its handle; it returns false if the read was not running.
        /// </summary>
        public bool StopCyclicParametersRead3()
        {
            if (_cyclicParametersRead3Stoppable != null)
            {
                bool result = _cyclicParametersRead3Stoppable.Stop();
                _cyclicParametersRead3Stoppable = null;
                return result;
            }
            return false;
        }

        /// <summary>
        /// Stops cyclic reads 1, 2 and 3.
        /// </summary>
        public void CleanUp()
        {
            StopCyclicParametersRead1();
            StopCyclicParametersRead2();
            StopCyclicParametersRead3();
        }

        /// <summary>
        /// Starts the asynchronous activation process of all parameters necessary for the cam table operation mode.
        /// </summary>
        /// <param name="operationMode">The operation mode.</param>
        /// <param name="componentIndexer">The concerning component indexer (motor or axis).</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the information on whether the activation process has been successful.
        /// </para>
        /// </param>
        public void ActivateCamTableParametersAsync(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback)
        {
            // When not connected, the callback receives ErrorNotConnected instead of null, unlike
            // the read and write paths.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.ActivateCamTableParametersAsync<Messages.CmmtAsActivateCamTableParametersMessage>(operationMode, componentIndexer, callback);
                return;
            }
            callback?.Invoke(MethodReturnCode.ErrorNotConnected);
        }

        /// <summary>
        /// Starts the asynchronous activation process of all parameters necessary for a touch probe operation mode.
        /// </summary>
        /// <param name="operationMode">The operation mode.</param>
        /// <param name="componentIndexer">The concerning component indexer (motor or axis).</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the information on whether the activation process has been successful.
        /// </para>
        /// </param>
        public void ActivateTouchProbeParametersAsync(EnumEntry operationMode, ushort componentIndexer, Action<MethodReturnCode> callback)
        {
            // When not connected, the callback receives ErrorNotConnected.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.ActivateTouchProbeParametersAsync<Messages.CmmtAsActivateTouchProbeParametersMessage>(operationMode, componentIndexer, callback);
                return;
            }
            callback?.Invoke(MethodReturnCode.ErrorNotConnected);
        }

        /// <summary>
        /// Starts the asynchronous write process of the given parameters.
        /// </summary>
        /// <param name="parameters">The parameters that should be written.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the status information of the write process.
        /// </para>
        /// </param>
        public void WriteParametersAsync(IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback)
        {
            // When not connected, the callback gets null. Write failures are logged only, never
            // shown in a popup.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.WriteAllParametersToDeviceAsync<Messages.CmmtAsWriteParameterMessage, Messages.CmmtAsWriteParameterArrayMessage>(parameters, (result) =>
                {
                    // A write counts as failed if it has no result, if the transfer did not
                    // succeed, or if the drive returned a non-zero error code.
                    int numberOfFaultWriteAccesses = result.Parameters.Count(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0);
                    string textForLogging = string.Format("Number of parameters that could not be written = {0}\n", numberOfFaultWriteAccesses);
                    foreach (var parameterResult in result.Parameters.Where(x => x.Value == null || x.Value.ParameterisationSuccessful == false || x.Value.Error != 0))
                    {
                        textForLogging += string.Format("{0}", parameterResult.Key.ParameterIdentifier);
                        textForLogging += parameterResult.Value != null && parameterResult.Value.ParameterisationSuccessful ? string.Format(" -> RC = {0}; ", parameterResult.Value.Error) : "; ";
                    }

                    ReportCommunicationResult("Write finished: " + textForLogging, LoggingLevel.Debug, textForLogging);
                    callback?.Invoke(result);
                });
                return;
            }
            callback?.Invoke(null);
        }

        /// <summary>
        /// Starts the asynchronous removing process of the given parameter set
        /// </summary>
        /// <param name="requestedSlotIndex">The slot index that should be removed.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the result information that describes whether the removing process has been successful.
        /// </para>
        /// </param>
        public void RemoveParameterSet(ushort requestedSlotIndex, Action<MethodReturnCode> callback)
        {
            // The drive's return code is passed straight through to the callback; without a
            // connection, the callback gets ErrorNotConnected.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.RemoveParameterSet<Messages.CmmtAsRemoveParameterSetMessage>(requestedSlotIndex, (code) =>
                    {
                        callback?.Invoke(code);
                    });
                return;
            }
            callback?.Invoke(MethodReturnCode.ErrorNotConnected);
        }

        /// <summary>
        /// Starts the asynchronous removing process of the given application information
        /// </summary>
        /// <param name="requestedSlotIndex">The slot index that should be removed.</param>
        /// <param name="callback">The callback that is used after the asynchronous task has been completed.
        /// <para>
        /// Passes over the result information that describes whether the removing process has been successful.
        /// </para>
        /// </param>
        public void RemoveApplicationInformation(ushort requestedSlotIndex, Action<MethodReturnCode> callback)
        {
            // The drive's return code is passed straight through to the callback; without a
            // connection, the callback gets ErrorNotConnected.
            if (Connection.Client != null && Connection.IsConnected)
            {
                Connection.Client.RemoveApplicationInformation<Messages.CmmtAsRemoveApplicationInformationMessage>(requestedSlotIndex, (code) =>
                    {
                        callback?.Invoke(code);
                    });
                return;
            }
            callback?.Invoke(MethodReturnCode.ErrorNotConnected);
        }

        /// <summary>
        /// The callback is never invoked here.
        /// </summary>
        public void RestoreToFactorySettingsAsync(Action<bool> callback)
        {
            // Nothing to do here...
        }

        void MessengerDeregister()
        { }
        void MessengerRegister()
        { }

        /// <summary>
        /// Send information message to UI.
        /// </summary>
        /// <param name="text">Text to show in status bar.</param>
        /// <param name="loggingLevel">
        /// The logging level for this message.
        /// <para>Enables the call chain UI -> logger -> observer.</para>
        /// </param>
        /// <param name="loggingMessage">
        /// The message to be directly passed to the logger output.
        /// <para>Enables the call chain UI -> logger -> observer.</para>
        /// </param>
        void ReportCommunicationResult(string text, LoggingLevel loggingLevel, string loggingMessage)
        {
            // Sent as CommunicationErrorDetected even when nothing failed, carrying the status
            // text and the separate logger message.
            Messenger.Send(MessageTypeDefines.CommunicationErrorDetected,
                          new TextMessageArgs(text, loggingLevel, loggingMessage));
        }
    }
}
