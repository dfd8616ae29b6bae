/*
 * Describes method 20102, which queries the file service type with an empty request payload. The
 * parsed response carries a preferred and an alternative type. ParseResponsePayload reduces them
 * to one FileServiceProfile value and falls back to the alternative when the preferred one is
 * zero.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Services.Methods.FileOperations
{
    public struct GetFileServiceTypeMethod20102Result
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode  = value;
        }

        public ushort FileServiceProfile { get; set; }
    }

    public class GetFileServiceTypeMethod20102 : EngpMethodBase<GetFileServiceTypeMethod20102Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20102u,"GetFileServiceType");

        public GetFileServiceTypeMethod20102(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            get
            {
                if (_requestPayload == null)
                {
                    _requestPayload = new byte[0];
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override GetFileServiceTypeMethod20102Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = GetFileServiceType20102MethodDataResponseParser.Default.Parse(responsePayload);

            var result = new GetFileServiceTypeMethod20102Result
            {
                ReturnCode = responseData.ReturnCode,
                FileServiceProfile = responseData.PreferredFileServiceType
            };

            // Zero in the preferred field counts as no preference. Preferred 3 and alternative 1
            // yield 3, preferred 0 and alternative 1 yield 1, and both zero yield 0. This replaces
            // the preferred-only value set in the initializer above.
            result.FileServiceProfile = responseData.PreferredFileServiceType != 0
                ? responseData.PreferredFileServiceType
                : responseData.AlternativeFileServiceType;

            // The out code is read back from the result, so it equals the parsed ReturnCode.
            engpMethodReturnCode = result.ReturnCode;
            return result;
        }
    }
}
