/*
 * Writes array parameters to a device one message at a time. Each array is split into chunks whose
 * length comes from the client's buffer size calculator. ResetJob and ArrayFinished keep a cursor
 * made of three parts: the current entry (_parameterIndex), the start index inside its array, and
 * the number of values still to send. Each ExecuteMethodImpl call sends one chunk, returns a
 * ParameterisationResult keyed by the element parameters the reply covered, and advances the
 * cursor. When the last array ends, ExecuteCalculationFinished is raised, and AnswerMethodImpl
 * merges all ParameterisationResult values in ExecuteDataContainer into one result for the
 * callback.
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
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.CommunicationBase.Jobs
{
    /// <summary>
    /// TTypeWriteParameterArrayMessage is the message type built through CreateMessage for each
    /// chunk. The reply is cast to WriteParameterArrayMessage, so the client must return that type
    /// or the cast throws.
    /// </summary>
    public class WriteArrayParametersToDeviceBinaryJob<TTypeWriteParameterArrayMessage> : BaseBinaryJob where TTypeWriteParameterArrayMessage : IWriteParameterArrayMessage
    {
        private readonly ISynchronousBinaryClient _client;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Holds one entry per array. The key carries the array identifier and ArraySize. The list
        /// holds one IToolParameter per element, which is both the value source and the result key
        /// for each confirmed position.
        /// </summary>
        private readonly IList<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> _parameters;
        private readonly Action<IParameterisationResult> _callback;
        /// <summary>
        /// Start index, inside the current array, of the next chunk; set back to 0 whenever an
        /// array finishes.
        /// </summary>
        private ushort _currentArrayParameterIndex;
        private int _parameterIndex;
        private bool _arrayCompleted; // is needed to continue with the next parameter, because _valuesLeft is =0

        /// <summary>
        /// Values of the current array not yet confirmed by the device; it is unsigned, so the
        /// &lt;= 0 check in ExecuteMethodImpl only fires at exactly 0.
        /// </summary>
        private ushort _valuesLeft;
        /// <summary>
        /// Values extracted for the current array, or preloaded for the next one by ArrayFinished;
        /// the whole list is passed to every chunk message.
        /// </summary>
        private List<object> _values;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">BL4 client</param>
        /// <param name="messenger">messenger</param>
        /// <param name="parameters">parameters to write</param>
        /// <param name="callback">Method, which is invoked after all parameters were transferred.</param>
        public WriteArrayParametersToDeviceBinaryJob(ISynchronousBinaryClient client, IMessenger messenger, IEnumerable<KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>>> parameters, Action<IParameterisationResult> callback)
            : base(false, 1000d, 0d)
        {
            _client = client;
            _messenger = messenger;
            // Copied into a list so entries can be indexed by _parameterIndex and read again after
            // a reset.
            _parameters = parameters.ToList();
            _callback = callback;
            // Loads the first array's size and values so the first Execute call has a cursor to
            // start from.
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
                    // AckCode ends up as the largest acknowledge of all steps, e.g. steps with 0,
                    // 3 and 1 give 3; element results of all steps go into one Parameters
                    // collection.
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

            _currentArrayParameterIndex = 0;
            _parameterIndex = 0;
            _arrayCompleted = false;

            // With an empty list nothing is loaded; ExecuteMethodImpl indexes
            // _parameters[_parameterIndex] and so needs at least one entry.
            if (_parameters != null && _parameters.Count > 0)
            {
                _valuesLeft = _parameters.First().Key.ArraySize;
                _values = ExtractValues(_parameters.First());
            }
        }

        /// <summary>
        /// Builds the value list for one array in element order, one value per IToolParameter.
        /// </summary>
        private List<object> ExtractValues(KeyValuePair<ParameterArrayIdentifier, List<IToolParameter>> arrayParameter)
        {
            var valueList = new List<object>();

            foreach (IToolParameter param in arrayParameter.Value)
            {
                // A union-typed parameter sends the raw ValueBytes of its online item, read
                // through reflection, instead of OnlineValue. This needs both the identifier's
                // UnionDefinition and the online item's data type to be a UnionDefinition.
                if ((param.ParameterIdentifier.UnionDefinition != null) && (param.OnlineItem?.ParameterInfo?.DataTypeDefinition != null) && (param.OnlineItem.ParameterInfo.DataTypeDefinition is UnionDefinition))
                {
                    valueList.Add(ReflectionHelpers.GetDerivedPropertyValue(param.OnlineItem, "ValueBytes"));
                }
                else
                {
                    valueList.Add(param.OnlineValue);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Execute method (part of "Questme" job pattern): Must be implemented in every job
        /// </summary>
        /// <param name="thisJob">Pointer to instance of current job</param>
        /// <returns>Parameterisation result</returns>
        protected override object ExecuteMethodImpl(IAsyncJob thisJob)
        {
            var paramResult = new ParameterisationResult();
            paramResult.AckCode = 0;

            // Chunk limit for this array from the buffer size calculator; each request asks for no
            // more than this many values.
            ushort maxArrayValuesPerMessage = _client.BufferSizeCalculator.GetMaxNumberOfArrayValuesPerMessage(_parameters[_parameterIndex].Key, typeof(WriteParameterArrayMessage));

            var writeArrayParametersMessage = (IWriteParameterArrayMessage)CreateMessage<TTypeWriteParameterArrayMessage>(_parameters[_parameterIndex].Key, _values, _messenger);
            writeArrayParametersMessage.CommunicationErrorReport = _client;

            writeArrayParametersMessage.StartIndex = _currentArrayParameterIndex;
            // Example: ArraySize 10 and a limit of 4 give requests at start index 0, 4 and 8 with
            // counts 4, 4 and 2, provided each reply confirms the full count.
            writeArrayParametersMessage.Count = Math.Min(_valuesLeft, maxArrayValuesPerMessage);

            var receiveMessage = (WriteParameterArrayMessage)_client.SendAndReceiveMessage(writeArrayParametersMessage);

            if (receiveMessage != null)
            {
                // A nonzero acknowledge becomes this step's AckCode; the return code is still
                // evaluated.
                if (receiveMessage.Acknowledge != 0)
                {
                    paramResult.AckCode = receiveMessage.Acknowledge;
                }

                switch (receiveMessage.ReturnCode)
                {
                    case MethodReturnCode.NOERROR:
                        {
                            var receivedValues = (ushort)receiveMessage.ReceiveValues.Count;

                            // A reply with no values ends the array even if _valuesLeft is not
                            // zero; otherwise the cursor would not move and the same chunk would
                            // be requested again.
                            if (receivedValues == 0)
                            {
                                ArrayFinished();
                            }

                            foreach (var value in receiveMessage.ReceiveValues)
                            {
                                // Each returned value is matched to the element parameter at the
                                // running start index, so the element list must be at least as
                                // long as the positions the device confirms.
                                paramResult.Parameters.Add(_parameters[_parameterIndex].Value[_currentArrayParameterIndex],
                                    new ParameterisationElementResult(DateTime.UtcNow) { ElementValue = value });

                                _currentArrayParameterIndex++;
                            }

                            // Counts down by the values actually confirmed, not by the requested
                            // count.
                            _valuesLeft -= receivedValues;
                        }

                        break;
                    // These return codes record the error together with the returned value.
                    case MethodReturnCode.OUT_OF_RANGE:
                    case MethodReturnCode.INSUFFICIENT_MEM:
                    case MethodReturnCode.WARNING:
                        {
                            var receivedValues = (ushort)receiveMessage.ReceiveValues.Count;

                            if (receivedValues == 0)
                            {
                                ArrayFinished();
                            }
                            foreach (var value in receiveMessage.ReceiveValues)
                            {
                                paramResult.Parameters.Add(_parameters[_parameterIndex].Value[_currentArrayParameterIndex],
                                    new ParameterisationElementResult(DateTime.UtcNow) { Error = receiveMessage.ReturnCode, ElementValue = value });

                                _currentArrayParameterIndex++;
                            }

                            _valuesLeft -= receivedValues;
                        }

                        break;
                    // Any other return code records only the error, without a value.
                    default:
                        {
                            var receivedValues = (ushort)receiveMessage.ReceiveValues.Count;

                            if (receivedValues == 0)
                            {
                                ArrayFinished();
                            }
                            foreach (var value in receiveMessage.ReceiveValues)
                            {
                                paramResult.Parameters.Add(_parameters[_parameterIndex].Value[_currentArrayParameterIndex],
                                    new ParameterisationElementResult(DateTime.UtcNow) { Error = receiveMessage.ReturnCode });

                                _currentArrayParameterIndex++;
                            }

                            _valuesLeft -= receivedValues;
                        }

                        break;
                }
            }
            else
            {
                // No reply: an error report naming the array identifier and start index goes to
                // the client, and the rest of this array is skipped.
                string userMessage = Translation.WriteArrayParametersToDeviceBinaryJobWriteParameterText;
                string userDetailInfo = string.Format(Translation.WriteArrayParametersToDeviceBinaryJobTransferText,
                    _parameters[_parameterIndex].Key, _currentArrayParameterIndex);

                string developerMessage = $"Write parameter to device: Transfer of array parameter {_parameters[_parameterIndex].Key} with start index {_currentArrayParameterIndex} failed";

                _client.SendErrorReport(new ReportEventArgs(writeArrayParametersMessage.MethodName, userMessage, userDetailInfo, developerMessage, null, false));
                ArrayFinished();
            }

            // Reached when the array has been written fully; if ArrayFinished already ran in this
            // step, _valuesLeft normally holds the next array's size instead.
            if (_valuesLeft <= 0)
            {
                // Array completed
                ArrayFinished();
            }

            // The index advances only here, after this step's results were keyed with the finished
            // array's elements.
            if (_arrayCompleted)
            {
                _parameterIndex++;
                _arrayCompleted = false;
            }

            return paramResult;
        }

        /// <summary>
        /// Closes the current array. On the last entry it raises ExecuteCalculationFinished;
        /// otherwise it preloads the next array's size and values. It then rewinds the start index.
        /// _parameterIndex stays unchanged so the caller can still record results against the
        /// finished array.
        /// </summary>
        private void ArrayFinished()
        {
            if (_parameterIndex >= _parameters.Count - 1)
            {
                ExecuteCalculationFinished = true;
            }

            // Next parameter
            if (_parameterIndex + 1 < _parameters.Count)
            {
                _valuesLeft = _parameters[_parameterIndex + 1].Key.ArraySize;
                _values = ExtractValues(_parameters[_parameterIndex + 1]);
            }

            _currentArrayParameterIndex = 0;
            _arrayCompleted = true;
        }
        #endregion
    }
}
