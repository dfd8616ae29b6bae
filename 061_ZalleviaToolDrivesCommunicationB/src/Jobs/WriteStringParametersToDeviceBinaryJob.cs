/*
 * Writes text parameters to a device as UTF-8 byte arrays, one chunk per ExecuteMethodImpl call.
 * For the current parameter it encodes the text and builds a ParameterArrayIdentifier sized to the
 * maximum length including the termination sign. It then requests at most the byte count the
 * buffer size calculator allows, starting at _startIndex. _startIndex and _bytesLeft carry
 * progress across calls, and StringFinished and IncrementCounterIfNeeded move to the next text in
 * two steps. AnswerMethodImpl joins the chunk results of each parameter into one text and passes
 * the merged result to the callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Messages;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>
    /// The reply is cast to WriteParameterArrayMessage whatever TTypeWriteParameterArrayMessage is
    /// used for the request.
    /// </summary>
    public class WriteStringParametersToDeviceBinaryJob<TTypeWriteParameterArrayMessage> : BaseBinaryJob where TTypeWriteParameterArrayMessage : IWriteParameterArrayMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        private readonly IList<IToolParameter> _parameters;
        private readonly Action<IParameterisationResult> _callback;
        /// <summary>
        /// Index of the text being written; only IncrementCounterIfNeeded advances it.
        /// </summary>
        private int _parameterIndex;
        private ushort _startIndex;
        /// <summary>
        /// Bytes of the current text still to write, starting at
        /// MaxStringLengthWithTerminationSign; unsigned.
        /// </summary>
        private ushort _bytesLeft;
        private bool _stringCompleted; // is needed to continue with the next parameter

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">BL4 client</param>
        /// <param name="messenger">messenger</param>
        /// <param name="parameters">parameters to write</param>
        /// <param name="callback">Method, which is invoked after all parameters were transferred.</param>
        public WriteStringParametersToDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback)
            : base(false, 1000d, 0d)
        {
            _client = client;
            _messenger = messenger;
            _parameters = parameters.ToList();
            _callback = callback;
            ResetJob();
        }
        
        /// <summary>
        /// Resets the job
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public sealed override void ResetJob()
        {
            base.ResetJob();

            _startIndex = 0;
            // Set only when a first parameter exists and has a maximum length; otherwise
            // _bytesLeft keeps its previous value.
            uint? ret = _parameters?.FirstOrDefault()?.MaxStringLengthWithTerminationSign;
            if (ret != null) { _bytesLeft = (ushort)ret; }
            _parameterIndex = 0;
            _stringCompleted = false;
        }

        #region Message Implementation

        /// <summary>
        /// Answer method (part of "Questme" job pattern): Must be implemented in every job
        /// </summary>
        /// <param name="thisJob">Pointer to instance of current job</param>
        /// <param name="o">Result object of current job</param>
        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            var result = new ParameterisationResult();

            foreach (var param in ExecuteDataContainer)
            {
                var paramResult = param.Value as ParameterisationResult;
                if (paramResult != null)
                {
                    result.AckCode = Math.Max(result.AckCode, paramResult.AckCode);
                    foreach (var parameKeyValue in paramResult.Parameters)
                    {
                        // Later chunks of the same parameter are appended to the text already
                        // collected, e.g. "Hel" and "lo" become "Hello"; the later chunk's Error
                        // replaces the earlier one.
                        if (result.Parameters.ContainsKey(parameKeyValue.Key))
                        {
                            var elementResult = result.Parameters[parameKeyValue.Key];
                            elementResult.ElementValue = elementResult.ElementValue?.ToString() + parameKeyValue.Value.ElementValue?.ToString();
                            elementResult.Error = parameKeyValue.Value.Error;
                        }
                        else
                        {
                            // The first chunk's value is stored as a string, empty when the chunk
                            // had none, so later appends always work on text.
                            var value = string.Empty;
                            if (parameKeyValue.Value.ElementValue!= null)
                            {
                                value = parameKeyValue.Value.ElementValue.ToString();
                            }
                            result.Parameters.Add(parameKeyValue.Key,
                                new ParameterisationElementResult(parameKeyValue.Value.Timestamp) { ElementValue = value, Error = parameKeyValue.Value.Error });
                        }
                    }
                }
            }
            _callback.Invoke(result);
        }

        /// <summary>
        /// Execute method (part of "Questme" job pattern): Must be implemented in every job
        /// </summary>
        /// <param name="thisJob">Pointer to instance of current job</param>
        /// <returns>Parameterisation result</returns>
        [SuppressMessage("Microsoft.Design", "CA1031: Do not catch general exception types")]
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var paramResult = new ParameterisationResult();

            paramResult.AckCode = 0;
            // Per-message byte limit for this parameter.
            ushort maxBytesPerMessage = _client.BufferSizeCalculator.GetMaxNumberOfBytesPerMessage(_parameters[_parameterIndex]);

            // The array size is the maximum length including the termination sign; .Value throws
            // if that length is null, so every text parameter needs one.
            var parameterIdentifier = new ParameterArrayIdentifier(_parameters[_parameterIndex].ParameterIdentifier.DataTypeDefinition,
                _parameters[_parameterIndex].ParameterIdentifier.AxisId,
                _parameters[_parameterIndex].ParameterIdentifier.Id,
                _parameters[_parameterIndex].ParameterIdentifier.Indexer,
                (ushort)_parameters[_parameterIndex].MaxStringLengthWithTerminationSign.Value, null, null);

            var values = new List<byte>();
            // OnlineValue must be a string, or the cast throws.
            char[] charValues = ((string)_parameters[_parameterIndex].OnlineValue).ToCharArray();

            for (int i = 0; i < charValues.Length; i++)
            {
                // A valid surrogate pair is encoded together, so it is never split into two
                // invalid halves.
                int charCount = char.IsHighSurrogate(charValues[i]) && i + 1 < charValues.Length && char.IsLowSurrogate(charValues[i + 1]) ? 2 : 1;
                byte[] charValue = Encoding.UTF8.GetBytes(charValues, i, charCount);
                // Encoding stops before any character that would exceed MaxStringLength. E.g. with
                // a limit of 2, "aé" yields only the one byte of 'a', because 'é' needs two more
                // bytes.
                if (values.Count + charValue.Length > _parameters[_parameterIndex].MaxStringLength.Value)
                {
                    break;
                }
                values.AddRange(charValue);
                i += charCount - 1;
            }
            
            var writeParameterArrayMessage = (IWriteParameterArrayMessage)CreateMessage<TTypeWriteParameterArrayMessage>(parameterIdentifier, values.Cast<object>().ToList(), _messenger);
            writeParameterArrayMessage.CommunicationErrorReport = _client;

            writeParameterArrayMessage.StartIndex = _startIndex;
            // Example: 20 bytes left and a limit of 8 give requests at start index 0, 8 and 16
            // with counts 8, 8 and 4, if each reply confirms the full count.
            writeParameterArrayMessage.Count = Math.Min(_bytesLeft, maxBytesPerMessage);

            var stringResultSb = new StringBuilder();
            var receiveMessage = (WriteParameterArrayMessage)_client.SendAndReceiveMessage(writeParameterArrayMessage);
            if (receiveMessage != null)
            {
                // A nonzero acknowledge ends this text at once and records no element result, only
                // the AckCode.
                if (receiveMessage.Acknowledge != 0)
                {
                    paramResult.AckCode = receiveMessage.Acknowledge;
                    StringFinished();
                    IncrementCounterIfNeeded();
                    return paramResult;
                }
                else
                {
                    // An error return code records an element result carrying only the error, then
                    // moves on to the next text.
                    if (receiveMessage.ReturnCode != MethodReturnCode.NOERROR)
                    {
                        paramResult.Parameters.Add(_parameters[_parameterIndex], new ParameterisationElementResult(DateTime.UtcNow));
                        paramResult.Parameters[_parameters[_parameterIndex]].Error = receiveMessage.ReturnCode;
                        StringFinished();
                        IncrementCounterIfNeeded();
                        return paramResult;
                    }
                    // The reply count is in bytes, while a multibyte character decodes to one
                    // value, so the offset advances by the count.
                    var receivedValues = receiveMessage.Count;
                    // An empty reply ends the text. The chunk result further down is still
                    // recorded against the current parameter, because the index has not moved yet.
                    if (receivedValues == 0)
                    {
                        StringFinished();
                    }

                    foreach (char tmp in receiveMessage.ReceiveValues)
                    {
                        // Received characters are copied up to the first null character, which
                        // ends the text.
                        if (tmp == '\0')
                        {
                            break;
                        }

                        stringResultSb.Append(tmp);
                    }
                    // The text stays open until all bytes are written; these updates carry into
                    // the next step for the same text.
                    _startIndex += receivedValues;
                    _bytesLeft -= receivedValues;
                }
            }
            else
            {
                // No reply: an error report naming the identifier and start index goes to the
                // client, and the rest of this text is skipped without an element result.
                string userMessage = Translation.WriteStringParametersToDeviceBinaryJobWriteParameterText;
                string userDetailInfo = string.Format(Translation.WriteStringParametersToDeviceBinaryJobTransferText,                                                     _parameters[_parameterIndex].ParameterIdentifier, _startIndex);
                string developerMessage = $"Write parameter to device: Transfer of text parameter {_parameters[_parameterIndex].ParameterIdentifier} with start index {_startIndex} failed";
                _client.SendErrorReport(new ReportEventArgs(writeParameterArrayMessage.MethodName, userMessage, userDetailInfo, developerMessage, null, false));
                StringFinished();
                IncrementCounterIfNeeded();
                return paramResult;
            }

            // Each successful chunk adds its partial text; AnswerMethodImpl later joins the chunks
            // of a parameter.
            paramResult.Parameters.Add(_parameters[_parameterIndex], new ParameterisationElementResult(DateTime.UtcNow));
            paramResult.Parameters[_parameters[_parameterIndex]].ElementValue = stringResultSb.ToString();
            // Zero bytes left means the full length, termination sign included, has been written.
            if (_bytesLeft == 0)
            {
                StringFinished();
            }

            // Runs after the result was recorded, so the entry above is keyed by the text just
            // handled.
            IncrementCounterIfNeeded();
            stringResultSb.Clear();
            return paramResult;
        }

        /// <summary>
        /// Second half of the advance: moves to the next text only when StringFinished flagged the
        /// current one as done.
        /// </summary>
        private void IncrementCounterIfNeeded()
        {
            if (_stringCompleted)
            {
                _parameterIndex++;
                _stringCompleted = false;
            }
        }

        /// <summary>
        /// First half of the advance. On the last text it raises ExecuteCalculationFinished. It
        /// also rewinds the start index and loads the next text's byte count while _parameterIndex
        /// still names the finished text.
        /// </summary>
        private void StringFinished()
        {
            if (_parameterIndex >= _parameters.Count - 1)
            {
                ExecuteCalculationFinished = true;
            }

            _startIndex = 0;
            
            // Next parameter
            if (_parameterIndex + 1 < _parameters.Count)
            {
                _bytesLeft = (ushort)_parameters[_parameterIndex + 1].MaxStringLengthWithTerminationSign.Value;
            }

            _stringCompleted = true;
        }

        #endregion
    }
}
