/*
 * Reads whole parameter arrays from a device, sending one request per call, and maps the returned
 * values onto each array's parameters by position. Each ExecuteMethodImpl call asks for a
 * buffer-sized number of values of the current array, starting at _currentArrayParameterIndex. It
 * adds the values it gets to a result and passes that result to the incremental callback.
 * ArrayFinished ends the current array so the next call moves on to the next one, and after the
 * last array ExecuteCalculationFinished is set. AnswerMethodImpl merges the results found in
 * ExecuteDataContainer and passes them to the final callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public class ReadArrayParametersFromDeviceBinaryJob<TTypeReadParameterArrayMessage> : BaseBinaryJob
        where TTypeReadParameterArrayMessage : IReadParameterArrayMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Arrays in the order they are read; list entry i receives the value at array index i. The
        /// list must not be empty, since ExecuteMethodImpl indexes it straight away.
        /// </summary>
        private readonly IList<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> _parameters;
        private readonly Action<IParameterisationResult> _callback;
        private readonly Action<IParameterisationResult> _incrementalCallback;
        /// <summary>
        /// Array index of the next value to request within the current array.
        /// </summary>
        private ushort _currentArrayParameterIndex;
        /// <summary>
        /// Position in _parameters of the array being read.
        /// </summary>
        private int _parameterIndex;
        /// <summary>
        /// Set by ArrayFinished so that the end of ExecuteMethodImpl moves on to the next array.
        /// </summary>
        private bool _arrayCompleted;

        public ReadArrayParametersFromDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger,
            IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters,
            Action<IParameterisationResult> callback,
            Action<IParameterisationResult> incrementalCallback, bool isPermanentJob, double waitTime,
            double incrementalWaitTime)
            : base(isPermanentJob, waitTime, incrementalWaitTime)
        {
            _client = client;
            _messenger = messenger;
            _parameters = parameters.ToList();
            _callback = callback;
            _incrementalCallback = incrementalCallback;

            ResetJob();
        }

        /// <summary>
        /// Builds one result from every ParameterisationResult in ExecuteDataContainer, skipping
        /// other entries, keeping the highest ack code and all parameter entries, and hands it to
        /// the given callback.
        /// </summary>
        private void ParameterResultMergeAndSend(Action<IParameterisationResult> callback)
        {
            var result = new ParameterisationResult();

            foreach (var res in ExecuteDataContainer)
            {
                if (!(res.Value is ParameterisationResult par))
                {
                    continue;
                }

                // Highest ack wins: stored acks 0, 2 and 1 give 2.
                result.AckCode = Math.Max(result.AckCode, par.AckCode);

                foreach (var p in par.Parameters)
                {
                    result.Parameters.Add(p.Key, p.Value);
                }
            }

            callback?.Invoke(result);
        }

        protected override
            void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            ParameterResultMergeAndSend(_callback);
        }

        /// <summary>
        /// Restarts at the first array, element 0.
        /// </summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            _currentArrayParameterIndex = 0;
            _parameterIndex = 0;
            _arrayCompleted = false;
        }

        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var parameterisationResult = new ParameterisationResult();
            parameterisationResult.AckCode = 0;

            // Upper bound on values per message, derived from the array identifier by the client's
            // buffer size calculator.
            var numberOfValues =
                _client.BufferSizeCalculator.GetMaxNumberOfArrayValuesPerMessage(
                    _parameters[_parameterIndex].Key, typeof(ReadParameterArrayMessage));

            var readParameterArrayMessage =
                (IReadParameterArrayMessage)CreateMessage<TTypeReadParameterArrayMessage>(
                    _parameters[_parameterIndex].Key,
                    _messenger);
            readParameterArrayMessage.CommunicationErrorReport = _client;
            readParameterArrayMessage.MaxCount = numberOfValues;
            readParameterArrayMessage.StartIndex = _currentArrayParameterIndex;

            var response =
                (ReadParameterArrayMessage)_client.SendAndReceiveMessage(readParameterArrayMessage);

            if (response != null)
            {
                // A non-zero acknowledge abandons the current array; since returning here skips the
                // index advance below, the move to the next array is done here as well.
                if (response.Acknowledge != 0)
                {
                    parameterisationResult.AckCode = response.Acknowledge;

                    ArrayFinished();
                    _parameterIndex++;
                    _arrayCompleted = false;
                    _incrementalCallback?.Invoke(parameterisationResult);
                    return parameterisationResult;
                }

                // For these two return codes the array ends only when the response carries no
                // values.
                if (response.ReturnCode == MethodReturnCode.ERROR_WRITE_ONLY ||
                    response.ReturnCode == MethodReturnCode.ERROR_OUTSIDE_MAP)
                {
                    if (response.Values.Count == 0)
                    {
                        ArrayFinished();
                    }
                }
                else if (response.ReturnCode != MethodReturnCode.OK)
                {
                    // Any other error is recorded against the element at the current start index
                    // and ends the array.
                    parameterisationResult.Parameters.Add(_parameters[_parameterIndex].Value[_currentArrayParameterIndex],
                        new ParameterisationElementResult(DateTime.UtcNow)
                        {
                            Error = response.ReturnCode
                        });

                    ArrayFinished();
                }
                else
                {
                    // Completion comes only from a response with no values, so an array of 8 read
                    // 4 at a time needs requests at start 0, 4 and then 8, where a reply with no
                    // values ends it.
                    if (response.Values.Count == 0)
                    {
                        ArrayFinished();
                    }

                    // Each value goes to the next element and advances the start index for the
                    // following request.
                    foreach (var responseValue in response.Values)
                    {
                        parameterisationResult.Parameters.Add(_parameters[_parameterIndex].Value[_currentArrayParameterIndex],
                            new ParameterisationElementResult(DateTime.UtcNow)
                            {
                                ElementValue = responseValue
                            });

                        _currentArrayParameterIndex++;
                    }
                }
            }
            else
            {
                // No response: an error report built from the localised texts is sent through the
                // client and the current array is abandoned.
                var messageSent = Translation.ReadArrayParametersFromDeviceBinaryJobReadParameterText;
                var messageReceived =
                    string.Format(Translation.ReadArrayParametersFromDeviceBinaryJobTransferText,
                        _parameters[_parameterIndex].Key,
                        _currentArrayParameterIndex);
                var info = $"Read parameter from device: {$"Transfer of array parameter {_parameters[_parameterIndex].Key} with start index {_currentArrayParameterIndex} failed"}";

                _client.SendErrorReport(new ReportEventArgs(readParameterArrayMessage.MethodName, messageSent,
                    messageReceived, info,
                    null, false));

                ArrayFinished();
            }

            // Moves to the next array only after this call has finished the current one.
            if (_arrayCompleted)
            {
                _parameterIndex++;
                _arrayCompleted = false;
            }

            // Each step's own result, holding only this request's values, goes to the incremental
            // callback.
            _incrementalCallback?.Invoke(parameterisationResult);

            return parameterisationResult;
        }

        /// <summary>
        /// Ends the current array and sets ExecuteCalculationFinished when it is the last one: with
        /// 3 arrays this happens at _parameterIndex 2. The element index restarts at 0 for the next
        /// array.
        /// </summary>
        private void ArrayFinished()
        {
            if (_parameterIndex >= _parameters.Count - 1)
            {
                ExecuteCalculationFinished = true;
            }

            _currentArrayParameterIndex = 0;
            _arrayCompleted = true;
        }
    }
}
