/*
 * Writes one parameter, identified by id and instance number, to a device. The constructor
 * converts the given object into bytes with ConvertTo, so an unsupported value fails with
 * NotSupportedException before anything is sent. InnerRunAsync then calls
 * WriteParameterValueAsync, which runs SetParameterMethod20008 when the device supports it. It
 * records the method result and reports success only when the call succeeds and the device's
 * status code is 0. OnFinishWorkflow adds a debug log line after the base class finishes a
 * successful run.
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
    /// <summary>
    /// Structurally encapsulates the results of <see cref="WriteParameterValueWorkflow"/>.
    /// </summary>
    struct WriteParameterValueResult
    {
        /// <summary>
        /// Nullable so that an unset code can be told apart from one the device sent.
        /// </summary>
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            // Falls back to ushort.MaxValue, 65535, when no code was stored, as in a default
            // struct.
            get { return _returnCode ?? ushort.MaxValue; }
            set { _returnCode = value; }
        }
    }

    #region class WriteParameterValueWorkflow

    /// <summary>
    /// Workflow contains all steps to write a parameter with <c>ParameterID</c> and <c>ParameterInstanceNo</c> to a <see cref="IEngpDevice"/>.
    /// If the specified device does not support the needed methods a <seealso cref="EngpMethodMissingException"/> will be thrown.
    /// </summary>
    public class WriteParameterValueWorkflow : EngpWorkflowBase<ResultVoid>
    {
        #region fields

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(WriteParameterValueWorkflow));

        /// <summary>
        /// The single needed category, holding only the SetParameterMethod20008 description.
        /// </summary>
        private static readonly IReadOnlyCollection<MethodCategory> MethodCategories = new List<MethodCategory>
        {
            new MethodCategory(new EngpMethodDescription[] { SetParameterMethod20008.MethodDescription })
        }.AsReadOnly();

        private readonly ReadParameterValueBytesWorkflow _readParameterBytesWorkflow;
        /// <summary>
        /// The value already converted to bytes at construction; every run sends these same bytes.
        /// </summary>
        private readonly byte[] _parameterValue;
        #endregion

        #region constructors

        public WriteParameterValueWorkflow(IEngpPackageIdProvider packageIdProvider, uint parameterId, ushort parameterInstanceNo, object parameterValue) : base(packageIdProvider)
        {
            ParameterId = parameterId;
            ParameterInstanceNo = parameterInstanceNo;

            try
            {
                // Converting here rather than at run time makes a bad value fail when the workflow
                // is created.
                _parameterValue = ConvertTo(parameterValue);
            }
            catch (Exception ex)
            {
                // The caller sees a NotSupportedException whose inner exception is ConvertTo's
                // wrapper, which in turn may wrap ConvertTo's own NotSupportedException.
                throw new NotSupportedException(string.Format("{0} is not supported yet.", parameterValue.GetType()), ex);
            }

            _readParameterBytesWorkflow = new ReadParameterValueBytesWorkflow(packageIdProvider, parameterId, parameterInstanceNo);
        }

        #endregion

        #region overrides

        /// <summary>
        /// Id of the to write parameter.
        /// </summary>
        public uint ParameterId { get; }

        /// <summary>
        /// InstanceNo of the to write parameter.
        /// </summary>
        public ushort ParameterInstanceNo { get; }

        public override string Description => "Write Parameter Value";

        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories => MethodCategories;

        /// <summary>
        /// Inner part of the EngP <see cref="EngpWorkflowBase{TWorkflowResultData}"/> logic.
        /// Here needed EngP methods should be called and tracked (by adding <see cref="IEngpMethodResult"/>) to <paramref name="innerMethodResults"/>.
        /// </summary>
        /// <param name="innerMethodResults">collects all triggered <seealso cref="IEngpMethodResult"/> of inner methods</param>
        /// <param name="target">specified method target on wich the method will be executed</param>
        /// <param name="ct">token should be cancelled when no results are needed any more</param>
        /// <exception cref="EngpMethodMissingException">if the specified device is not able to handle the needed methods</exception>
        public override async Task<Result<ResultVoid> > InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default)
        {
            // Built for the start log line; OnFinishWorkflow rebuilds the same text for the
            // success line.
            string logParameterWriteIdentifier = string.Format("parameter value (Id: {0}, ", ParameterId) +
                                                string.Format("InstanceNo: {0})", ParameterInstanceNo);

            _logger.Debug(() => "Writing " + logParameterWriteIdentifier + " ...");

            // Unlike the read workflow, this passes the whole device down, and its ComChannel is
            // taken inside.
            IEngpMethodResult<WriteParameterValueResult> writeParameterValueResult = await WriteParameterValueAsync(engpDevice.SupportedMethods,
                                                                                                                    engpDevice.SupportedEngpVersion,
                                                                                                                    engpDevice,
                                                                                                                    ParameterId,
                                                                                                                    ParameterInstanceNo,
                                                                                                                    _parameterValue,
                                                                                                                    target,
                                                                                                                    ct);

            // Recorded before the outcome is built so that failed writes are tracked as well.
            innerMethodResults.Add(writeParameterValueResult);

            // Success and message come straight from the method result; Data is a fresh ResultVoid
            // in both cases.
            return new Result<ResultVoid>
            {
                Successful = writeParameterValueResult.Successful,
                Message = writeParameterValueResult.Message,
                Data = new ResultVoid()
            };
        }

        /// <summary>
        /// Lets the base class build the final result first and only adds a debug line when that
        /// result is successful; the result is returned unchanged.
        /// </summary>
        protected override IEngpWorkflowResult<ResultVoid> OnFinishWorkflow(Result<ResultVoid> innerWorkflowResult,
                                                                            IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            IEngpWorkflowResult<ResultVoid> result = base.OnFinishWorkflow(innerWorkflowResult, innerMethodResults);

            if (result.Successful)
            {
                string logParameterWriteIdentifier = string.Format("parameter value (Id: {0}, ", ParameterId) +
                                                        string.Format("InstanceNo: {0})", ParameterInstanceNo);
                _logger.Debug(() => "Successfully wrote " + logParameterWriteIdentifier + ".");
            }
            return result;
        }

        /// <summary>
        /// Runs SetParameterMethod20008 with the prepared bytes only if its id is in the device's
        /// supported list; otherwise it returns a result carrying
        /// ExceptionMsg_EngpMethodSupportedButNotImplemented without contacting the device.
        /// </summary>
        private async Task<IEngpMethodResult<WriteParameterValueResult>> WriteParameterValueAsync(uint[] deviceSupportedMethods,
                                                                                                   EngpVersion version,
                                                                                                   IEngpDevice engpDevice,
                                                                                                   uint parameterId,
                                                                                                   ushort parameterInstanceNo,
                                                                                                   byte[] parameterValue,
                                                                                                   EngpMethodTarget target,
                                                                                                   CancellationToken ct = default)
        {
            if (deviceSupportedMethods.Contains(SetParameterMethod20008.MethodDescription.MethodId))
            {
                var method = new SetParameterMethod20008(PackageIdProvider, version, parameterId, parameterInstanceNo, 3, parameterValue);
                IEngpMethodResult<SetParameterMethod20008Result> methodResult = await method.ExecuteAsync(engpDevice.ComChannel, target, ct);

                var result = new EngpMethodResult<WriteParameterValueResult>();
                result.InitFrom(methodResult);
                // Starts from the method's common outcome, then replaces Successful with
                // IsMethodSuccessful.
                result.Successful = result.IsMethodSuccessful();

                if (result.Successful)
                {
                    result.Data = new WriteParameterValueResult()
                    {
                        ReturnCode = methodResult.Data.StatusCode
                    };

                    // A successful call still counts as failed when the device answers with a
                    // nonzero status code; the code is kept in Data for inspection.
                    result.Successful = methodResult.Data.StatusCode == 0;
                }

                return result;
            }

            return new EngpMethodResult<WriteParameterValueResult>
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Types outside the listed branches throw, so the constructor rejects them with a
        /// NotSupportedException.
        /// </summary>
        private static byte[] ConvertTo(object value)
        {
            // Dispatches on the exact runtime type, so an enum, a char or a ulong falls into the
            // throwing branch.
            Type type = value.GetType();
            // A byte array is stored as the same instance, not copied, so later changes to the
            // caller's array reach the bytes that are sent.
            if (type == typeof(byte[]))
                return (byte[])value;

            try
            {
                // BinaryWriter writes numbers little-endian at their natural width, e.g. UInt16
                // 0x1234 becomes [0x34, 0x12] and Int32 5 becomes [0x05, 0x00, 0x00, 0x00]; bool
                // is a single byte, 0 or 1.
                using (var stream = new MemoryStream())
                using (var writer = new BinaryWriter(stream, System.Text.Encoding.ASCII))
                {

                    // A string is written as a length prefix followed by its ASCII bytes, so "ab"
                    // becomes [0x02, 0x61, 0x62]; characters outside ASCII become '?'.
                    if (type == typeof(bool))
                        writer.Write((bool)value);
                    else if (type == typeof(Int16))
                        writer.Write((Int16)value);
                    else if (type == typeof(UInt16))
                        writer.Write((UInt16)value);
                    else if (type == typeof(Int32))
                        writer.Write((Int32)value);
                    else if (type == typeof(UInt32))
                        writer.Write((UInt32)value);
                    else if (type == typeof(Int64))
                        writer.Write((Int64)value);
                    else if (type == typeof(float))
                        writer.Write((float)value);
                    else if (type == typeof(double))
                        writer.Write((double)value);
                    else if (type == typeof(byte))
                        writer.Write((byte)value);
                    else if (type == typeof(sbyte))
                        writer.Write((sbyte)value);
                    else if (type == typeof(string))
                        writer.Write((string)value);
                    else
                        throw new NotSupportedException(string.Format("{0} is not supported yet.", type));

                    // Flushing before ToArray makes sure every written byte is in the stream.
                    writer.Flush();
                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Every failure inside, including the unsupported-type throw, is rethrown as a
                // general Exception that names the value and keeps the original as its inner
                // exception.
                throw new Exception(string.Format("Failed to convert value: {0} to byte[]", value), ex);
            }
        }
        #endregion
    }
    #endregion
}
