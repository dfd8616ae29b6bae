/*
 * Reads a list of device parameters over several iterations, each sending one read request that
 * holds as many leading parameters as the client's buffer size calculator allows. ResetJob copies
 * the parameter sequence into a working list. Each ExecuteMethodImpl call takes the front of that
 * list, sends it through the client and turns the per-block answers into a ParameterisationResult.
 * It then removes the sent parameters and marks the calculation finished once the list is empty.
 * Each iteration result also goes to the optional incremental callback, and AnswerMethodImpl
 * merges the results found in ExecuteDataContainer into one for the final callback.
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

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>Job class to read parameter data from a device.</summary>
    /// <typeparam name="TTypeReadParameterMessage">Message type to be used.</typeparam>
    public class ReadParametersFromDeviceBinaryJob<TTypeReadParameterMessage> : BaseBinaryJob
        where TTypeReadParameterMessage : IReadParameterMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        private readonly Action<IParameterisationResult>  _callback;
        /// <summary>
        /// Working queue of parameters not yet sent; ResetJob rebuilds it and each execution step
        /// shrinks it from the front.
        /// </summary>
        private          List<IToolParameter>                    _parametersList;
        /// <summary>
        /// The original parameter sequence, kept so that ResetJob can refill the working list.
        /// </summary>
        private          IEnumerable<IToolParameter>             _parameters;
        private          Action<IParameterisationResult>? _incrementalCallback;

        /// <inheritdoc />
        public string SemanticErrorText => Translation.ReadParametersFromDeviceBinaryJobUnexpectedResponseText;

        /// <inheritdoc />
        public string SemanticErrorLogText => "Unexpected response received";


        /// <summary>Constructor</summary>
        /// <param name="client">Client used to send the job.</param>
        /// <param name="messenger">Messenger to log debugging information.</param>
        /// <param name="parameters">Parameters to read.</param>
        /// <param name="callback">Callback the job gets executed on ready.</param>
        /// <param name="incrementalCallback">Callback if an iteration is ready.</param>
        /// <param name="isPermanentJob">Flag to indicate that the job is a permanent loop job.</param>
        /// <param name="waitTime">Wait time between the single iterations.</param>
        /// <param name="incrementalWaitTime">Wait time between job execution and incremental result callback.</param>
        public ReadParametersFromDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback,
                                                 Action<IParameterisationResult>? incrementalCallback, bool isPermanentJob, double waitTime, double incrementalWaitTime) : base(isPermanentJob, waitTime, incrementalWaitTime)
        {
            _client    = client    ;
            _messenger = messenger ;
            _parameters = parameters;
            _callback  = callback  ;
            _incrementalCallback = incrementalCallback;
            // Must run after _parameters is assigned, because ResetJob builds the working list
            // from it.
            ResetJob();
        }

        /// <summary>
        /// Builds one result from every ParameterisationResult entry in ExecuteDataContainer and
        /// skips entries of other types; the per-parameter entries of all iterations are collected,
        /// including the null elements added for failed transfers.
        /// </summary>
        private  void ParameterResultMergeAndSend(Action<IParameterisationResult> callback)
        {
            var  parameterisationResult = new ParameterisationResult();

            foreach(KeyValuePair<string, object> dataObject in ExecuteDataContainer)
            {
                if(!(dataObject.Value is ParameterisationResult messageParameterisationResult))
                {
                    continue;
                }

                // The highest acknowledge code wins: iterations with codes 0 and 2 give 2, so a
                // non-zero code from any single iteration survives the merge.
                parameterisationResult.AckCode = Math.Max(parameterisationResult.AckCode, messageParameterisationResult.AckCode);
                foreach(var  parameter in messageParameterisationResult.Parameters)
                {
                    parameterisationResult.Parameters.Add(parameter.Key, parameter.Value);
                }
            }

            callback?.Invoke(parameterisationResult);
        }

        /// <summary>Execute the result method of the job if ready.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <param name="o">Data container created by <see cref="ExecuteMethodImpl"/></param>
        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            ParameterResultMergeAndSend(_callback);
        }

        /// <summary>Reset all the internal states of the job.</summary>
        public sealed override void ResetJob()
        {
            base.ResetJob();
            // Re-enumerates _parameters into a new list, so a reset job starts again with every
            // parameter no matter how many earlier steps removed.
            _parametersList = _parameters.ToList();
        }

        /// <summary>Execute the job.</summary>
        /// <param name="thisJob">Instance of the job itself.</param>
        /// <returns>Data container to be used later on in the process chain.</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var  parameterisationResult = new ParameterisationResult();
            var  parameters             = 0;
            // If the client or its calculator is null, the count stays 0 and the job ends without
            // sending; this also keeps the later uses of _client from running on null.
            if(_client?.BufferSizeCalculator != null)
            {
                // Number of leading parameters from the working list that one message carries;
                // with five parameters left and a result of 3, this step sends the first three and
                // the next step starts with the remaining two.
                parameters = _client.BufferSizeCalculator.SeparateDataTransferMessage(_parametersList);
            }

            // A zero or negative count ends the job at once, and the incremental callback still
            // receives the empty result.
            if(parameters <= 0)
            {
                ExecuteCalculationFinished = true;
                _incrementalCallback?.Invoke(parameterisationResult);
                return parameterisationResult;
            }
            var  message = (IReadParameterMessage)this.CreateMessage<TTypeReadParameterMessage>(new object[] { _messenger });
            message.CommunicationErrorReport = _client;
            for(var  i = 0  ; i < parameters ; i++)
            {
                message.Parameters.Add(_parametersList[i]);
            }

            var  receivedMessage = (ReadParameterMessage)((ISendAndReceiveMessage)_client).SendAndReceiveMessage(message);
            if(receivedMessage != null)
            {
                parameterisationResult.AckCode = receivedMessage.Acknowledge;
                // Answers are matched to parameters by block position, and the key is the
                // parameter as held in the received message rather than the working list entry.
                for(var  i = 0  ; i < receivedMessage.BlockCount ; i++)
                {
                    // Each block has one of three outcomes: an error return code is stored in
                    // Error, success stores the value, and a block without an answer is marked as
                    // not successful.
                    if(receivedMessage.Answers[i].AnswerReceived)
                    {
                        if(receivedMessage.Answers[i].ReturnCode != MethodReturnCode.SUCCESS)
                        {
                            parameterisationResult.Parameters.Add(receivedMessage.Parameters[i], new ParameterisationElementResult(DateTime.UtcNow) { Error = receivedMessage.Answers[i].ReturnCode });
                        }
                        else
                        {
                            parameterisationResult.Parameters.Add(receivedMessage.Parameters[i], new ParameterisationElementResult(DateTime.UtcNow) { ElementValue = receivedMessage.Answers[i].Value });
                        }
                    }
                    else
                    {
                        parameterisationResult.Parameters.Add(receivedMessage.Parameters[i], new ParameterisationElementResult(DateTime.UtcNow) { ParameterisationSuccessful = false });
                    }
                }
            }
            else
            {
                // Send error report
                var  method          = SemanticErrorText                                           ;
                var  semanticError   = String.Format(Translation.ReadParametersFromDeviceBinaryJobTransferText, parameters)  ;
                var  semanticErrorEn = SemanticErrorLogText + ": " + String.Format("Transfer of {0} parameter(s) failed!", parameters);

                // _client cannot be null here, since a positive count needed its buffer size
                // calculator.
                _client.SendErrorReport(new ReportEventArgs(((IMessage)message).MethodName, method, semanticError, semanticErrorEn, null, false));

                // Every parameter of the failed message still gets an entry, with a null element,
                // so the merged result shows which parameters were attempted.
                for(var  i = 0  ; i < parameters ; i++)
                {
                    parameterisationResult.Parameters.Add(_parametersList[i], null);
                }
            }

            // Drops exactly the parameters just sent, whether or not the transfer succeeded, so a
            // failed transfer is not repeated in the next iteration.
            _parametersList.RemoveRange(0, parameters);

            if(_parametersList.Count <= 0)
            {
                ExecuteCalculationFinished = true;
            }

            // The same object goes to the incremental callback and is returned as this step's
            // data.
            _incrementalCallback?.Invoke(parameterisationResult);
            return parameterisationResult;
        }
    }
}
