/*
 * Builds ENGP request frames for one method and turns the bytes a send returned into an
 * EngpMethodResult. PrepareRequest creates a version 1.0 request header with a fresh package id
 * and wraps it with RequestPayload into a frame. It also returns the header object, which must be
 * passed to ProcessResponse so the response's package id can be compared. ProcessResponseImpl
 * checks the send result, parses the frame, optionally checks the version and then calls
 * OnFrameParseResultSuccessful, which subclasses may override. The frame creator and parser are
 * static fields, so every instance with the same TResultData shares them.
 */
using System;
using System.Runtime.InteropServices;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory;
using Zallevia.Engp.Factory.Interface;
using Zallevia.Engp.Factory.Interface.Exceptions;
using Zallevia.Engp.Methods.Exceptions;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using EngpAck = Zallevia.Engp.Parser.Interface.EngpAck;
using EngpHeader1_0 = Zallevia.Engp.Parser.Interface.EngpHeader1_0;
using EngpState = Zallevia.Engp.Parser.Interface.EngpState;
using EngpMethodAddress = Zallevia.Engp.Parser.Interface.EngpMethodAddress;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Methods
{
    /// <summary>
    /// Base class for all ENGP methods.
    /// </summary>
    /// <typeparam name="TResultData">CLR type that represents the return value.</typeparam>
    public abstract class EngpMethodBase<TResultData>
    {
        /// <summary>
        /// Static, so there is one logger per closed generic type; nameof yields "EngpMethodBase"
        /// for every TResultData, so all of them share that logger name.
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngpMethodBase<TResultData>));

        /// <summary>
        /// Default creator and parser; static fields of a generic class exist once per TResultData,
        /// so every method with the same result type uses the same pair.
        /// </summary>
        private static IEngpFrameCreator _engpFrameCreator = new EngpFrameCreator();
        private static IEngpFrameParser _engpFrameParser = new EngpFrameParser();

        /// <summary>
        /// Gets the request ENGP payload of this method. This is ENGP method specific and is owned by this class.
        /// </summary>
        public abstract byte[] RequestPayload { get; }

        public abstract EngpMethodDescription Description { get; }

        /// <summary>
        /// Parses the response ENGP payload of this method.
        /// </summary>
        protected abstract TResultData ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode);

        /// <summary>
        /// Throws on a null provider because every header built later asks it for the next package
        /// id.
        /// </summary>
        protected EngpMethodBase(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
        {
            this.PackageIdProvider = packageIdProvider ?? 
                                     throw new ArgumentNullException(nameof(packageIdProvider));
            this.Version = version;
        }

        /// <summary>
        /// Cache for the header length; it is computed once from a throwaway header with method id
        /// 0 and then reused for every later frame-length query.
        /// </summary>
        private uint? _requestHeaderLength;
        private uint RequestHeaderLength
        {
            get
            {
                if (!this._requestHeaderLength.HasValue)
                {
                    // Building this header calls GetNextPackageId, so the first length query draws
                    // one package id from the provider that no sent request uses; the discard
                    // drops the header object.
                    var header = this.CreateRequestHeader(new EngpMethodAddress(methodId: 0u), out _);
                    this._requestHeaderLength = (uint) header.Length;
                }

                return this._requestHeaderLength.Value;
            }
        }
        /// <summary>
        /// Gets the minimum manifestations of complete ENGP frame for this method, request version.
        /// </summary>
        public uint MinimumRequestFrameLength => this.RequestHeaderLength + this.MinimumRequestPayloadLength;

        /// <summary>
        /// Gets the minimum length of an ENGP method request payload.
        /// </summary>
        protected virtual uint MinimumRequestPayloadLength => this.RequestPayloadLength;

        /// <summary>
        /// Length of the current payload, or 0 when RequestPayload is null; the same value is
        /// written as MethodDataLength into every request header.
        /// </summary>
        private uint RequestPayloadLength
        {
            get
            {
                return this.RequestPayload == null ? 0u : (uint) this.RequestPayload.Length;
            }
        }

        /// <summary>
        /// Gets the minimum manifestations of complete ENGP frame for this method, response version.
        /// </summary>
        public uint MinimumResponseFrameLength
            => this.RequestHeaderLength + this.MinimumResponsePayloadLength;

        /// <summary>
        /// Gets the minimum length of an ENGP method response payload.
        /// </summary>
        protected virtual uint MinimumResponsePayloadLength => (uint) Marshal.SizeOf(typeof(TResultData));

        /// <summary>
        /// Gets the ENGP version.
        /// </summary>
        public EngpVersion Version { get; }

        /// <summary>
        /// Source of the package id written into each request header; OnFrameParseResultSuccessful
        /// later requires the response to carry the same id.
        /// </summary>
        public IEngpPackageIdProvider PackageIdProvider { get; }

        /// <summary>
        /// Setting this replaces the shared static creator for all instances with the same
        /// TResultData, including ones already built; the parser setter below works the same way.
        /// </summary>
        protected IEngpFrameCreator EngpFrameCreator
        {
            get => EngpMethodBase<TResultData>._engpFrameCreator;
            set => EngpMethodBase<TResultData>._engpFrameCreator = value;
        }

        protected IEngpFrameParser EngpFrameParser
        {
            get => EngpMethodBase<TResultData>._engpFrameParser;
            set => EngpMethodBase<TResultData>._engpFrameParser = value;
        }

        /// <summary>
        /// When true, a response whose header version differs from Version fails before the frame's
        /// own parse status is looked at; subclasses can return false to accept any version.
        /// </summary>
        protected virtual bool AssertEngpResponseVersion => true;

        /// <summary>
        /// Gets the ENGP block count. Defaults to 1, derived classes may override.
        /// </summary>
        protected virtual uint RequestBlockCount => 1u;

        /// <summary>
        /// Header and frame errors do not escape: any exception is caught and its text becomes the
        /// message, and Successful is set only after both header and frame were built.
        /// </summary>
        public IResult<(byte[] requestFrame, object requestHeaderObject)> PrepareRequest(EngpMethodTarget target = null)
        {
            string logMethodIdentifier = $"ENGP method: {this.Description.MethodName} " +
                                         $"({this.Description.MethodId})";
            _logger.Info(() =>
            {
                return $"Preparing request for {logMethodIdentifier} ...";
            });

            var prepareRequestResult = new Result<(byte[] requestFrame, object requestHeaderObject)>();

            try
            {
                // Uses the real method id and the optional target, and draws a new package id for
                // this request.
                var requestHeader =
                    this.CreateRequestHeader(new EngpMethodAddress(this.Description.MethodId, target),
                        out object headerObject);

                prepareRequestResult.Data = (this.CreateRequestFrame(requestHeader), headerObject);
                prepareRequestResult.Successful = true;
            }
            catch (Exception e)
            {
                prepareRequestResult.Message = $"{e}";
            }

            return prepareRequestResult;
        }

        /// <summary>
        /// Public entry point typed as the interface; subclasses call ProcessResponseImpl directly
        /// to get the concrete EngpMethodResult.
        /// </summary>
        public IEngpMethodResult<TResultData> ProcessResponse(IResult<byte[]> sendResult, object requestHeader)
        {
            return this.ProcessResponseImpl(sendResult, requestHeader);
        }

        // exists for the sub classes.
        protected EngpMethodResult<TResultData> ProcessResponseImpl(IResult<byte[]> sendResult, object requestHeader)
        {
            string logMethodIdentifier = $"ENGP method: {this.Description.MethodName} " +
                                         $"({this.Description.MethodId})";
            _logger.Info(() =>
            {
                return $"Processing response of {logMethodIdentifier} ...";
            });

            // Starts with MethodSpecificReturnCode at ushort.MaxValue, so unless a payload parse
            // sets it to 0 the result cannot end up successful.
            var methodResult = new EngpMethodResult<TResultData>();
            Exception processException = null;
            bool fail = false;
            // Only CreateEngpMethodDataException, ParseEngpFrameException and
            // ValidateResponseException are caught below; other exceptions, such as the plain
            // Exception thrown for a header parse failure or a package id mismatch, reach the
            // caller after the finally block runs.
            try
            {
                // The channel error is taken only from a failed ComChannelResult that carries one;
                // other IResult implementations contribute only their message.
                if (sendResult is ComChannelResult comChannelResult && 
                    !comChannelResult.Successful && 
                    comChannelResult.Error != null)
                {
                    methodResult.Error = comChannelResult.Error;
                }

                // Returning here still runs the finally block, which computes Successful and logs;
                // fail forces Successful to false there.
                if (!sendResult.Successful)
                {
                    methodResult.Message = sendResult.Message.Value;
                    fail = true;
                    return methodResult;
                }

                // The raw response bytes are stored before parsing, so they stay on the result
                // even when parsing fails.
                var methodResponse = sendResult.Data;
                methodResult.Response = methodResponse;

                var responseFrameParseResult = this.EngpFrameParser.Parse(methodResponse);
                // The version check comes before the parse-status check, so a version mismatch is
                // reported instead of the parser's own message.
                if (this.AssertEngpResponseVersion && 
                    !AssertEngpVersion(this.Version, responseFrameParseResult.Data.EngpVersion))
                {
                    methodResult.Message = 
                        $"Expected ENGP version: {this.Version}, got: {responseFrameParseResult.Data.EngpVersion}";
                    fail = true;
                    return methodResult; // cannot continue if version mismatch.
                }

                if (!responseFrameParseResult.Successful)
                {
                    methodResult.Message = responseFrameParseResult.Message.Value;
                    fail = true;
                    return methodResult;
                }

                // process the valid frame.
                this.OnFrameParseResultSuccessful(requestHeader, responseFrameParseResult, methodResult);
            }
            catch (CreateEngpMethodDataException ce)
            {
                methodResult.Message = ce.ToString();
                processException = ce;
            }
            catch (ParseEngpFrameException pe)
            {
                methodResult.Message = pe.ToString();
                processException = pe;
            }
            catch (ValidateResponseException ve)
            {
                methodResult.Message = ve.ToString();
                processException = ve;
            }
            finally
            {
                // Fallback that fills the message from the caught exception when no message text
                // was stored.
                if (processException != null && methodResult.Message.Value == null)
                {
                    methodResult.Message = processException.ToString();
                }

                // Success needs no early failure, no caught exception, AckCode NoError and return
                // code 0. Example: ack NoError with payload code 5 gives false, and an unparsed
                // payload leaves code 65535, which also gives false.
                methodResult.Successful = !fail && processException == null && methodResult.IsMethodSuccessful();
                // Any non-empty message is logged as an error, whichever step above produced it.
                if(!methodResult.Message.IsDefaultOrEmpty)
                {
                    _logger.Error(() =>
                    {
                        return $"{methodResult.Message}";
                    });
                }
                // Checked first so the summary string is built only when info logging is on.
                if (_logger.IsInfoEnabled)
                {
                    var logMessage = logMethodIdentifier + " executed";
                    logMessage = methodResult.Successful
                        ? logMessage + " successfully."
                        : logMessage + " with errors.";
                    logMessage = $"{logMessage} Return code: {methodResult.MethodSpecificReturnCode}";
                    _logger.Info(logMessage);
                }
            }

            return methodResult;
        }

        /// <summary>
        /// When an ENGP frame parse result gets successful, this method gets called.
        /// </summary>
        protected virtual void OnFrameParseResultSuccessful(
            object requestHeaderObject,
            IResult<EngpFrameParseResult> responseFrameParseResult, 
            EngpMethodResult<TResultData> result)
        {
            // Parses the header bytes of the frame into a header object, used for the package id
            // check and for initialising the result.
            var parsedResult = this.EngpFrameParser.ParseHeader(responseFrameParseResult.Data.EngpHeaderData);
            
            if (!parsedResult.Successful)
            {
                // A plain Exception, which is not one of the types ProcessResponseImpl catches.
                throw new Exception(parsedResult.Message.Value);
            }

            var header = parsedResult.Data;

            // parsing went fine, now assert that the package ids of request and response match.
            AssertPackageIdMatch(requestHeaderObject, header);

            // Sets Successful from the response ack code and copies the ack and method address;
            // the payload is parsed only when the ack is NoError, otherwise the return code stays
            // ushort.MaxValue.
            result.InitFromHeader(header);

            if (result.Successful)
            {
                result.Data = this.ParseResponsePayload(
                    responseFrameParseResult.Data.EngpMethodData, 
                    out var methodSpecificReturnCode);

                result.MethodSpecificReturnCode = methodSpecificReturnCode;
            }
        }

        /// <summary>
        /// Always builds a version 1.0 header in request state with ack NoError; the header object
        /// goes out through headerObject so its package id can later be checked against the
        /// response.
        /// </summary>
        private byte[] CreateRequestHeader(EngpMethodAddress methodAddress, out object headerObject)
        {
            var requestHeader = new EngpHeader1_0
            {
                VersionInfo = this.Version,
                MethodDataLength = this.RequestPayloadLength,
                AckCode = EngpAck.NoError,
                BlockCount = this.RequestBlockCount,
                State = EngpState.Request,
                PackageId = this.PackageIdProvider.GetNextPackageId(),
                MethodAddress = methodAddress
            };

            headerObject = requestHeader;
            return new EngpHeaderCreator().CreateHeader(requestHeader);
        }

        /// <summary>
        /// Static object.Equals: true when both values are null or when expected.Equals(received)
        /// holds.
        /// </summary>
        protected static bool AssertEngpVersion(EngpVersion expected, EngpVersion received)
        {
            return Equals(expected, received);
        }

        /// <summary>
        /// Only EngpHeader1_0 is supported: the first header decides the type and the second is
        /// cast to it, so a second header of another type throws InvalidCastException. Differing
        /// ids, for example 7 against 8, throw a plain Exception.
        /// </summary>
        protected static void AssertPackageIdMatch(object headerObject, object otherHeaderObject)
        {
            uint packageIdA = 0, packageIdB = 0;

            if (headerObject is EngpHeader1_0 header)
            {
                packageIdA = header.PackageId;
                packageIdB = ((EngpHeader1_0) otherHeaderObject).PackageId;
            }
            else
            {
                throw new ArgumentException($"ENGP header not supported yet: {headerObject.GetType()}");
            }

            if (packageIdA != packageIdB)
            {
                throw new Exception($"Expected matching ENGP package ids, but got: {packageIdA} and: {packageIdB}");
            }
        }

        /// <summary>
        /// A null payload becomes an empty array, matching the MethodDataLength of 0 that
        /// CreateRequestHeader writes in that case.
        /// </summary>
        private byte[] CreateRequestFrame(byte[] requestHeader)
        {
            byte[] requestPayload = this.RequestPayload ?? new byte[]{};
            return this.EngpFrameCreator.CreateEngpFrame(requestHeader, requestPayload);
        }
    }
}
