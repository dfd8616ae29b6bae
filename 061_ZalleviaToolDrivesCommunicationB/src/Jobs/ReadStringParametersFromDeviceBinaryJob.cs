/*
 * Reads string-valued parameters from the device one after another, fetching each string in chunks
 * through an array read message. _parameterIndex selects the current parameter and _startIndex the
 * offset within its string. Each ExecuteMethodImpl call reads one chunk and returns a
 * ParameterisationResult with that chunk's text, an error or an acknowledge code, then advances
 * the offset. StringFinished and IncrementCounterIfNeeded move on to the next parameter once a
 * string ends and mark the calculation finished after the last one. AnswerMethodImpl joins the
 * chunks of each parameter found in ExecuteDataContainer and passes the merged result to both
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>Job class to read string parameters from a device.</summary>
    /// <typeparam name="TTypeReadParameterArrayMessage">Message type to be used.</typeparam>
    public class ReadStringParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage> : BaseBinaryJob
        where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        private readonly IList<IToolParameter> _parameters;
        private readonly Action<IParameterisationResult>? _callback;
        private readonly Action<IParameterisationResult>? _incrementalCallback;
        /// <summary>
        /// Position in _parameters of the parameter currently being read.
        /// </summary>
        private int _parameterIndex;
        /// <summary>
        /// Offset within the current string for the next request; each chunk advances it by its
        /// byte count, and it goes back to 0 whenever a string ends.
        /// </summary>
        private ushort _startIndex;
        /// <summary>
        /// Set by StringFinished, so that IncrementCounterIfNeeded moves to the next parameter only
        /// after the current string is done.
        /// </summary>
        private bool _stringCompleted;

        /// <inheritdoc />
        public string SemanticErrorText => Translation.ReadStringParametersFromDeviceBinaryJobUnexpectedResponseText;

        /// <inheritdoc />
        public string SemanticErrorLogText => "Unexpected response received";


        /// <summary>Constructor.</summary>
        /// <param name="client">Client used to send the job.</param>
        /// <param name="messenger">Messenger to log debugging information.</param>
        /// <param name="parameters">The parameters to be interpreted as strings.</param>
        /// <param name="callback">Callback the job gets executed on ready.</param>
        /// <param name="incrementalCallback">Callback if an iteration is ready.</param>
        /// <param name="isPermanentJob">Flag to indicate that the job is a permanent loop job.</param>
        /// <param name="waitTime">Wait time between the single iterations.</param>
        /// <param name="incrementalWaitTime">Wait time between job execution and incremental result callback.</param>
        public ReadStringParametersFromDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<IToolParameter> parameters, Action<IParameterisationResult>? callback,
                                                       Action<IParameterisationResult>? incrementalCallback, bool isPermanentJob, double waitTime, double incrementalWaitTime) : base(isPermanentJob, waitTime, incrementalWaitTime)
        {
            _client    = client   ;
            _messenger = messenger;
            // Copied to a list because the parameters are addressed by index.
            _parameters = parameters.ToList();
            _callback  = callback ;
            _incrementalCallback = incrementalCallback;
            ResetJob();
        }

        /// <summary>Reset all the internal states of the job.</summary>
        public sealed override void ResetJob()
        {
            // Returns to the first parameter at offset 0; the parameter list itself is kept.
            base.ResetJob();

            _startIndex      = 0;
            _parameterIndex  = 0;
            _stringCompleted = false;
        }

        /// <summary>Execute the result method of the job if ready.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <param name="o">Data container created by <see cref="ExecuteMethodImpl"/></param>
        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            // Merges the chunks of each parameter in the enumeration order of
            // ExecuteDataContainer; chunks "Hel" and then "lo" for one parameter become "Hello".
            var  parameterisationResult = new ParameterisationResult();

            foreach(KeyValuePair<string, object> dataObject in ExecuteDataContainer)
            {
                if(!(dataObject.Value is ParameterisationResult elementParameterisationResult))
                {
                    continue;
                }

                parameterisationResult.AckCode = Math.Max(parameterisationResult.AckCode, elementParameterisationResult.AckCode);
                foreach(var  parameter in elementParameterisationResult.Parameters)
                {
                    if(parameterisationResult.Parameters.ContainsKey(parameter.Key))
                    {
                        var  param = parameterisationResult.Parameters[parameter.Key];
                        // A null value gives null from ?.ToString(), and string concatenation
                        // treats null as empty, so a missing piece adds nothing; Error is
                        // overwritten, so the code from the last chunk remains.
                        param.ElementValue = param.ElementValue?.ToString() + parameter.Value.ElementValue?.ToString();
                        param.Error = parameter.Value.Error;
                    }
                    else
                    {
                        // The first chunk creates a new entry with its timestamp, so the later
                        // concatenation changes only the merged entry and not the iteration
                        // result.
                        parameterisationResult.Parameters.Add(parameter.Key, new ParameterisationElementResult(parameter.Value.Timestamp) { ElementValue = parameter.Value.ElementValue?.ToString(), Error = parameter.Value.Error });
                    }
                }
            }

            // Both callbacks receive the same merged object, the incremental one first.
            _incrementalCallback?.Invoke(parameterisationResult);
            _callback?.Invoke(parameterisationResult);
        }

        /// <summary>Execute the job.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <returns>Data container to be used later on in the process chain.</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var  parameterisationResult = new ParameterisationResult { AckCode = 0 };
            // The chunk size comes from the calculator for the current parameter and becomes the
            // request's MaxCount.
            var  blockSize              = _client.BufferSizeCalculator.GetMaxNumberOfBytesPerMessage(_parameters[_parameterIndex]);

            // The identifier is rebuilt on every call for the current parameter, with its maximum
            // string length including the termination sign, cast to ushort, as the array length.
            var  parameterArrayIdentifier = new ParameterArrayIdentifier(_parameters[_parameterIndex].ParameterIdentifier.DataTypeDefinition, _parameters[_parameterIndex].ParameterIdentifier.AxisId, _parameters[_parameterIndex].ParameterIdentifier.Id,
                                                                         _parameters[_parameterIndex].ParameterIdentifier.Indexer, (ushort)_parameters[_parameterIndex].MaxStringLengthWithTerminationSign, null, null);

            var  message = (IReadParameterArrayMessage)this.CreateMessage<TTypeReadParameterArrayMessage>(new object[] { parameterArrayIdentifier, _messenger });
            message.CommunicationErrorReport = _client;
            message.MaxCount                 = blockSize;
            message.StartIndex               = _startIndex;
            var  stringBuilder = new StringBuilder();

            var  receivedMessage = (ReadParameterArrayMessage)((ISendAndReceiveMessage)_client).SendAndReceiveMessage(message);
            if(receivedMessage != null)
            {
                // A non-zero acknowledge ends the current string without adding an entry for it;
                // only AckCode is reported.
                if(receivedMessage.Acknowledge != 0)
                {
                    parameterisationResult.AckCode = receivedMessage.Acknowledge;
                    StringFinished();
                    IncrementCounterIfNeeded();
                    _incrementalCallback?.Invoke(parameterisationResult);
                    return parameterisationResult;
                }
                // Return code 3004 ends the string only when no values came back; the step then
                // falls through and records an empty string for this chunk.
                if(receivedMessage.ReturnCode == (MethodReturnCode)3004)
                {
                    if(receivedMessage.Values.Count == 0)
                    {
                        StringFinished();
                    }
                }
                else
                {
                    if(receivedMessage.ReturnCode != MethodReturnCode.SUCCESS)
                    {
                        if(!parameterisationResult.Parameters.ContainsKey(_parameters[_parameterIndex]))
                        {
                            parameterisationResult.Parameters.Add(_parameters[_parameterIndex], new ParameterisationElementResult(DateTime.UtcNow));
                        }

                        // An error return code ends the current string, and the code is stored in
                        // the parameter's Error.
                        parameterisationResult.Parameters[_parameters[_parameterIndex]].Error = receivedMessage.ReturnCode;
                        StringFinished();
                        IncrementCounterIfNeeded();
                        _incrementalCallback?.Invoke(parameterisationResult);
                        return parameterisationResult;
                    }
                    // The offset is counted in UTF-8 bytes of the returned characters rather than
                    // in characters: "ab" counts 2, while "é" alone counts 2 as well.
                    var  transferredChars = (ushort)(Encoding.UTF8.GetByteCount(receivedMessage.Values.Cast<char>().ToArray()));
                    // An empty chunk marks the end of the string, and apart from errors and
                    // acknowledge codes this is the only way a string ends.
                    if(transferredChars == 0)
                    {
                        StringFinished();
                    }
                    // Characters after the first '\0' are left out of the text, although they
                    // still count in transferredChars.
                    foreach(char c in receivedMessage.Values)
                    {
                        if(c == '\0')
                        {
                            break;
                        }
                        stringBuilder.Append(c);
                    }
                    // After StringFinished on an empty chunk, _startIndex is already 0, and adding
                    // 0 keeps it there.
                    _startIndex += transferredChars;
                }
            }
            else
            {
                // Saved before StringFinished resets the offset, so the report shows the start
                // index that failed.
                var  reportStartIndex = _startIndex;
                // The forced finish ends the whole job, so the remaining parameters are not read.
                StringFinished(true);
                IncrementCounterIfNeeded();
                // Send error report
                var  method          = SemanticErrorText                                                                               ;
                var  semanticError   = String.Format(message.ParameterArrayIdentifier + Translation.ReadStringParametersFromDeviceBinaryJobNotReadableText, reportStartIndex)  ;
                var  semanticErrorEn = SemanticErrorLogText + ": " + message.ParameterArrayIdentifier + String.Format(" not readable at start index {0}.", reportStartIndex);
                _client?.SendErrorReport(new ReportEventArgs(((IMessage)message).MethodName, method, semanticError, semanticErrorEn, null, false));
                _incrementalCallback?.Invoke(parameterisationResult);
                return parameterisationResult;
            }
            // A step that reaches this point adds the chunk text even when it is empty;
            // IncrementCounterIfNeeded then moves on only if this chunk ended the string.
            parameterisationResult.Parameters.Add(_parameters[_parameterIndex], new ParameterisationElementResult(DateTime.UtcNow) { ElementValue = stringBuilder.ToString() });
            IncrementCounterIfNeeded();
            stringBuilder.Clear();
            return parameterisationResult;
        }

        /// <summary>
        /// Advances to the next parameter only once the current string has completed, and clears
        /// the flag so the next string starts unfinished.
        /// </summary>
        private void IncrementCounterIfNeeded()
        {
            if(_stringCompleted)
            {
                _parameterIndex++;
                _stringCompleted = false;
            }
        }

        /// <summary>
        /// Ends the job when the current index is the last one (&gt;= Count - 1) or when forced;
        /// with three parameters, finishing the one at index 2 ends the job. Callers run it before
        /// IncrementCounterIfNeeded, so the check sees the index of the string that just ended.
        /// </summary>
        private void StringFinished(bool force = false)
        {
            if(_parameterIndex >= _parameters.Count - 1 || force)
            {
                ExecuteCalculationFinished = true;
            }

            _startIndex      = 0;
            _stringCompleted = true;
        }
    }
}
