/*
 * Executes ENGP method 20060 to open a file on the device. On first access,
 * FileOpen20060MethodDataCreator turns the file name, access mode and data block size from the
 * constructor into the request payload, after the access mode has been mapped to the factory's
 * FileAccess type. FileOpen20060MethodDataResponseParser decodes the reply into a return code and
 * a file handle id. ReadFileMethod20061 takes such a handle id to address a file.
 */
using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FileOperations;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods.FileOperations;

namespace Zallevia.Engp.Methods.FileOperations
{
    public class OpenFileMethod20060 : ExecutableEngpMethodBase<OpenFileMethod20060Result>
    {
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20060, "FileOpen");

        private byte[] _requestPayload;

        public OpenFileMethod20060(IEngpPackageIdProvider packageIdProvider, EngpVersion version, string fileName,
            FileAccess fileAccess, ushort dataBlockSize) :
            base(packageIdProvider, version)
        {
            FileName = fileName;
            FileAccess = fileAccess;
            DataBlockSize = dataBlockSize;
        }

        public string FileName { get; }
        public FileAccess FileAccess { get; }
        public ushort DataBlockSize { get; }

        public override byte[] RequestPayload
        {
            // The payload is built lazily, so an unsupported access mode throws only when
            // RequestPayload is first read, not in the constructor.
            get { return _requestPayload ?? (_requestPayload = CreateRequestPayload()); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override OpenFileMethod20060Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var responseMethodData = FileOpen20060MethodDataResponseParser.Default.Parse(responsePayload);
            // The parser's return code is passed out and is also stored in the result.
            engpMethodReturnCode = responseMethodData.ReturnCode;

            return new OpenFileMethod20060Result
            {
                ReturnCode = engpMethodReturnCode,
                FileHandleId = responseMethodData.FileHandleId,
            };
        }


        private byte[] CreateRequestPayload()
        {
            var input = new FileOpen20060Input
            {
                FileName = FileName,
                DataBlockSize = DataBlockSize,
                FileAccess = GetEngpCreationFileAccess(FileAccess)
            };

            return FileOpen20060MethodDataCreator.Default.CreateData(input);
        }

        /// <summary>
        /// Only Read and Write are mapped. Any other value, including an undefined one, falls
        /// through to the ArgumentException after the switch.
        /// </summary>
        private static Factory.Methods.FileOperations.FileAccess GetEngpCreationFileAccess(FileAccess fileAccess)
        {
            switch (fileAccess)
            {
                case FileAccess.Read:
                    return Factory.Methods.FileOperations.FileAccess.Read;

                case FileAccess.Write:
                    return Factory.Methods.FileOperations.FileAccess.Write;
            }

            throw new ArgumentException(string.Format("File acccess type: {0} is not supported", fileAccess));
        }
    }
}
