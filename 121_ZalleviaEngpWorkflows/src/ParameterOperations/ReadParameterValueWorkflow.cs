/*
 * Reads one parameter, identified by id and instance number, from a device and converts the
 * returned bytes into the workflow's generic type; a factory creates such workflows. The
 * constructor rejects any type outside a fixed list of twelve, so the later conversion only meets
 * types it has a branch for. InnerRunAsync calls ReadParameterValueAsync, which runs
 * GetParameterMethod20007 when the device lists it. InnerRunAsync then records the method result
 * and hands non-empty bytes to ConvertValueArrayTo. A read counts as successful only when the
 * method succeeds and the returned status code is 0.
 */
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.ParameterOperations;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Engp.Workflows.ParameterOperations
{
    #region class ReadParameterValueWorkflow

    /// <summary>
    /// Workflow contains all steps to read a parameter with <c>ParameterID</c> and <c>ParameterInstanceNo</c> from a <see cref="IEngpDevice"/>.
    /// If the specified device does not support the needed methods a <seealso cref="EngpMethodMissingException"/> will be thrown.
    /// </summary>
    public class ReadParameterValueWorkflow<ParameterType> : EngpWorkflowBase<ParameterType>
    {
        #region fields

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadParameterValueWorkflow<ParameterType>));

        /// <summary>
        /// Exact types the constructor accepts, each with a branch in ConvertValueArrayTo; types
        /// such as ulong or decimal are rejected.
        /// </summary>
        private static readonly IReadOnlyList<Type> _supportedTypes = new List<Type> { typeof(byte[]), typeof(bool), typeof(double), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long),
            typeof(float), typeof(byte), typeof(sbyte), typeof(string) };

        /// <summary>
        /// The single method category this workflow needs, holding only the GetParameterMethod20007
        /// description and exposed through NeededMethodCategories.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
        {
            new MethodCategory(new EngpMethodDescription[] { GetParameterMethod20007.MethodDescription })
        }.AsReadOnly();
        #endregion

        #region constructors

        /// <summary>
        /// Only stores the identifiers; nothing is sent to the device until the workflow runs.
        /// </summary>
        public ReadParameterValueWorkflow(IEngpPackageIdProvider packageIdProvider, uint parameterId, ushort parameterInstanceNo) : base(packageIdProvider)
        {
            ParameterId = parameterId;
            ParameterInstanceNo = parameterInstanceNo;

            // Checked at construction so an unsupported type fails before any device
            // communication; Contains compares types exactly, so a nullable type such as int? is
            // rejected as well.
            if (!_supportedTypes.Contains(typeof(ParameterType)))
                throw new NotSupportedException(string.Format("{0} is not supported yet.", typeof(ParameterType)));
        }

        #endregion

        /// <summary>
        /// Id of the to read parameter.
        /// </summary>
        public uint ParameterId { get; }

        /// <summary>
        /// InstanceNo of the to read parameter.
        /// </summary>
        public ushort ParameterInstanceNo { get; }

        #region overrides

        public override string Description => "Read Parameter Value";

        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Inner part of the EngP <see cref="EngpWorkflowBase{TWorkflowResultData}"/> logic.
        /// Here needed EngP methods should be called and tracked (by adding <see cref="IEngpMethodResult"/>) to <paramref name="innerMethodResults"/>.
        /// </summary>
        /// <param name="innerMethodResults">collects all triggered <seealso cref="IEngpMethodResult"/> of inner methods</param>
        /// <param name="target">specified method target on wich the method will be executed</param>
        /// <param name="ct">token should be cancelled when no results are needed any more</param>
        /// <returns>the <see cref="ParameterType"/> parameter value is inside <see cref="Result{T}.Data"/> when <see cref="IResult.Successful"/> is <c>true</c></returns>
        /// <exception cref="EngpMethodMissingException">if the specified device is not able to handle the needed methods</exception>
        public override async Task<Result<ParameterType>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            // Built once and reused for the start and the success log lines.
            string logParameterReadIdentifier = string.Format("parameter value (Id: {0}, ", ParameterId) +
                                                string.Format("InstanceNo: {0})", ParameterInstanceNo);

            _logger.Info(() => "Reading " + logParameterReadIdentifier + " ...");

            // Passes down the device's supported method ids, protocol version and channel, not the
            // device object itself.
            IEngpMethodResult<ReadParameterValueResult> readParameterValueResult = await ReadParameterValueAsync(engpDevice.SupportedMethods,
                                                                                                                 engpDevice.SupportedEngpVersion,
                                                                                                                 engpDevice.ComChannel,
                                                                                                                 ParameterId,
                                                                                                                 ParameterInstanceNo,
                                                                                                                 target,
                                                                                                                 ct);

            // Added before the success check so that failed method results are tracked as well.
            innerMethodResults.Add(readParameterValueResult);

            // On failure the method's message is passed on and Data stays at its default.
            if (!readParameterValueResult.Successful)
                return new Result<ParameterType> { Successful = false, Message = readParameterValueResult.Message };

            // Null or empty bytes skip conversion, so the workflow still succeeds with
            // default(ParameterType), e.g. 0 for int or null for string.
            ParameterType parameterValue = default;
            byte[] parameterValueBytes = readParameterValueResult.Data.Value;
            if (parameterValueBytes != null && parameterValueBytes.Length != 0)
            {
                _logger.Info("Converting retrieved parameter value ...");
                parameterValue = ConvertValueArrayTo<ParameterType>(parameterValueBytes);

                // Guarded so the message, including the value's ToString, is only built when info
                // logging is on.
                if (_logger.IsInfoEnabled)
                {
                    string msg = "Successfully read " + logParameterReadIdentifier + ".";
                    // Arrays are left out of the message because formatting one prints only its
                    // type name.
                    if (!typeof(ParameterType).IsAssignableFrom(typeof(byte[])))
                        msg = string.Format("{0} Value: {1}", msg, parameterValue);
                    _logger.Info(msg);
                }
            }

            // Success here means the method succeeded and the device returned status 0; Data holds
            // the converted value or its default.
            return new Result<ParameterType> { Successful = true, Data = parameterValue };
        }

        /// <summary>
        /// Runs GetParameterMethod20007 only if its id is in the device's supported list; otherwise
        /// it returns a result carrying ExceptionMsg_EngpMethodSupportedButNotImplemented without
        /// contacting the device.
        /// </summary>
        private async Task<IEngpMethodResult<ReadParameterValueResult>> ReadParameterValueAsync(uint[] deviceSupportedMethods,
                                                                                                EngpVersion version,
                                                                                                Zallevia.Common.Contract.Net.IComChannel comChannel,
                                                                                                uint parameterId,
                                                                                                ushort parameterInstanceNo,
                                                                                                EngpMethodTarget target,
                                                                                                CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(GetParameterMethod20007.MethodDescription.MethodId))
            {
                var method = new GetParameterMethod20007(PackageIdProvider, version, parameterId, parameterInstanceNo, 3);
                IEngpMethodResult<IEnumerable<IResult<GetParameterMethod20007Result>>> methodResult = await method.ExecuteAsync(comChannel, target, ct);

                var result = new EngpMethodResult<ReadParameterValueResult>();
                // Copies the method's common outcome, then overwrites Successful with
                // IsMethodSuccessful.
                result.InitFrom(methodResult);
                result.Successful = result.IsMethodSuccessful();

                if (result.Successful)
                {
                    // Only the first entry of the method's result sequence is used.
                    IResult<GetParameterMethod20007Result> readParamResult = methodResult.Data.First();
                    result.Data = new ReadParameterValueResult()
                    {
                        ParameterId = readParamResult.Data.ParameterId,
                        ParameterInstanceNo = readParamResult.Data.ParameterInstanceNo,
                        ReturnCode = readParamResult.Data.StatusCode,
                        Value = readParamResult.Data.Data
                    };

                    // A successful method call still fails here when the device reports a nonzero
                    // status code; Data is filled either way so the code can be inspected.
                    result.Successful = readParamResult.Data.StatusCode == 0;
                }

                return result;
            }

            return new EngpMethodResult<ReadParameterValueResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Maps the raw bytes onto TValue by testing IsAssignableFrom in a fixed order and taking
        /// the first matching branch. Numeric types are read by BitConverter from offset 0 in the
        /// machine's byte order, and any extra bytes are ignored. An array shorter than the type,
        /// such as one byte for an int, makes BitConverter throw. For bool only the first byte
        /// counts, and any nonzero value gives true.
        /// </summary>
        private static TValue ConvertValueArrayTo<TValue>(byte[] valueAsByteArray)
        {
            // byte[] is returned as the same array instance, without copying.
            if (typeof(TValue).IsAssignableFrom(typeof(byte[])))
                return (TValue)(object)valueAsByteArray;
            else if (typeof(TValue).IsAssignableFrom(typeof(bool)))
                return (TValue)(object)BitConverter.ToBoolean(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(Int16)))
                return (TValue)(object)BitConverter.ToInt16(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(UInt16)))
                return (TValue)(object)BitConverter.ToUInt16(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(Int32)))
                return (TValue)(object)BitConverter.ToInt32(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(UInt32)))
                return (TValue)(object)BitConverter.ToUInt32(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(Int64)))
                return (TValue)(object)BitConverter.ToInt64(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(float)))
                return (TValue)(object)BitConverter.ToSingle(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(double)))
                return (TValue)(object)BitConverter.ToDouble(valueAsByteArray, 0);
            else if (typeof(TValue).IsAssignableFrom(typeof(byte)) || typeof(TValue).IsAssignableFrom(typeof(sbyte)) )
            {
                // BinaryReader consumes just the first byte, e.g. [0xFF, 0x01] gives 255 for byte
                // and -1 for sbyte.
                using (var stream = new MemoryStream(valueAsByteArray))
                using (var reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                {
                    if(typeof(TValue).IsAssignableFrom(typeof(byte)))
                        return (TValue)(object)reader.ReadByte();

                    if (typeof(TValue).IsAssignableFrom(typeof(sbyte)))
                        return (TValue)(object)reader.ReadSByte();
                }
            }

            if (typeof(TValue).IsAssignableFrom(typeof(string)))
            {
                // The whole array is decoded as UTF-8 and then passed through
                // StringHelper.GetStringWithoutNullTermination.
                string value = StringHelper.GetStringWithoutNullTermination(System.Text.Encoding.UTF8.GetString(valueAsByteArray));
                return (TValue)(object)value;
            }

            else throw new NotSupportedException(string.Format("Conversion for specified type: {0} is not supported.", typeof(TValue)));
        }

        #endregion
    }
    #endregion

    #region class ReadParameterValueWorkflowFactory

    /// <summary>
    /// Each call just constructs a new workflow from the given arguments; the methods are virtual
    /// so a subclass can return other instances.
    /// </summary>
    public class ReadParameterValueWorkflowFactory
    {
        public virtual ReadParameterValueBytesWorkflow CreateReadParameterValueBytesWorkflow(IEngpPackageIdProvider packageIdProvider, uint parameterId, ushort parameterInstanceNo)
        {
            return new ReadParameterValueBytesWorkflow(packageIdProvider, parameterId, parameterInstanceNo);
        }

        /// <summary>
        /// The constructor's type check runs here, so an unsupported TParameterDataType throws
        /// NotSupportedException at creation.
        /// </summary>
        public virtual ReadParameterValueWorkflow<TParameterDataType> CreateReadParameterValueWorkflow<TParameterDataType>(IEngpPackageIdProvider packageIdProvider, uint parameterId, ushort parameterInstanceNo)
        {
            return new ReadParameterValueWorkflow<TParameterDataType>(packageIdProvider, parameterId, parameterInstanceNo);
        }
    }
    #endregion
}
