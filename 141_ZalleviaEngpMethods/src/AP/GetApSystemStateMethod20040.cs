/*
 * Executes ENGP method 20040 with an empty request payload, decodes the reply with
 * GetApSystemState20040MethodDataResponseParser and returns its return code together with the
 * system state.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.AP
{
    public class GetApSystemStateMethod20040 : ExecutableEngpMethodBase<GetApSystemStateMethod20040Result>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20040, "GetApSystemState");

        private byte[] _requestPayload;

        public GetApSystemStateMethod20040(IEngpPackageIdProvider packageIdProvider, EngpVersion version) :
            base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            // The empty payload is created on first access and cached.
            get { return _requestPayload ?? (_requestPayload = new byte[0]); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override GetApSystemStateMethod20040Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var responseMethodData = GetApSystemState20040MethodDataResponseParser.Default.Parse(responsePayload);
            // The parser's return code is passed out unchanged and is also copied into the result.
            engpMethodReturnCode = responseMethodData.ReturnCode;

            // The raw state id goes through ApSystemStateHelper, so an id with no ApSystemState
            // member throws ArgumentException and no result is returned.
            return new GetApSystemStateMethod20040Result
            {
                ReturnCode = engpMethodReturnCode,
                State = ApSystemStateHelper.GetApSystemState(responseMethodData.SystemState)
            };
        }
    }
}
