/*
 * Describes method 20063, which closes the file handle given at construction. On the first read,
 * the 20063 data creator wraps the handle id into the request payload, and that payload is cached.
 * The result type is just the ushort return code, so ParseResponsePayload returns the same value
 * it writes to the out parameter.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FileOperations;
using Zallevia.Engp.Parser.Methods.FileOperations;

namespace Zallevia.Engp.Services.Methods.FileOperations
{
    public class CloseFileMethod20063 : EngpMethodBase<ushort>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20063u, "FileClose");


        public CloseFileMethod20063(IEngpPackageIdProvider packageIdProvider, EngpVersion version, ushort fileHandleId)
            : base(packageIdProvider, version)
        {
            FileHandleId = fileHandleId;
        }

        public ushort FileHandleId { get; }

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

        protected override ushort ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = FileClose20063MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            // Callers get the return code both through the out parameter and as the method's
            // result, because the response carries no other data to surface.
            return engpMethodReturnCode;
        }

        private byte[] CreateRequestPayload()
        {
            var fileClosePayload = new FileClose20063Input {FileHandleId = FileHandleId};
            return FileClose20063MethodDataCreator.Default.CreateData(fileClosePayload);
        }
    }
}
