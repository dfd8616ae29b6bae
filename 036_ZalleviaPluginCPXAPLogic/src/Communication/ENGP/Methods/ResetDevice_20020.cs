/*
 * Builds the request and parses the response for ENGP method 20020 (ResetDevice), one 4-byte
 * record per requested reset. The constructors store one or more delay/option pairs.
 * RequestPayload serializes them once through ApResetDeviceMethod20020DataCreator.
 * ParseResponsePayload reads one UInt16 status per requested record and turns them into per-record
 * results plus one overall return code.
 */
using EngpMethodReturnCodes = Zallevia.Engp.Methods.EngpMethodReturnCodes;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Interface;
using Zallevia.Engp.Factory.Interface.Exceptions;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.Exceptions;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Interface.Exceptions;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Methods
{
    #region Response

    public struct ApResetDeviceMethod20020Response
    {
        public UInt16 StatusCode { get; set; }
    }

    public class ApResetDeviceMethod20020DataCreator : IMethodDataCreator<ApResetDeviceMethod20020Input>
    {
        /// <summary>
        /// Record layout: UInt16 delay (little-endian), option byte, reserved byte; a delay of 1000
        /// with option 1 gives E8 03 01 00.
        /// </summary>
        public byte[] CreateData(ApResetDeviceMethod20020Input methodData)
        {
            try
            {
                // The reserved byte is always written as zero.
                var reserved = (byte)0;

                using var memoryStream = new MemoryStream();
                using var writer = new BinaryWriter(memoryStream, Encoding.ASCII);

                writer.Write(methodData.DelayTime);
                writer.Write(methodData.ResetOptions);
                writer.Write(reserved);
                writer.Flush();

                return memoryStream.ToArray();
            }
            catch (Exception ex)
            {
                // Any writer failure is rethrown with the method id so callers see a single
                // exception type.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: ApResetDevice, id: 20020.", ex);
            }
        }

        public static ApResetDeviceMethod20020DataCreator Default { get; } = new ApResetDeviceMethod20020DataCreator();
    }

    #endregion


    #region Result

    public struct ApResetDeviceMethod20020Result
    {
        public UInt16 StatusCode { get; set; }
    }

    #endregion

    /// <summary>
    /// The result type is a list with one entry per requested record, so each reset's success can
    /// be checked separately.
    /// </summary>
    public class ApResetDeviceMethod20020 : ExecutableEngpMethodBase<IEnumerable<IResult<ApResetDeviceMethod20020Result>>>
    {
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20020, "ResetDevice");
        private readonly List<ApResetDeviceMethod20020InputData> _parametersToRead;
        private byte[] _requestPayload;

        public ApResetDeviceMethod20020(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            UInt16 delayTime,
            byte resetOptions)
            : base(packageIdProvider, version)
        {
            // Single-record form: wraps the delay and options into a one-element list.
            _parametersToRead = new()
            {
                new()
                {
                    DelayTime = delayTime,
                    ResetOptions = resetOptions
                }
            };
        }

        public ApResetDeviceMethod20020(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            IEnumerable<ApResetDeviceMethod20020InputData> parametersToRead)
            : base(packageIdProvider, version)
        {
            // Copied with ToList, so later changes to the caller's sequence do not alter the
            // request; a null sequence throws here.
            _parametersToRead = parametersToRead.ToList();
        }

        /// <summary>
        /// One UInt16 status is the smallest possible reply.
        /// </summary>
        protected override UInt32 MinimumResponsePayloadLength => 2;

        public override Byte[] RequestPayload
        {
            get
            {
                // Built once on first access and cached; the stored list is never changed
                // afterwards.
                _requestPayload ??= CreateRequestPayload();

                return _requestPayload;
            }
        }

        protected override UInt32 RequestBlockCount => (UInt32)_parametersToRead.Count;

        public override EngpMethodDescription Description => MethodDescription;

        private void ValidateResponse(IReadOnlyList<ApResetDeviceMethod20020Response> parsedResponse)
        {
            // Compares the parsed status count with the number of requested records.
            if (parsedResponse.Count != _parametersToRead.Count)
            {
                throw new ValidateResponseException($"Requested: {_parametersToRead.Count} parameters, got: {parsedResponse.Count}");
            }
        }

        protected override IEnumerable<IResult<ApResetDeviceMethod20020Result>> ParseResponsePayload(byte[] responsePayload, out UInt16 engpMethodReturnCode)
        {
            // The block count decides how many statuses are read; a payload too short for them
            // throws ParseEngpFrameException.
            var readResult = ParseResponse(responsePayload, RequestBlockCount).ToList();
            ValidateResponse(readResult);

            if (RequestBlockCount > 1)
            {
                // With several records, one status other than 0 makes the whole call
                // UnspecifiedError; for example, statuses 0 and 5 give UnspecifiedError.
                engpMethodReturnCode = !readResult.All(x => x.StatusCode == 0) ? EngpMethodReturnCodes.UnspecifiedError : EngpMethodReturnCodes.Ok;
            }
            else
            {
                // With one record its own status is passed through; with zero records readResult
                // is empty and indexing it throws.
                engpMethodReturnCode = readResult[0].StatusCode;
            }

            var responses = new List<IResult<ApResetDeviceMethod20020Result>>();
            foreach (var result in readResult)
            {
                responses.Add(
                    new Result<ApResetDeviceMethod20020Result>()
                    {
                        Successful = result.StatusCode == EngpMethodReturnCodes.Ok,
                        Data = new ApResetDeviceMethod20020Result()
                        {
                            StatusCode = result.StatusCode
                        }
                    });
            }

            return responses;
        }

        private byte[] CreateRequestPayload()
        {
            using var memoryStream = new MemoryStream();
            using var writer = new BinaryWriter(memoryStream, Encoding.ASCII);

            // Records are joined in list order, 4 bytes each, so N records produce 4N bytes.
            foreach (var parameter in _parametersToRead)
            {
                var input = new ApResetDeviceMethod20020Input();
                input.DelayTime = parameter.DelayTime;
                input.ResetOptions = parameter.ResetOptions;

                writer.Write(ApResetDeviceMethod20020DataCreator.Default.CreateData(input));
            }

            writer.Flush();

            return memoryStream.ToArray();
        }

        /// <summary>
        /// Reads exactly blockCount statuses in order; bytes after the last one are ignored.
        /// </summary>
        private IEnumerable<ApResetDeviceMethod20020Response> ParseResponse(byte[] responsePayload, UInt32 blockCount)
        {
            var values = new List<ApResetDeviceMethod20020Response>();

            try
            {
                using var memoryStream = new MemoryStream(responsePayload);
                using var reader = new BinaryReader(memoryStream, Encoding.ASCII);

                for (var i = 0; i < blockCount; i++)
                {
                    ApResetDeviceMethod20020Response value = default;

                    value.StatusCode = reader.ReadUInt16();

                    values.Add(value);
                }

                return values;
            }
            catch (Exception ex)
            {
                // End-of-stream and null-payload failures are rethrown as ParseEngpFrameException
                // naming the method.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: ApResetDevice, id: 20020.", ex);
            }
        }
    }

    public struct ApResetDeviceMethod20020Input
    {
        public UInt16 DelayTime { get; set; }

        public byte ResetOptions { get; set; }
    }

    /// <summary>
    /// Same fields as ApResetDeviceMethod20020Input; this is the type the multi-record constructor
    /// accepts.
    /// </summary>
    [Serializable]
    public struct ApResetDeviceMethod20020InputData
    {
        public UInt16 DelayTime { get; set; }

        public byte ResetOptions { get; set; }
    }
}
