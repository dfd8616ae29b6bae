/*
 * Executes ENGP method 20061 to read one data block of a file identified by a handle id. On first
 * access, FileRead20061MethodDataCreator builds the request payload from the handle id and block
 * id, and the payload is then cached. FileRead20061MethodDataResponseParser decodes the reply, and
 * its return code, handle id, block id and data block are copied into the result.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FileOperations;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods.FileOperations;

namespace Zallevia.Engp.Methods.FileOperations
{
    public class ReadFileMethod20061 : ExecutableEngpMethodBase<ReadFileMethod20061Result>
    {
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20061, "FileRead");

        private byte[] _requestPayload;

        public ReadFileMethod20061(IEngpPackageIdProvider packageIdProvider, EngpVersion version, ushort fileHandleId,
            uint blockId) :
            base(packageIdProvider, version)
        {
            FileHandleId = fileHandleId;
            BlockId = blockId;
        }

        public ushort FileHandleId { get; }
        public uint BlockId { get; }

        protected override uint MinimumResponsePayloadLength
        {
            // Overrides the base class's minimum response payload length with 10 bytes.
            get { return 10; }
        }

        public override byte[] RequestPayload
        {
            get { return _requestPayload ?? (_requestPayload = CreateRequestPayload()); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override ReadFileMethod20061Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var responseMethodData = FileRead20061MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseMethodData.ReturnCode;

            // The handle id and block id from the reply are copied without being compared to the
            // requested ones.
            return new ReadFileMethod20061Result
            {
                ReturnCode = engpMethodReturnCode,
                FileHandleId = responseMethodData.FileHandleId,
                BlockId = responseMethodData.BlockId,
                DataBlock = responseMethodData.DataBlock
            };
        }

        private byte[] CreateRequestPayload()
        {
            // The constructor's BlockId is sent as the input's DataBlockId.
            var input = new FileRead20061Input
            {
                FileHandleId = FileHandleId,
                DataBlockId = BlockId
            };
            return FileRead20061MethodDataCreator.Default.CreateData(input);
        }
    }
}
