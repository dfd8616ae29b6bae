namespace Zallevia.Engp.Methods.ParameterOperations
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Common.Contract;
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.ParameterOperations;
    using Zallevia.Engp.Methods.Exceptions;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Interface.Exceptions;
    using Zallevia.Engp.Parser.Methods.ParameterOperations;

    /// <summary>
    /// Implementation of ENGP method '20007 getParameter'.
    /// </summary>
    public class GetParameterMethod20007
        : ExecutableEngpMethodBase<IEnumerable<IResult<GetParameterMethod20007Result>>>
    {
        /// <summary>
        /// ENGP method description for GetParameter.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20007, "GetParameter");

        /// <summary>
        /// List of data items to be read from device.
        /// </summary>
        private readonly List<GetParameterMethod20007InputData> _parametersToRead;

        /// <summary>
        /// Backing field for a calculated property MinimumResponsePayloadLength.
        /// </summary>
        private uint? _minimumResponsePayloadLength;

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetParameterMethod20007"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="parameterId">The ID of the parameter.</param>
        /// <param name="parameterInstanceNo">The number of the parameter instance.</param>
        /// <param name="parameterAttributeId">The ID of the parameter attribute.</param>
        public GetParameterMethod20007(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            uint parameterId,
            ushort parameterInstanceNo,
            byte parameterAttributeId)
            : base(packageIdProvider, version)
        {
            // The single-parameter form leaves ExpectedParameterValueSizeInBytes null, so the
            // minimum response length for it is only the fixed 11-byte block header.
            this._parametersToRead = new List<GetParameterMethod20007InputData>
            {
                new GetParameterMethod20007InputData
                    {
                        ParameterId = parameterId,
                        ParameterAttributeId = parameterAttributeId,
                        ParameterInstanceNo = parameterInstanceNo
                    }
            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetParameterMethod20007"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="parametersToRead">The list of data items to read.</param>
        public GetParameterMethod20007(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            IEnumerable<GetParameterMethod20007InputData> parametersToRead)
            : base(packageIdProvider, version)
        {
            // The sequence is copied once here, so later changes to the caller's collection do not
            // alter the request, the block count or the response validation.
            this._parametersToRead = parametersToRead.ToList();
        }

        /// <summary>
        /// Gets the minimum length of response payload specific to this method.
        /// </summary>
        protected override uint MinimumResponsePayloadLength
        {
            get
            {
                if (!this._minimumResponsePayloadLength.HasValue)
                {
                    // Each response block carries 11 fixed bytes: attribute (1), one skipped byte
                    // (1), parameter ID (4), instance number (2), status (1) and value size (2).
                    // For example, three parameters give a base of 33 bytes.
                    this._minimumResponsePayloadLength = this.RequestBlockCount * 11;

                    // Expected value sizes are added only when more than one parameter is read; a
                    // single read counts just the header, whatever size was given.
                    if (this._parametersToRead.Count > 1)
                    {
                        for (int i = 0; i < this.RequestBlockCount; i++)
                        {
                            var item = this._parametersToRead[i];
                            if (item.ExpectedParameterValueSizeInBytes != null)
                            {
                                // Adding to the nullable field stays non-null because it was set
                                // just above and the size is checked for null first. For example,
                                // two blocks expecting 4 and 2 bytes give 22 + 6 = 28.
                                this._minimumResponsePayloadLength += item.ExpectedParameterValueSizeInBytes;
                            }
                        }
                    }
                }

                // The result is cached on first use, so the parameter list must not change after
                // this is first read.
                return this._minimumResponsePayloadLength.Value;
            }
        }

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    // The payload is built once and the same array is returned on every later
                    // read, so callers must not modify it.
                    this._requestPayload = this.CreateRequestPayload();
                }

                return this._requestPayload;
            }
        }

        /// <summary>
        /// Gets the count of method data blocks that are sent in one request.
        /// </summary>
        protected override uint RequestBlockCount => (uint)this._parametersToRead.Count;

        /// <summary>
        /// Gets the description of the ENGP method.
        /// </summary>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc />
        protected override IEnumerable<IResult<GetParameterMethod20007Result>> ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            // ToList runs the parsing once and turns it into a list with a count, which
            // ValidateResponse and the indexing below rely on.
            var parsedResponse = this.ParseResponse(responsePayload, this.RequestBlockCount).ToList();
            this.ValidateResponse(parsedResponse);

            if (this.RequestBlockCount > 1)
            {
                // For a batch, the overall code is 0xFFFF only when every block failed. A partial
                // failure still reports 0, so callers must check each result's Successful flag.
                engpMethodReturnCode =
                    parsedResponse.All(x => x.StatusCode != 0) ? (ushort)0xFFFF : (ushort)0;
            }
            else
            {
                // With exactly one block, the device status byte is passed straight through as the
                // method return code.
                engpMethodReturnCode = parsedResponse[0].StatusCode;
            }

            var successfullList = new List<IResult<GetParameterMethod20007Result>>();

            foreach (var item in parsedResponse)
            {
                // One result is produced per response block in response order, whether or not its
                // status is 0.
                successfullList.Add(
                    new Result<GetParameterMethod20007Result>
                        {
                            Successful = item.StatusCode == 0,
                            Data = new GetParameterMethod20007Result
                                       {
                                           StatusCode = item.StatusCode,
                                           Data = item.Data,
                                           ParameterAttributeId = item.ParameterAttributeId,
                                           ParameterId = item.ParameterId,
                                           ParameterInstanceNo = item.ParameterInstanceNo,
                                       }
                        });
            }

            IEnumerable<IResult<GetParameterMethod20007Result>> result = successfullList;
            return result;
        }

        private void ValidateResponse(
            IReadOnlyList<GetParameter20007MethodDataResponse> parsedResponse)
        {
            // Only the count is compared; parameter IDs in the response are not matched against
            // the request order.
            if (parsedResponse.Count != this._parametersToRead.Count)
            {
                throw new ValidateResponseException($"Requested: {this._parametersToRead.Count} parameters, got: {parsedResponse.Count}");
            }
        }

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.ASCII))
            {
                foreach (var item in this._parametersToRead)
                {
                    var input = new GetParameter20007Input
                        {
                            ParameterAttributeToRead = item.ParameterAttributeId,
                            ParameterId = item.ParameterId,
                            ParameterInstanceNo = item.ParameterInstanceNo
                        };
                    // Each parameter becomes one method data block, written back to back in list
                    // order, so the response is expected to follow the same order.
                    writer.Write(GetParameter20007MethodDataCreator.Default.CreateData(input));
                }

                writer.Flush();
                // Flush comes before ToArray so that nothing written stays buffered in the writer.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Parses the method data response.
        /// </summary>
        /// <param name="responsePayload">The payload to parse.</param>
        /// <param name="blockCount">The count of data blocks in given payload.</param>
        /// <returns>The parsed response object.</returns>
        private IEnumerable<GetParameter20007MethodDataResponse> ParseResponse(
            byte[] responsePayload,
            uint blockCount)
        {
            var response = new List<GetParameter20007MethodDataResponse>();

            try
            {
                using (var stream = new MemoryStream(responsePayload))
                using (var reader = new BinaryReader(stream, Encoding.ASCII))
                {
                    for (int i = 0; i < blockCount; ++i)
                    {
                        var item = new GetParameter20007MethodDataResponse{
                            ParameterAttributeId = reader.ReadByte(),
                        };

                        // This byte in each block is read and discarded so the fields that follow
                        // stay aligned.
                        reader.ReadByte();

                        item.ParameterId = reader.ReadUInt32();
                        item.ParameterInstanceNo = reader.ReadUInt16();
                        item.StatusCode = reader.ReadByte();

                        var valueSize = reader.ReadUInt16();
                        // The declared value size is checked against the remaining bytes, so a
                        // truncated block raises a clear size error instead of a short ReadBytes
                        // result.
                        if (stream.Position + valueSize > stream.Length)
                        {
                            throw new ParseEngpFrameException(
                                $"Response method data size is too small. Got: {stream.Length}, expected (at least): {stream.Position + valueSize}");
                        }

                        item.Data = reader.ReadBytes(valueSize);

                        response.Add(item);
                    }
                }

                return response;
            }
            catch (Exception e)
            {
                // Any failure, including end of stream while reading the fixed fields, is wrapped
                // so callers see a single parse exception type for this method.
                throw new ParseEngpFrameException(
                    "Failed to parse response method data for ENGP method: getParameter, id: 20007.",
                    e);
            }
        }
    }

    /// <summary>
    /// Input data for <see cref="GetParameterMethod20007"/> execution.
    /// </summary>
    [Serializable]
    public struct GetParameterMethod20007InputData
    {
        /// <summary>
        /// Gets or sets the parameter ID.
        /// </summary>
        public uint ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the parameter instance number.
        /// </summary>
        public ushort ParameterInstanceNo { get; set; }

        /// <summary>
        /// Gets or sets the parameter attribute ID.
        /// </summary>
        public byte ParameterAttributeId { get; set; }

        /// <summary>
        /// Gets or sets the number of bytes to reserve in output buffer (used when reading parameters at once). If null, the number of bytes in answer must be 0 or 1.
        /// </summary>
        public uint? ExpectedParameterValueSizeInBytes { get; set; }
    }

    /// <summary>
    /// Returned by <see cref="GetParameterMethod20007"/>.
    /// </summary>
    public struct GetParameterMethod20007Result
    {
        /// <summary>
        /// Gets or sets the parameter ID.
        /// </summary>
        public uint ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the parameter instance number.
        /// </summary>
        public ushort ParameterInstanceNo { get; set; }

        /// <summary>
        /// Gets or sets the status code of the method data response item.
        /// </summary>
        public byte StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the parameter value read from device.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// Gets or sets the parameter attribute that was read from device.
        /// </summary>
        public byte ParameterAttributeId { get; set; }
    }
}
