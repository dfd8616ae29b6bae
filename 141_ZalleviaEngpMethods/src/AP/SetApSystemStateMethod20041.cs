/*
 * Executes ENGP method 20041 to set the AP system state given to the constructor. On first access,
 * SetApSystemState20041MethodDataCreator builds the request payload from the state's numeric
 * value, and the payload is then cached. SetApSystemState20041MethodDataResponseParser decodes the
 * reply into a return code and the state the device reports back.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.AP
{
    public class SetApSystemStateMethod20041 : ExecutableEngpMethodBase<SetApSystemStateMethod20041Result>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20041, "SetApSystemState");

        private byte[] _requestPayload;

        public SetApSystemStateMethod20041(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            ApSystemState state) : base(packageIdProvider, version)
        {
            State = state;
        }

        public ApSystemState State { get; }

        public override byte[] RequestPayload
        {
            // State is get-only and the payload is cached, so it is encoded once and stays
            // consistent with State.
            get { return _requestPayload ?? (_requestPayload = CreateRequestPayload()); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override SetApSystemStateMethod20041Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var responseMethodData = SetApSystemState20041MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseMethodData.ReturnCode;

            // The reported state goes through ApSystemStateHelper, which throws ArgumentException
            // for an id without an ApSystemState member.
            return new SetApSystemStateMethod20041Result
            {
                ReturnCode = engpMethodReturnCode,
                State = ApSystemStateHelper.GetApSystemState(responseMethodData.SystemState)
            };
        }

        private byte[] CreateRequestPayload()
        {
            // The enum is sent as its numeric value cast to ushort.
            var input = new SetApSystemState20041Input {SystemState = (ushort) State};
            return SetApSystemState20041MethodDataCreator.Default.CreateData(input);
        }
    }
}
