using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.ParameterOperations;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows.ParameterOperations
{
    /// <summary>
    /// Workflow that retrieves multiple parameter values 
    /// instead of sending a single GetValue message for each requested parameter, 
    /// the device is sent a GetValue message with more than one ParameterAttributeSpecification.
    /// see specification of EngP Method 2007
    /// </summary>
    public class ReadMultipleParameterValuesWorkflow : EngpWorkflowBase<IEnumerable<IResult<ReadParameterValueResult>>>
    {
        #region VARIABLEN

        private readonly IReadOnlyList<ParameterSpecification> _parametersToRead;

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadMultipleParameterValuesWorkflow));

        /// <summary>
        /// List with methods used by this workflow
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>()
        {
            new MethodCategory(GetParameterMethod20007.MethodDescription),
        }.AsReadOnly();



        #endregion


        #region EXPOSED CONSTRUCTERS / FINALIZER

        /// <summary>
        /// constructor
        /// </summary>
        public ReadMultipleParameterValuesWorkflow(IEngpPackageIdProvider packageIdProvider, IEnumerable<ParameterSpecification> parametersToRead)
            : base(packageIdProvider)
        {
            // Copied once so later changes to the caller's sequence do not affect the read, and so
            // it is enumerated only once.
            _parametersToRead = parametersToRead.ToList();
        }

        #endregion

        #region EXPOSED PROPERTIES

        /// <summary>
        /// Workflow description
        /// </summary>
        public override string Description => "Read Multiple Parameter Values";

        /// <summary>
        /// specify the needed engp methods
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;
        #endregion

        #region METHODS

        /// <summary>
        /// workflow execution
        /// </summary>
        /// <param name="engpDevice">device to execute on. Is not null</param>
        /// <param name="innerMethodResults">Use when you need results of inner methods for any reason (f.ex. to save capital attributes)</param>
        /// <param name="target">The device to run the method on (usually when you route your messages)</param>
        /// <param name="ct">Cancellation Token</param>
        /// <returns>workflow run result</returns>
        public override async Task<Result<IEnumerable<IResult<ReadParameterValueResult>>>> InnerRunAsync(
            IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            //Check parameters
            if (_parametersToRead.Count > 1)
            {
                // The frame-size check runs only for two or more parameters; a single parameter is
                // sent without it.
                if (!CanExecute(engpDevice, _parametersToRead, out var reason))
                {
                    _logger.Info(reason);
                    // Successful is left at its default, so a rejected read is reported as a
                    // failure with the reason as message.
                    return new Result<IEnumerable<IResult<ReadParameterValueResult>>>
                    {
                        Message = reason,
                    };
                }
            }

            // Concatenated without separators, so entries run together in the log, for example
            // "Id: 1, InstanceNo: 0Id: 2, InstanceNo: 0".
            string parametersToReadInfo = string.Concat(
                _parametersToRead.Select(x => $"Id: {x.ParameterId}, InstanceNo: {x.ParameterInstanceNo}"));
            // The lambda defers building the message until the logger actually formats it.
            _logger.Info(() => $"Reading parameters: {parametersToReadInfo} ...");

            var readParameterValueResult = await ReadParameterValuesAsync(engpDevice.SupportedMethods, engpDevice.SupportedEngpVersion, engpDevice.ComChannel, target, ct);
            innerMethodResults.Add(readParameterValueResult);
            if (!readParameterValueResult.Successful)
            {
                return new Result<IEnumerable<IResult<ReadParameterValueResult>>>
                {
                    Successful = false,
                    Message = readParameterValueResult.Message,
                };
            }

            // process parameter read results
            var paramReadResults = readParameterValueResult.Data.ToList();
            var processedReadResults = new List<IResult<ReadParameterValueResult>>();

            // Output follows the requested order, not the device's reply order. If a parameter is
            // requested twice, the first matching reply is used for both.
            foreach (var parameterToRead in _parametersToRead)
            {
                // Failed per-parameter reads carry Data as well, so they match and are returned
                // with their unsuccessful status and return code.
                var readResult = paramReadResults.FirstOrDefault(x =>
                    x.Data != null &&
                    x.Data.ParameterId == parameterToRead.ParameterId && x.Data.ParameterInstanceNo == parameterToRead.ParameterInstanceNo);

                // Missing replies are skipped, so the returned list can be shorter than the
                // request while the workflow still reports success.
                if (readResult == null)
                {
                    _logger.Info("Missing parameter read response for parameter: " + 
                        $"Id: {parameterToRead.ParameterId}, Instance: {parameterToRead.ParameterInstanceNo}");
                    continue;
                }

                Result<ReadParameterValueResult> processedResult =
                    new Result<ReadParameterValueResult>
                    {
                        Successful = readResult.Successful,
                        Message = readResult.Message,
                        Data =
                            new ReadParameterValueResult
                            {
                                ParameterId = readResult.Data.ParameterId,
                                ParameterInstanceNo = readResult.Data.ParameterInstanceNo,
                                ReturnCode = readResult.Data.ReturnCode,
                                Value = readResult.Data.Value
                            }
                    };

                // An empty or null value keeps the reply's Successful flag; only the message is
                // replaced.
                if ((readResult.Data.Value == null) || (readResult.Data.Value.Length == 0))
                {
                    processedResult.Message = "Received no parameter value data.";
                }

                processedReadResults.Add(processedResult);
            }

            return new Result<IEnumerable<IResult<ReadParameterValueResult>>>
            {
                Successful = true,
                Data = processedReadResults
            };
        }

        /// <summary>
        /// maximum number of references to read
        /// Checks if the number of References that fit in response frame
        /// If not all references can fit in one response frame, the read operation is rejected
        /// </summary>
        public bool CanExecute(IEngpDevice engpDevice, 
            IEnumerable<ParameterSpecification> parametersToRead, 
            out string reason)
        {
            reason = null;
            var parameterMethod20007InputData = CreateParameterMethod20007InputData(parametersToRead);

            var method = new GetParameterMethod20007(PackageIdProvider,
                engpDevice.SupportedEngpVersion, parameterMethod20007InputData);

            // Rejects the read unless the device buffer holds the smallest possible response for
            // all requested parameters together; nothing splits the request into several frames.
            var possible = engpDevice.SupportedBufferSize >= method.MinimumResponseFrameLength;
            if (!possible)
            {
                reason = "Too many parameters to fit in response frame.";
            }

            return possible;
        }

        /// <summary>
        /// create inputdata for Getvalue method
        /// </summary>
        private IEnumerable<GetParameterMethod20007InputData> CreateParameterMethod20007InputData(IEnumerable<ParameterSpecification> parametersToRead)
        {
            var parameterMethod20007InputData = new List<GetParameterMethod20007InputData>();
            foreach (var parameterSpecification in parametersToRead)
            {
                // Every entry requests attribute id 3, the one this workflow reads as the
                // parameter value.
                parameterMethod20007InputData.Add(
                    new GetParameterMethod20007InputData()
                    {
                        ParameterAttributeId = 3,
                        ParameterId = parameterSpecification.ParameterId,
                        ParameterInstanceNo = parameterSpecification.ParameterInstanceNo
                    });
            }

            return parameterMethod20007InputData;
        }

        /// <summary>
        /// reads the parameter values with the Get Value method, if the device supports it
        /// </summary>
        private async Task<IEngpMethodResult<IEnumerable<IResult<ReadParameterValueResult>>>> ReadParameterValuesAsync(
            uint[] deviceSupportedMethods, EngpVersion version, IComChannel comChannel, EngpMethodTarget target, CancellationToken ct = default)
        {
            // Throws if the device has no supported-method list, since Contains is called on the
            // array directly.
            if (deviceSupportedMethods.Contains(GetParameterMethod20007.MethodDescription.MethodId))
            {
                var parametersToRead = CreateParameterMethod20007InputData(_parametersToRead);

                var method = new GetParameterMethod20007(PackageIdProvider, version, parametersToRead);
                var methodResult = await method.ExecuteAsync(comChannel, target, ct);

                var result = new EngpMethodResult<IEnumerable<IResult<ReadParameterValueResult>>>();
                result.InitFrom(methodResult);
                // Data is filled only when the whole method succeeded; otherwise it stays unset
                // and the caller relies on Successful and Message.
                result.Successful = result.IsMethodSuccessful();
                if (result.Successful)
                {
                    List<IResult<ReadParameterValueResult>> convertedResultData = new List<IResult<ReadParameterValueResult>>();
                    foreach (var resultData in methodResult.Data)
                    {
                        Result<ReadParameterValueResult> tmpResult = new Result<ReadParameterValueResult>();
                        tmpResult.Successful = resultData.Successful;
                        tmpResult.Message = resultData.Message;
                        // Failed per-parameter entries keep their Data too, so their status code
                        // reaches the caller.
                        tmpResult.Data = new ReadParameterValueResult
                        {
                            ParameterId = resultData.Data.ParameterId,
                            ParameterInstanceNo = resultData.Data.ParameterInstanceNo,
                            ReturnCode = resultData.Data.StatusCode,
                            Value = resultData.Data.Data,
                        };
                        convertedResultData.Add(tmpResult);
                    }
                    result.Data = convertedResultData;
                } //else: Something went wrong. Details are in result.Message                      

                return result;
            }
            else
            {
                return new EngpMethodResult<IEnumerable<IResult<ReadParameterValueResult>>>()
                {
                    Message = ExceptionMsg_EngpMethodSupportedButNotImplemented,
                };
            }
        }
        #endregion
    }
}
