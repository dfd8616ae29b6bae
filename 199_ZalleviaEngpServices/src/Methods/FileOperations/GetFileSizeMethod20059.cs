/*
 * Describes method 20059, which asks for the size of the file named at construction. On the first
 * read, the file name is passed to the 20059 data creator to build the request payload, which is
 * then cached for later reads. ParseResponsePayload copies the return code and the uint file size
 * from the parsed response into the result. It also reports the same code through the out
 * parameter.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FileOperations;
using Zallevia.Engp.Parser.Methods.FileOperations;

namespace Zallevia.Engp.Services.Methods.FileOperations
{
    public struct GetFileSizeMethod20059Result
    {
        /// <summary>
        /// Null in a default result, which makes ReturnCode read ushort.MaxValue until the parsed
        /// code is assigned.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode  = value;
        } 
        public uint FileSize { get; set; }
    }

    public class GetFileSizeMethod20059 : EngpMethodBase<GetFileSizeMethod20059Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20059u,"GetFileSize");

        public GetFileSizeMethod20059(IEngpPackageIdProvider packageIdProvider, EngpVersion version, string fileName)
            : base(packageIdProvider, version)
        {
            FileName = fileName;
        }

        public string FileName { get; }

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

        protected override GetFileSizeMethod20059Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = GetFileSize20059MethodDataResponseParser.Default.Parse(responsePayload);

            var result = new GetFileSizeMethod20059Result
            {
                ReturnCode = responseData.ReturnCode,
                FileSize = responseData.FileSize
            };

            engpMethodReturnCode = result.ReturnCode;
            return result;
        }

        /// <summary>
        /// The file name is passed exactly as stored, including null. Its encoding and any length
        /// limits are left to the data creator.
        /// </summary>
        private byte[] CreateRequestPayload()
        {
            var getFileSizePayload = new GetFileSize20059Input
            {
                FileName = FileName
            };

            return GetFileSize20059MethodDataCreator.Default.CreateData(getFileSizePayload);
        }
    }
}
