/*
 * Describes method 20061, which reads one data block, chosen by block id, from a file handle such
 * as the one returned by the open method. On the first read, the 20061 data creator combines the
 * handle id and the block id into the request payload, which is then cached. ParseResponsePayload
 * takes the handle id, the block id and the data bytes from the response rather than from the
 * request. A caller can therefore compare them with what it asked for.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FileOperations;
using Zallevia.Engp.Parser.Methods.FileOperations;


namespace Zallevia.Engp.Services.Methods.FileOperations
{
    public struct ReadFileMethod20061Result
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode  = value;
        }

        public ushort FileHandleId { get; set; }

        public uint BlockId { get; set; }

        public byte[] DataBlock { get; set; }
    }

    public class ReadFileMethod20061 : EngpMethodBase<ReadFileMethod20061Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20061u,"FileRead");

        public ReadFileMethod20061(IEngpPackageIdProvider packageIdProvider, EngpVersion version, ushort fileHandleId, uint blockId)
            : base(packageIdProvider, version)
        {
            FileHandleId = fileHandleId;
            BlockId = blockId;
        }

        public ushort FileHandleId { get; }

        public uint BlockId { get; }

        /// <summary>
        /// Overrides the base's minimum response payload length with 10 for this method, whose
        /// response also carries a variable-length data block.
        /// </summary>
        protected override uint MinimumResponsePayloadLength => 10;

        public override byte[] RequestPayload
        {
            get
            {
                if (_requestPayload == null)
                {
                    _requestPayload = CreateRequestPayload();
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override ReadFileMethod20061Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = FileRead20061MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;

            return new ReadFileMethod20061Result
            {
                ReturnCode = engpMethodReturnCode, 
                FileHandleId = responseData.FileHandleId, 
                BlockId = responseData.BlockId, 
                DataBlock = responseData.DataBlock
            };
        }

        private byte[] CreateRequestPayload()
        {
            // The names differ between the two types: the stored BlockId goes into the input's
            // DataBlockId field.
            var fileReadPayload = new FileRead20061Input
            {
                FileHandleId = FileHandleId,
                DataBlockId = BlockId
            };

            return FileRead20061MethodDataCreator.Default.CreateData(fileReadPayload);
        }
    }
}
