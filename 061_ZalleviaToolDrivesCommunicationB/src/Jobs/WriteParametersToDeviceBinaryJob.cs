/*
 * Writes scalar parameters to a device in blocks, one block per ExecuteMethodImpl call. The buffer
 * size calculator decides how many leading entries of the working list fit into one message. Those
 * entries are sent, their answers become a ParameterisationResult, and they are removed from the
 * list, so the next call starts with the following entries. ResetJob rebuilds the working list
 * from the source sequence, and AnswerMethodImpl merges every ParameterisationResult in
 * ExecuteDataContainer into one result for the callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommunicationBase.Results;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.AsyncJobServer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Messages;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>
    /// TType is the message type created for each block; the reply is cast to
    /// WriteParameterMessage.
    /// </summary>
    public class WriteParametersToDeviceBinaryJob<TType> : BaseBinaryJob where TType : IWriteParameterMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        private readonly Action<IParameterisationResult> _callback;

        /// <summary>
        /// Working copy that shrinks by one block per step; once it is empty the job is finished.
        /// </summary>
        private List<IToolParameter> _parametersList;
        /// <summary>
        /// Source sequence, enumerated again on every reset.
        /// </summary>
        private IEnumerable<IToolParameter> _parameters;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">BL4 client</param>
        /// <param name="messenger">messenger</param>
        /// <param name="parameters">parameters to write</param>
        /// <param name="callback">Method, which is invoked after all parameters were transferred.</param>
        public WriteParametersToDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<IToolParameter> parameters, Action<IParameterisationResult> callback)
            : base(false, 1000d, 0d)
        {
            _client = client;
            _messenger = messenger;
            _parameters = parameters;
            _callback = callback;
            ResetJob();
        }

        /// <summary>
        /// Merges all ParameterisationResults in the DataContainer into one ParameterisationResult and invokes the callback.
        /// </summary>
        /// <param name="callback">Method, which is invoked after all parameters were transferred.</param>
        private void ParameterResultMergeAndSend(Action<IParameterisationResult> callback)
        {
            var result = new ParameterisationResult();
            foreach (var param in ExecuteDataContainer)
            {
                var paramResult = param.Value as ParameterisationResult;
                if (paramResult != null)
                {
                    // Keeps the largest acknowledge across all blocks, e.g. 0 and 2 give 2.
                    result.AckCode = Math.Max(result.AckCode, paramResult.AckCode);
                    foreach (var parameKeyValue in paramResult.Parameters)
                    {
                        result.Parameters.Add(parameKeyValue.Key, parameKeyValue.Value);
                    }
                }
            }

            //Invoke callback with the merged results
            callback.Invoke(result);
        }        

        #region Message Implementation

        /// <summary>
        /// Answer method (part of "Questme" job pattern): Must be implemented in every job
        /// </summary>
        /// <param name="thisJob">Pointer to instance of current job</param>
        /// <param name="o">Result object of current job</param>
        protected override void AnswerMethodImpl(IAsyncJob thisJob, object o)
        {
            ParameterResultMergeAndSend(_callback);
        }

        /// <summary>
        /// Resets the job
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public sealed override void ResetJob()
        {
            base.ResetJob();

            // A fresh copy restarts the transfer from the first parameter.
            _parametersList = _parameters.ToList();
        }

        /// <summary>
        /// Execute method (part of "Questme" job pattern): Must be implemented in every job
        /// </summary>
        /// <param name="thisJob">Pointer to instance of current job</param>
        /// <returns>Parameterisation result</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var paramResult = new ParameterisationResult();
            int parametersInBlock = 0;
            // Without a client or calculator, parametersInBlock stays 0 and the job ends without
            // sending anything.
            if (_client?.BufferSizeCalculator != null)
            {
                // Number of leading list entries for this message. E.g. 10 parameters with a
                // result of 4 send entries 0 to 3 now and the rest in later steps.
                parametersInBlock = _client.BufferSizeCalculator.SeparateDataTransferMessage(_parametersList);
            }
            if (parametersInBlock <= 0)
            {
                ExecuteCalculationFinished = true;
                return paramResult;
            }

            var writeParametersMessage = (IWriteParameterMessage)CreateMessage<TType>(_messenger);
            writeParametersMessage.CommunicationErrorReport = _client;
            for (int i = 0; i < parametersInBlock; i++)
            {
                writeParametersMessage.Parameters.Add(_parametersList[i]);
                // Union-typed parameters send the raw ValueBytes read by reflection from the
                // online item; all others send OnlineValue. Parameters and InputValues grow in
                // step, so position i in both refers to the same parameter.
                if ((_parametersList[i].ParameterIdentifier.UnionDefinition != null) && (_parametersList[i].OnlineItem?.ParameterInfo?.DataTypeDefinition != null) && (_parametersList[i].OnlineItem.ParameterInfo.DataTypeDefinition is UnionDefinition))
                {
                    writeParametersMessage.InputValues.Add(ReflectionHelpers.GetDerivedPropertyValue(_parametersList[i].OnlineItem, "ValueBytes"));
                }
                else
                {
                    writeParametersMessage.InputValues.Add(_parametersList[i].OnlineValue);
                }
            }

            var receiveMessage = (WriteParameterMessage)_client.SendAndReceiveMessage(writeParametersMessage);
            if (receiveMessage != null)
            {
                paramResult.AckCode = receiveMessage.Acknowledge;
                // The reply's Answers and Parameters are read at the same position, up to
                // BlockCount.
                for (int i = 0; i < receiveMessage.BlockCount; i++)
                {
                    if (receiveMessage.Answers[i].AnswerReceived)
                    {
                        switch (receiveMessage.Answers[i].ReturnCode)
                        {
                            case MethodReturnCode.NOERROR:
                                paramResult.Parameters.Add(receiveMessage.Parameters[i],
                                    new ParameterisationElementResult(DateTime.UtcNow) { ElementValue = receiveMessage.Answers[i].Value });
                                break;
                            // Out of range keeps the returned value alongside the error; the
                            // default case keeps only the error.
                            case MethodReturnCode.OUT_OF_RANGE:
                                paramResult.Parameters.Add(receiveMessage.Parameters[i],
                                    new ParameterisationElementResult(DateTime.UtcNow) { Error = receiveMessage.Answers[i].ReturnCode, ElementValue = receiveMessage.Answers[i].Value });
                                break;
                            default:
                                paramResult.Parameters.Add(receiveMessage.Parameters[i],
                                    new ParameterisationElementResult(DateTime.UtcNow) { Error = receiveMessage.Answers[i].ReturnCode });
                                break;
                        }
                    }
                    else
                    {
                        // A position without an answer marks the parameter as not successfully
                        // written.
                        paramResult.Parameters.Add(receiveMessage.Parameters[i],
                            new ParameterisationElementResult(DateTime.UtcNow) { ParameterisationSuccessful = false });
                    }
                }
            }

            // The block is removed even when no reply came, so those parameters get no entry in
            // the result and are not sent again.
            _parametersList.RemoveRange(0, parametersInBlock);

            // Finishing is flagged as soon as the last block has been handled.
            if (_parametersList.Count <= 0)
            {
                ExecuteCalculationFinished = true;
            }

            return paramResult;
        }

        #endregion
    }
}
