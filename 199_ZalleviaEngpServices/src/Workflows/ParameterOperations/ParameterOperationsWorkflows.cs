/*
 * Reads one device parameter, chosen by id and instance number, with method 20007 and returns it
 * as the requested type. The constructor rejects any type argument that is not in the supported
 * list, so the conversion step only ever sees listed types. RunAsync calls ReadParameterValueAsync
 * for the raw bytes and then ConvertValueArrayTo to turn them into the value.
 * ReadParameterValueResult carries the status code and the byte array between these two steps.
 */
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.ParameterOperations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Zallevia.Engp.Services.ExceptionMessages;

namespace Zallevia.Engp.Services.Workflows.ParameterOperations
{
    /// <summary>
    /// Required method:
    /// - GetParameter method: One method implementation is needed from this list:
    ///   - 20007 Get Parameter
    /// </summary>
    public class ReadParameterValueWorkflow<ParameterType> : EngpWorkflowBase<ParameterType>
    {
        public ReadParameterValueWorkflow(Contract.IEngpPackageIdProvider packageIdProvider,
            uint parameterId, ushort parameterInstanceNo)
            : base(packageIdProvider)
        {
            ParameterId = parameterId;
            ParameterInstanceNo = parameterInstanceNo;
            // The check runs once per instance, so an unsupported type fails at construction
            // rather than after a device round trip.
            if (!_supportedTypes.Contains(typeof(ParameterType)))
            {
                throw new NotSupportedException($"{typeof(ParameterType)} is not supported yet.");
            }
        }

        public uint ParameterId { get; }
        public ushort ParameterInstanceNo { get; }

        public override string Description => "Read Parameter Value";

        protected override IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods =>
            new List<List<EngpMethodDescription>>
            {
                new List<EngpMethodDescription>
                {
                    GetParameterMethod20007.MethodDescription
                }
            };

        internal override async Task<EngpWorkflowResult<ParameterType>> RunAsync(Contract.IEngpDevice engpDevice,
            Contract.EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            var workflowResult = new EngpWorkflowResult<ParameterType>();
            ParameterType parameterValue = default;

            var innerMethodResults = new List<IEngpMethodResult>();

            // This text is built once and reused by the start and success log lines.
            var logParameterReadIdentifier = $"parameter value (Id: {ParameterId}, "
                                             + $"InstanceNo: {ParameterInstanceNo})";
            try
            {
                _logger?.Info($"Reading {logParameterReadIdentifier} ...");

                var getParameterValueResult = await ReadParameterValueAsync(
                    engpDevice.SupportedMethods,
                    engpDevice.SupportedEngpVersion,
                    engpDevice.ComChannel, 
                    ParameterId, ParameterInstanceNo, target, ct);
                innerMethodResults.Add(getParameterValueResult);

                // Cancellation or a failed read returns early with the read's message; the finally
                // block still fills in the inner results and the flag.
                if (ct.IsCancellationRequested || !getParameterValueResult.Successful)
                {
                    workflowResult.Message = getParameterValueResult.Message;
                    return workflowResult;
                }

                var parameterValueArray = getParameterValueResult.Data.Value;
                // Both null and zero-length data raise an exception, which the catch below turns
                // into the workflow message.
                if (parameterValueArray == null || parameterValueArray.Length == 0)
                {
                    throw new Exception("Received no parameter value data.");
                }

                // A byte[] request needs no conversion; the received array is assigned as it is.
                if (!typeof(ParameterType).IsAssignableFrom(typeof(byte[])))
                {
                    _logger?.Info($"Converting retrieved parameter value ...");
                    // Conversion errors, such as too few bytes for the requested width, are thrown
                    // here and caught below.
                    parameterValue = ConvertValueArrayTo<ParameterType>(parameterValueArray);
                }
                else
                {
                    // The double cast through object is needed because a generic type parameter
                    // cannot be cast directly from byte[].
                    parameterValue = (ParameterType)(object)parameterValueArray;
                }

            }
            catch (Exception e)
            {
                workflowResult.Message = e.ToString();
            }
            finally
            {
                workflowResult.InnerResults = innerMethodResults.ToArray();
                // Data is assigned only when the updated flag is true, so a failed read leaves it
                // at the default value.
                workflowResult.UpdateEngpWorkflowResultSuccessfulFlag(ct);

                if (workflowResult.Successful)
                {
                    workflowResult.Data = parameterValue;
                    var logMsg = $"Successfully read {logParameterReadIdentifier}.";
                    // Byte arrays are left out of the log because their ToString gives only the
                    // type name, not the bytes.
                    if (!typeof(ParameterType).IsAssignableFrom(typeof(byte[])))
                    {
                        logMsg = $"{logMsg} Value: {parameterValue}";
                    }
                    _logger?.Info(logMsg);
                }
            }

            return workflowResult;
        }

        private async Task<IEngpMethodResult<ReadParameterValueResult>> ReadParameterValueAsync(
            uint[] deviceSupportedMethods,
            Contract.EngpVersion version,
            Common.Contract.Net.IComChannel comChannel,
            uint parameterId, ushort parameterInstanceNo,
            Contract.EngpMethodTarget target,
            CancellationToken ct = default)
        {
            // method 20007
            if (deviceSupportedMethods.Contains(GetParameterMethod20007.MethodDescription.MethodId))
            {
                // Each call builds a new method instance for this one parameter, passing a retry
                // count of 3.
                var method20007Result = await new GetParameterMethod20007(PackageIdProvider, version,
                    parameterId, parameterInstanceNo,
                    maxReadRetryCount: 3).ExecuteAsync(comChannel, target, ct);
                var result = new EngpMethodResult<ReadParameterValueResult>();
                result.InitFrom(method20007Result);

                // The expected code comes from the success flag that InitFrom copied: 0 when it
                // reported success, 65535 otherwise.
                var expectedReturnCode = result.Successful ? (ushort) 0 : (ushort) 65535;
                result.Successful = result.IsMethodSuccessful(expectedReturnCode) && !ct.IsCancellationRequested;
                // The payload is filled only on success, so a failed result carries default Data.
                if (result.Successful)
                {
                    result.Data = new ReadParameterValueResult()
                    {
                        ReturnCode = method20007Result.Data.StatusCode,
                        Value = method20007Result.Data.Data
                    };
                }

                return result;
            }

            // This branch is reached when the device does not list method 20007; only a message is
            // set.
            return new EngpMethodResult<ReadParameterValueResult>()
            {
                Message = ExceptionMsg_EngpMethodSupportedButNotImplemented
            };
        }

        /// <summary>
        /// Tests the target type against each supported type in turn and decodes from index 0. For
        /// value types only the exact type matches its branch, so int never falls into the short
        /// branch. BitConverter uses the machine's byte order and ignores trailing bytes, but it
        /// throws when the array is shorter than the type. Example: the bytes 01 00 00 00 give int
        /// 1 on a little-endian machine.
        /// </summary>
        private static TValue ConvertValueArrayTo<TValue>(byte[] valueAsByteArray)
        {
            if (typeof(TValue).IsAssignableFrom(typeof(byte[])))
            {
                return (TValue)(object)valueAsByteArray;
            }
            if (typeof(TValue).IsAssignableFrom(typeof(bool)))
            {
                // Any nonzero first byte gives true.
                return (TValue)(object)BitConverter.ToBoolean(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(short)))
            {
                return (TValue)(object)BitConverter.ToInt16(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(ushort)))
            {
                return (TValue)(object)BitConverter.ToUInt16(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(int)))
            {
                return (TValue)(object)BitConverter.ToInt32(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(uint)))
            {
                return (TValue)(object)BitConverter.ToUInt32(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(long)))
            {
                return (TValue)(object)BitConverter.ToInt64(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(float)))
            {
                return (TValue)(object)BitConverter.ToSingle(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(double)))
            {
                return (TValue)(object)BitConverter.ToDouble(valueAsByteArray, 0);
            }
            if (typeof(TValue).IsAssignableFrom(typeof(byte))
                || typeof(TValue).IsAssignableFrom(typeof(sbyte)))
            {
                // For single bytes only the first byte is read; the reader's encoding plays no
                // part in byte reads.
                using (var stream = new MemoryStream(valueAsByteArray))
                using (var reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                {
                    if (typeof(TValue).IsAssignableFrom(typeof(byte)))
                    {
                        return (TValue) (object) reader.ReadByte();
                    }

                    if (typeof(TValue).IsAssignableFrom(typeof(sbyte)))
                    {
                        return (TValue)(object)reader.ReadSByte();
                    }
                }
            }
            if (typeof(TValue).IsAssignableFrom(typeof(string)))
            {
                // The whole array is decoded as UTF-8 and then passed to
                // GetStringWithoutNullTermination.
                return (TValue)(object)Common.Contract.StringHelper.GetStringWithoutNullTermination(System.Text.Encoding.UTF8.GetString(valueAsByteArray));
            }

            // Reached only for a type that matches none of the branches above.
            throw new NotSupportedException($"Conversion for specified type: {typeof(TValue)} is not supported.");
        }


        private static readonly Common.Contract.Log.ILogAdapter _logger = Common.Contract.Log.LogInstances.Manager.GetLogger(nameof(ReadParameterValueWorkflow<ParameterType>));

        /// <summary>
        /// The constructor checks against this list of twelve types; any type added here also needs
        /// a branch in ConvertValueArrayTo.
        /// </summary>
        private static readonly IReadOnlyList<Type> _supportedTypes = new List<Type>
        {
            typeof(byte[]), typeof(bool), typeof(double),
            typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(float),
            typeof(byte), typeof(sbyte),
            typeof(string)
        };
    }

    // ReSharper disable once InconsistentNaming
    internal struct ReadParameterValueResult
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            // An unset code reads as ushort.MaxValue (65535), because a default struct leaves the
            // backing field null.
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public byte[] Value { get; set; }
    }
}
