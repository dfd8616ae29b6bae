/*
 * Builds the request payload and parses the response for ENGP method 20062 (FileWrite). The
 * constructors store one or more write blocks. RequestPayload serializes them once, on first
 * access, by joining each block's bytes from WriteFileMethod20062DataCreator. ParseResponsePayload
 * reads the reply through WriteFile20062MethodDataResponseParser and passes its status word out as
 * the method return code.
 */
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Interface;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Factory.Interface.Exceptions;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP.Methods
{
    #region Request and Response

    /// <summary>
    /// The status code is copied unchanged into the method return code by ParseResponsePayload.
    /// </summary>
    public struct WriteFile20062MethodDataResponse
    {
        public UInt16 StatusCode { get; set; }
        public UInt16 FileHandleId { get; set; }
        public UInt32 BlockId { get; set; }
    }

    public class WriteFile20062MethodDataResponseParser : IMethodDataResponseParser<WriteFile20062MethodDataResponse>
    {
        /// <summary>
        /// The parser accepts exactly this many bytes, not merely at least this many.
        /// </summary>
        public const UInt32 MinimumMethodDataResponseLength = 8;

        /// <summary>
        /// Layout, little-endian: UInt16 status, UInt16 file handle, UInt32 block id.
        /// </summary>
        public WriteFile20062MethodDataResponse Parse(byte[] responseMethodData)
        {
            WriteFile20062MethodDataResponse response = default;

            try
            {
                using var memoryStream = new MemoryStream(responseMethodData);
                using var reader = new BinaryReader(memoryStream, Encoding.ASCII);

                response.StatusCode = reader.ReadUInt16();
                response.FileHandleId = reader.ReadUInt16();
                response.BlockId = reader.ReadUInt32();

                // Runs after the reads, so a shorter array fails earlier with EndOfStreamException
                // and a longer one fails here; both end up wrapped by the catch below.
                if (responseMethodData.Length != MinimumMethodDataResponseLength)
                {
                    throw new ParseEngpFrameException($"Expected method data size: {MinimumMethodDataResponseLength}, got: {responseMethodData.Length} bytes");
                }
            }
            catch (Exception ex)
            {
                // This also wraps the size exception thrown just above and any null-input failure,
                // so callers only see ParseEngpFrameException.
                throw new ParseEngpFrameException("Failed to parse response method data for ENGP method: fileRWrite, id: 20062.", ex);
            }

            return response;
        }

        public static WriteFile20062MethodDataResponseParser Default { get; } = new WriteFile20062MethodDataResponseParser();
    }

    #endregion Request and Response


    #region Data Creator
    public class WriteFileMethod20062DataCreator : IMethodDataCreator<WriteFileMethod20062Input>
    {
        /// <summary>
        /// Little-endian layout: UInt16 handle, UInt32 block id, UInt16 size, then the raw bytes
        /// with no length prefix; handle 1, block 2 and four data bytes give 2+4+2+4 = 12 bytes.
        /// </summary>
        public byte[] CreateData(WriteFileMethod20062Input methodData)
        {
            try
            {
                using var memoryStream = new MemoryStream();
                using var writer = new BinaryWriter(memoryStream, Encoding.ASCII);

                writer.Write(methodData.FileHandleId);
                writer.Write(methodData.BlockId);
                // Written as supplied and not checked against DataBlock.Length.
                writer.Write(methodData.DataBlockSize);
                // A null DataBlock makes BinaryWriter throw, which surfaces as
                // CreateEngpMethodDataException.
                writer.Write(methodData.DataBlock);
                writer.Flush();

                return memoryStream.ToArray();
            }
            catch (Exception ex)
            {
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: WriteFile, id: 20062.", ex);
            }
        }

        public static WriteFileMethod20062DataCreator Default { get; } = new WriteFileMethod20062DataCreator();
    }
    #endregion Data Creator

    public class WriteFileMethod20062 : ExecutableEngpMethodBase<WriteFileMethod20062Result>
    {
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20062, "FileWrite");
        /// <summary>
        /// Built once in the constructor; the data arrays are stored by reference, so changes to
        /// them before the first RequestPayload access reach the payload.
        /// </summary>
        private readonly List<WriteFileMethod20062InputData> _parametersToRead;
        private byte[] _requestPayload;

        /// <summary>
        /// Single-block form: wraps the four values into a one-element list.
        /// </summary>
        public WriteFileMethod20062(IEngpPackageIdProvider packageIdProvider, EngpVersion version, UInt16 fileHandleId, UInt32 blockId, UInt16 dataBlockSize, byte[] dataBlock)
            : base(packageIdProvider, version)
        {
            _parametersToRead = new()
            {
                new()
                {
                    FileHandleId = fileHandleId,
                    BlockId = blockId,
                    DataBlockSize = dataBlockSize,
                    DataBlock = dataBlock,
                }
            };
        }

        public WriteFileMethod20062(IEngpPackageIdProvider packageIdProvider, EngpVersion version, IEnumerable<WriteFileMethod20062InputData> parametersToRead)
            : base(packageIdProvider, version)
        {
            // Materialized with ToList, so later changes to the caller's sequence do not affect
            // the request; a null sequence throws here.
            _parametersToRead = parametersToRead.ToList();
        }

        protected override UInt32 MinimumResponsePayloadLength => 12;

        public override Byte[] RequestPayload
        {
            get
            {
                // Serialized once and cached; every later access returns the same array.
                _requestPayload ??= CreateRequestPayload();

                return _requestPayload;
            }
        }

        protected override WriteFileMethod20062Result ParseResponsePayload(byte[] responsePayload, out UInt16 engpMethodReturnCode)
        {
            // A single response record is parsed, whatever RequestBlockCount is.
            var responseMethodData = WriteFile20062MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseMethodData.StatusCode;

            return new WriteFileMethod20062Result()
            {
                StatusCode = engpMethodReturnCode,
                FileHandleId = responseMethodData.FileHandleId,
                BlockId = responseMethodData.BlockId
            };
        }

        /// <summary>
        /// Number of write blocks stored, for example 1 for the single-block constructor.
        /// </summary>
        protected override UInt32 RequestBlockCount => (UInt32)_parametersToRead.Count;

        public override EngpMethodDescription Description => MethodDescription;

        private byte[] CreateRequestPayload()
        {
            using var memoryStream = new MemoryStream();
            using var writer = new BinaryWriter(memoryStream, Encoding.ASCII);

            // The blocks are joined in list order with no separator or count prefix between them.
            foreach (var parameter in _parametersToRead)
            {
                // Copies the fields from the serializable input-data struct into the struct the
                // data creator takes.
                var input = new WriteFileMethod20062Input();
                input.FileHandleId = parameter.FileHandleId;
                input.BlockId = parameter.BlockId;
                input.DataBlockSize = parameter.DataBlockSize;
                input.DataBlock = parameter.DataBlock;

                writer.Write(WriteFileMethod20062DataCreator.Default.CreateData(input));
            }

            writer.Flush();

            return memoryStream.ToArray();
        }
    }

    public struct WriteFileMethod20062Input
    {
        public UInt16 FileHandleId { get; set; }

        public UInt32 BlockId { get; set; }

        public UInt16 DataBlockSize { get; set; }

        public byte[] DataBlock { get; set; }
    }

    /// <summary>
    /// Same fields as WriteFileMethod20062Input; this is the type the multi-block constructor
    /// accepts.
    /// </summary>
    [Serializable]
    public struct WriteFileMethod20062InputData
    {
        public UInt16 FileHandleId { get; set; }

        public UInt32 BlockId { get; set; }

        public UInt16 DataBlockSize { get; set; }

        public byte[] DataBlock { get; set; }
    }
}
