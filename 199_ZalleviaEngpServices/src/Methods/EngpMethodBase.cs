using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory;
using Zallevia.Engp.Factory.Interface;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engp.Services.Methods
{
    /// <summary>
    /// Represents an abstract ENGP method for execution
    /// </summary>
    /// <typeparam name="TResultData">The expected result type <see cref="IEngpMethodResult{TData}.Data"/></typeparam>
    public abstract class EngpMethodBase<TResultData>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngpMethodBase<TResultData>));
        internal const string ExceptionMsg_PARAMETER_MUST_BE_EQUAL = "Parameter must be equal both in request and response";

        private static IEngpFrameCreator _engpFrameCreator = new EngpFrameCreator();
        private static IEngpFrameParser _engpFrameParser = new EngpFrameParser();

        /// <summary>
        /// Creates a new instance of <see cref="EngpMethodBase{TResultData}"/>
        /// </summary>
        /// <param name="packageIdProvider">Package Id provider to use <see cref="IEngpMethodResult{TData}.Request"/></param>
        /// <param name="version">ENGP version for <see cref="IEngpMethodResult{TData}.Request"/> - needed for sending requests for devices which this the SDK is not initialized about yet.</param>
        protected EngpMethodBase(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
        {
            this.PackageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
            Version = version;
        }

        /// <summary>
        /// The header length is cached after first use. Computing it builds a throwaway header,
        /// which draws a package id from the provider.
        /// </summary>
        private uint? _requestHeaderLength = null;
        /// <summary>
        /// Result of <see cref="CreateRequestHeader(EngpMethodAddress, out object)"/>.Length
        /// </summary>
        private uint RequestHeaderLength
        {
            get
            {
                if (!_requestHeaderLength.HasValue)
                {
                    // A method address of 0 is used only to measure the length, on the basis that
                    // the header size does not depend on the address.
                    _requestHeaderLength = (uint)CreateRequestHeader(new EngpMethodAddress(0), out var _).Length;
                }
                return _requestHeaderLength.Value;
            }
        }

        /// <summary>
        /// Gets the minimum length for a complete ENGP request frame.
        /// </summary>
        public uint MinimumRequestFrameLength => RequestHeaderLength + MinimumRequestPayloadLength;

        /// <summary>
        /// Overridable MinimumRequestPayloadLength - used for <see cref="MinimumRequestFrameLength"/>
        /// <para/>
        /// The default value is <see cref="RequestPayloadLength"/>.
        /// </summary>
        protected virtual uint MinimumRequestPayloadLength => RequestPayloadLength;

        /// <summary>
        /// The length in bytes of the request payload
        /// </summary>
        private uint RequestPayloadLength => RequestPayload == null ? 0 : (uint)RequestPayload.Length;

        /// <summary>
        /// Gets the minimum length for a complete ENGP response frame.
        /// </summary>
        public uint MinimumResponseFrameLength => RequestHeaderLength + MinimumResponsePayloadLength;

        /// <summary>
        /// Overridable MinimumResponsePayloadLength - used for <see cref="MinimumResponseFrameLength"/>
        /// <para/>
        /// The default value is the size of TResult.
        /// </summary>
        protected virtual uint MinimumResponsePayloadLength => (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(TResultData));

        /// <summary>
        /// Used to create ENGP Request Header
        /// </summary>
        public EngpVersion Version { get; }

        /// <summary>
        /// The ENGP PackageId provider, used to provide the next package id for the next <see cref="IEngpMethodResult{TData}.Request"/>
        /// </summary>
        public IEngpPackageIdProvider PackageIdProvider { get; }

        /// <summary>
        /// The creator for complete ENGP method frames
        /// </summary>
        protected IEngpFrameCreator EngpFrameCreator { get => _engpFrameCreator; set => _engpFrameCreator = value; }

        /// <summary>
        /// The parser for complete ENGP method frames
        /// </summary>
        protected IEngpFrameParser EngpFrameParser { get => _engpFrameParser; set => _engpFrameParser = value; }

        /// <summary>
        /// Optional: Method execution only
        /// <para/>
        /// if true (Default), the version in the Response frame will be assert with the version send to the device in the Request frame
        /// <para/>
        /// Reason for version miss match, irregular but possile
        /// <para/>
        /// Example: Read version info setting of an already upgraded device
        /// </summary>
        protected virtual bool AssertEngpResponseVersion => true;

        /// <summary>
        /// Needed to create the request <see cref="IEngpMethodResult{TData}.Request"/>
        /// </summary>
        public abstract byte[] RequestPayload { get; }

        /// <summary>
        /// Description of the ENGP method
        /// </summary>
        public abstract EngpMethodDescription Description { get; }

        /// <summary>
        /// Executes the method and results a device response as <see cref="IEngpMethodResult{TData}"/>
        /// </summary>
        /// <param name="comChannel">The device communication channel</param>
        /// <param name="target">Target info needed for methods with multiple instances</param>
        /// <returns><see cref="IEngpMethodResult{TData}"/> with response informations about the method execution</returns>
        public virtual async Task<IEngpMethodResult<TResultData>> ExecuteAsync(IComChannel comChannel, EngpMethodTarget target = default, System.Threading.CancellationToken ct = default)
        {
            if (comChannel is null)
            {
                throw new ArgumentNullException(nameof(comChannel));
            }
            var logMethodIdentifier = $"ENGP method: {Description.MethodName} " + $"({Description.MethodId}) " + $"on com channel: {comChannel.Identifier}";
            _logger?.Info($"Executing {logMethodIdentifier} ...");
            // The rest of the method continues on the thread pool rather than on the caller's
            // context.
            await TaskContext.ToThreadPool();
            var methodResult = new EngpMethodResult<TResultData>()
            {
                MethodAddress = new EngpMethodAddress(Description.MethodId, target)
            };
            // Starts at ushort.MaxValue so that any path which never parses a payload counts as
            // unsuccessful in the finally block.
            var engpMethodReturnCode = ushort.MaxValue;
            try
            {
                // Each call draws a new package id, which the response must later echo back.
                var requestHeader = CreateRequestHeader(methodResult.MethodAddress, out var requestHeaderObject);
                methodResult.Request = CreateRequestFrame(requestHeader);
                var sendResult = await comChannel.SendAsync(methodResult.Request, ct);
                if (!sendResult.Successful)
                {
                    throw new Exception(sendResult.Message.Value);
                }
                var responseFrame = sendResult.Data;
                methodResult.Response = responseFrame;
                var frameParseResult = EngpFrameParser.Parse(responseFrame);
                if (AssertEngpResponseVersion)
                {
                    // The version is checked before the parse result's success flag, so a failed
                    // parse still has its Data read here.
                    AssertEngpVersion(Version, frameParseResult.Data.EngpVersion);
                }
                if (!frameParseResult.Successful)
                {
                    throw new Exception(frameParseResult.Message.Value);
                }
                OnFrameParseResultSuccessful(requestHeaderObject, frameParseResult, methodResult, ref engpMethodReturnCode);
            }
            catch (Exception ex)
            {
                // Exceptions do not propagate; they end up as the result message, which makes the
                // result unsuccessful.
                methodResult.Message = ex.ToString();
            }
            finally
            {
                // Cancellation overrides an otherwise successful exchange.
                methodResult.Successful = methodResult.IsMethodSuccessful(engpMethodReturnCode) && !ct.IsCancellationRequested;
                if (!methodResult.Message.IsDefaultOrEmpty)
                {
                    _logger?.Error($"Exception during execution of {logMethodIdentifier}.\n{methodResult.Message}");
                }
                var resultMsg = $"{logMethodIdentifier} executed";
                resultMsg = methodResult.Successful ? resultMsg + " successfully." : resultMsg + " with errors.";
                resultMsg = $"{resultMsg} Return code: {engpMethodReturnCode}";
                _logger?.Info(resultMsg);
            }

            return methodResult;
        }

        /// <summary>
        /// Is called when executing and the response is parsed successfully
        /// </summary>
        protected virtual void OnFrameParseResultSuccessful(object requestHeaderObject, IResult<EngpFrameParseResult> responseFrameParseResult, EngpMethodResult<TResultData> result, ref ushort engpMethodReturnCode)
        {
            var headerParseResult = EngpFrameParser.ParseHeader(responseFrameParseResult.Data.EngpHeaderData);
            if (!headerParseResult.Successful)
            {
                throw new Exception(headerParseResult.Message.Value);
            }
            var header = headerParseResult.Data;
            // The package id is compared before the result is initialised, so a mismatched reply
            // throws without taking this header's ack code.
            AssertPackageIdMatch(requestHeaderObject, header);
            result.InitFromHeader(header);

            // The payload is parsed only on a Success ack; otherwise the return code stays at
            // ushort.MaxValue.
            if (result.Successful)
            {
                result.Data = ParseResponsePayload(responseFrameParseResult.Data.EngpMethodData, out engpMethodReturnCode);
            }
        }

        /// <summary>
        /// Invoked after response header and data are received and the response is successful
        /// <para/>
        /// Parse it and create a return object <typeparamref name="TResultData"/>
        /// </summary>
        /// <param name="responsePayload"></param>
        protected abstract TResultData ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode);

        private byte[] CreateRequestHeader(EngpMethodAddress methodAddress, out object headerObject)
        {
            var header = new EngpHeader1_0()
            {
                VersionInfo = Version,
                MethodDataLength = RequestPayloadLength,
                AckCode = EngpAck.Success,
                BlockCount = 1,
                State = EngpState.Request,
                PackageId = PackageIdProvider.GetNextPackageId(),
                MethodAddress = methodAddress
            };
            headerObject = header;
            var headerCreator = new EngpHeaderCreator();
            return headerCreator.CreateHeader(header);
        }

        private static void AssertEngpVersion(EngpVersion expected, EngpVersion received)
        {
            if (!Equals(expected, received))
            {
                throw new Exception($"Expected ENGP version: {expected}, got: {received}");
            }
        }

        /// <summary>
        /// The other header is cast without a check, so a mismatched header type throws
        /// InvalidCastException.
        /// </summary>
        protected static void AssertPackageIdMatch(object headerObject, object otherHeaderObject)
        {
            uint packageId = 0;
            uint otherPackageId = 0;
            if (headerObject is EngpHeader1_0 header1_0)
            {
                packageId = header1_0.PackageId;
                otherPackageId = ((EngpHeader1_0)otherHeaderObject).PackageId;
            }
            else
            {
                throw new ArgumentException($"ENGP header not supported yet: {headerObject.GetType()}");
            }

            if (packageId != otherPackageId)
            {
                throw new Exception($"Expected matching ENGP package ids, but got: {packageId} and: {otherPackageId}");
            }
        }

        /// <summary>
        /// Concatenates the request header and the payload
        /// </summary>
        private byte[] CreateRequestFrame(byte[] requestHeader)
        {
            // A null payload is sent as an empty body, so a frame with only a header is still well
            // formed.
            var requestData = RequestPayload ?? new byte[0];
            return EngpFrameCreator.CreateEngpFrame(requestHeader, requestData);
        }
    }
}
