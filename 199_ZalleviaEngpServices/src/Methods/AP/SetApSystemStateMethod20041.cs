/*
 * Describes method 20041, which asks for the AP system state to be set to the state given at
 * construction. On the first read of RequestPayload, CreateRequestPayload casts the enum to its
 * ushort value and hands it to the 20041 data creator, and the resulting payload is cached.
 * ParseResponsePayload copies the return code and converts the reported state id back through
 * ApSystemStateHelper, which throws on an undefined id.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods;
using Zallevia.Engp.Factory.Methods;

namespace Zallevia.Engp.Services.Methods.AP
{
    public struct SetApSystemStateMethod20041Result
    {
        /// <summary>
        /// Null until assigned, so a default result reports ushort.MaxValue as its return code.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public Contract.Services.Ap.ApSystemState State { get; set; }
    }

    public class SetApSystemStateMethod20041 : EngpMethodBase<SetApSystemStateMethod20041Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20041u, "SetApSystemState");

        public SetApSystemStateMethod20041(IEngpPackageIdProvider packageIdProvider, EngpVersion version, Contract.Services.Ap.ApSystemState state)
            : base(packageIdProvider, version)
        {
            State = state;
        }

        public Contract.Services.Ap.ApSystemState State { get; }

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

        protected override SetApSystemStateMethod20041Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = SetApSystemState20041MethodDataResponseParser.Default.Parse(responsePayload);

            engpMethodReturnCode = responseData.ReturnCode;
            return new SetApSystemStateMethod20041Result
            {
                ReturnCode = engpMethodReturnCode,
                State = ApSystemStateHelper.GetApSystemState(responseData.SystemState)
            };
        }

        private byte[] CreateRequestPayload()
        {
            // The state goes out as its numeric value, and the response state is decoded with the
            // same numeric mapping in ApSystemStateHelper. A state that round-trips therefore
            // comes back as the same enum member.
            var setApSystemStatePayload = new SetApSystemState20041Input
            {
                SystemState = (ushort) State
            };

            return SetApSystemState20041MethodDataCreator.Default.CreateData(setApSystemStatePayload);
        }
    }
}
