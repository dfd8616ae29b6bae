/*
 * Carries raw ENGP request bytes to one logic address path over an ENGT communication service and
 * turns the reply into a result. A reply with an ENGP response payload becomes a successful result
 * that holds its bytes. A failed send or a status payload becomes a ComChannelResult holding an
 * error parsed from the status frame. Any other exception is logged and not rethrown, while
 * cancellation is rethrown. The static helpers read that frame as a status code, and for one code
 * they go on to read a technology type and payload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Engt.Helper;
using Zallevia.Engp.Methods;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engp.Engt
{
    using static EngtStatusCodeHelper;

    public class EngpDeviceComChannel : IComChannel1, IComChannel
    {
        public EngpDeviceComChannel(LogicAddressPath addressPath, IEngtComService engtComService)
        {
            _addressPath = addressPath ?? throw new ArgumentNullException(nameof(addressPath));
            _engtComService = engtComService ?? throw new ArgumentNullException(nameof(engtComService));
        }

        /// <summary>
        /// Sends the requests one after another and awaits each before the next, so results line up
        /// with requests by index. An empty array gives an empty result array. A cancellation on
        /// any request throws and drops the results gathered so far.
        /// </summary>
        public async Task<Result<byte[]>[]> SendMultiAsync(byte[][] requests, CancellationToken ct = default)
        {
            List<Result<byte[]>> results = new List<Result<byte[]>>();

            foreach (var request in requests)
            {
                results.Add(await SendAsync(request, ct));
            }

            return results.ToArray();
        }

        /// <summary>
        /// Explicit IComChannel implementation that forwards to the public SendAsync, so callers
        /// typed as IComChannel get the same result.
        /// </summary>
        async Task<IResult<byte[]>> IComChannel.SendAsync(byte[] request, CancellationToken ct)
            => await SendAsync(request, ct);

        public async Task<Result<byte[]>> SendAsync(byte[] request, CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();

            var engtRequest = new EngtRequest
            {
                Bytes = request,
                PayloadType = EngtPayloadType.EngpRequest
            };

            // These two locals steer the finally block, which builds the default result only when
            // the send was not cancelled and the try block has not already returned an error
            // result.
            var cancelled = false;

            Result<byte[]> engpResult = null;

            IEngtResult<EngtResponse> engtSendResult = null;
            try
            {
                engtSendResult = await _engtComService.SendAsync(_addressPath, engtRequest, ct);

                if (!engtSendResult.Successful ||
                    engtSendResult.Data.PayloadType == EngtPayloadType.EngtStatus)
                {
                    _logger.Error(() =>
                        $"ENGT transmission failed with code: {engtSendResult.EngtReturnCode} and response payload type: {engtSendResult.Data.PayloadType}");
                    var engtStatusCode = GetEngtStatusCode(engtSendResult.Data.Bytes);
                    ComChannelError comChannelError;
                    // Only status code 15 takes the branch that reads further tech-specific
                    // fields. Every other code, including 65535 from an unreadable frame, becomes
                    // a plain EngpEngtComChannelError.
                    if (engtStatusCode == 15)
                    {
                        comChannelError = CreateEngpEngtInternalTechError(engtStatusCode, engtSendResult.Data.Bytes);
                        _logger.Error(() => $"Com channel error: {engtStatusCode} ({GetEngtStatusCodeString(engtStatusCode)}), " +
                                            $"technology type: {((EngpEngtInternalTechError)comChannelError).TechType}");
                    }
                    else
                    {
                        comChannelError = new EngpEngtComChannelError(engtStatusCode);
                        _logger.Error(() =>
                            $"Com channel error: {engtStatusCode} ({GetEngtStatusCodeString(engtStatusCode)})");
                    }

                    // Assigning engpResult before returning keeps the finally block from replacing
                    // this error result.
                    return engpResult = new ComChannelResult(false, null, engtSendResult.Message, comChannelError);
                }
            }
            catch (OperationCanceledException)
            {
                cancelled = true;
                throw;
            }
            catch (Exception e)
            {
                _logger.Error(() => "Exception during ENGT transmission. " +
                                    (engtSendResult != null
                                        ? $"Code: {engtSendResult.EngtReturnCode}"
                                        : string.Empty), e);

                // Swapping in a result that carries only the exception text lets the finally block
                // put that text into the returned result's message instead of propagating the
                // exception.
                engtSendResult = new EngtResult<EngtResponse>
                {
                    Message = e.ToString()
                };
            }
            finally
            {
                // Also reached on normal success. For example, a successful send with payload type
                // EngpResponse yields Successful true and the response bytes as Data.
                if (!cancelled && engpResult == null)
                {
                    var result = new Result<byte[]>();

                    if (engtSendResult != null && engtSendResult.Successful &&
                        engtSendResult.Data.PayloadType == EngtPayloadType.EngpResponse)
                    {
                        result.Successful = true;
                        result.Data = engtSendResult.Data.Bytes;
                    }
                    else if (engtSendResult != null)
                    {
                        result.Message = engtSendResult.Message;
                    }
                    
                    engpResult = result;
                }
            }

            return engpResult;
        }

        public string Identifier => $"{_addressPath}";

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngpDeviceComChannel");
        private readonly LogicAddressPath _addressPath;
        private readonly IEngtComService _engtComService;

        /// <summary>
        /// Reads the first two bytes as a little-endian unsigned 16-bit value, so bytes 0x0F 0x00
        /// give 15. A null frame or one shorter than two bytes is logged and yields ushort.MaxValue
        /// (65535) instead of throwing.
        /// </summary>
        private static ushort GetEngtStatusCode(byte[] engtStatusFramePayload)
        {
            ushort statusCode = ushort.MaxValue;

            try
            {
                using var memoryStream = new MemoryStream(engtStatusFramePayload);
                using var reader = new BinaryReader(memoryStream, Encoding.ASCII);

                statusCode = reader.ReadUInt16();
            }
            catch (Exception e)
            {
                _logger.Error(() => "Failed to parse ENGT status code from ENGT status frame.", e);
            }

            return statusCode;
        }

        /// <summary>
        /// Expects the status code, then a two-byte technology type, then a two-byte payload for
        /// Socket. Any other or undefined type is logged and gives a null payload. In that case
        /// techType keeps the parsed value if the enum defines it, and None if not. ReadBytes(2)
        /// returns fewer bytes when the frame ends early.
        /// </summary>
        private static EngpEngtInternalTechError CreateEngpEngtInternalTechError(ushort statusCode,
            byte[] engtStatusFramePayload)
        {
            var techType = TechnologyType.None;
            byte[] payload = null;

            try
            {
                using var memoryStream = new MemoryStream(engtStatusFramePayload);

                // Skip over status code which was already read
                memoryStream.Seek(2, SeekOrigin.Begin);

                using var reader = new BinaryReader(memoryStream, Encoding.ASCII);

                var techTypeInt = reader.ReadUInt16();
                techType = GetTechnologyType(techTypeInt);

                if (techType == TechnologyType.Socket)
                {
                    payload = reader.ReadBytes(2);
                }
                else
                {
                    throw new Exception($"ENGT error handling for tech type: {techType} is not implemented.");
                }
            }
            catch (Exception e)
            {
                _logger.Error(() => "Failed to parse tech specific error information from ENGT status frame.", e);
            }

            return new EngpEngtInternalTechError(statusCode, techType, payload);
        }

        /// <summary>
        /// Undefined values raise ArgumentException, which the caller's catch logs as a parse
        /// failure.
        /// </summary>
        private static TechnologyType GetTechnologyType(int techType)
        {
            if (!Enum.IsDefined(typeof(TechnologyType), techType))
            {
                throw new ArgumentException($"Tech type: {techType} is not implemented.");
            }

            return (TechnologyType)techType;
        }
    }
}
