/*
 * Describes method 20060, which opens the named file for reading or writing with a requested data
 * block size. It returns the handle id from the response, and the read and close methods take that
 * handle id as their input. On the first read of RequestPayload, CreateRequestPayload maps the
 * contract FileAccess enum onto the factory's FileAccess enum and calls the 20060 data creator;
 * the payload is then cached. ParseResponsePayload copies the return code and the handle id into
 * the result.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.File;
using Zallevia.Engp.Factory.Methods.FileOperations;
using System;
using Zallevia.Engp.Parser.Methods.FileOperations;

namespace Zallevia.Engp.Services.Methods.FileOperations
{
    public struct OpenFileMethod20060Result
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode  = value;
        }

        public ushort FileHandleId { get; set; }
    }

    public class OpenFileMethod20060 : EngpMethodBase<OpenFileMethod20060Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20060u,"FileOpen");

        public OpenFileMethod20060(IEngpPackageIdProvider packageIdProvider, EngpVersion version, string fileName, Contract.Services.File.FileAccess fileAccess, ushort dataBlockSize)
            :base(packageIdProvider, version)
        {
            FileName = fileName;
            FileAccess = fileAccess;
            // The block size is stored without a range check and is only used in the request.
            DataBlockSize = dataBlockSize;
        }

        public string FileName { get; }

        public Contract.Services.File.FileAccess FileAccess { get; }

        public ushort DataBlockSize { get; }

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

        protected override OpenFileMethod20060Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = FileOpen20060MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            
            return new OpenFileMethod20060Result
            {
                ReturnCode = engpMethodReturnCode, 
                FileHandleId = responseData.FileHandleId
            };
        }

        private byte[] CreateRequestPayload()
        {
            // The access value is translated here rather than in the constructor. An unsupported
            // value therefore surfaces as an exception on the first read of RequestPayload, not
            // when the method object is created.
            var fileOpenPayload = new FileOpen20060Input
            {
                FileName = FileName,
                DataBlockSize = DataBlockSize,
                FileAccess = GetEngpCreationFileAccess(FileAccess)
            };

            return FileOpen20060MethodDataCreator.Default.CreateData(fileOpenPayload);
        }

        /// <summary>
        /// Only Read and Write have a counterpart. Any other contract value throws
        /// ArgumentException naming that value.
        /// </summary>
        private static Factory.Methods.FileOperations.FileAccess GetEngpCreationFileAccess(Contract.Services.File.FileAccess fileAccess)
        {
            switch (fileAccess)
            {
                case Contract.Services.File.FileAccess.Read:
                    return Factory.Methods.FileOperations.FileAccess.Read;
                case Contract.Services.File.FileAccess.Write:
                    return Factory.Methods.FileOperations.FileAccess.Write;
                default:
                    throw new ArgumentException($"File acccess type: {fileAccess} is not supported");
            }
        }
    }
}
