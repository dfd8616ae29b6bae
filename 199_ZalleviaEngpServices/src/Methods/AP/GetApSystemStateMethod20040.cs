/*
 * Describes method 20040, which queries the AP system state. It sends an empty request payload and
 * turns the parsed response into a result holding the return code and the state as an enum.
 * ParseResponsePayload passes the raw state id through ApSystemStateHelper, so an undefined id
 * throws ArgumentException instead of producing a result.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Services.Methods.AP
{
    public struct GetApSystemStateMethod20040Result
    {
        /// <summary>
        /// Null in a default-constructed result, so ReturnCode reads ushort.MaxValue (65535) until
        /// a value is assigned.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public Contract.Services.Ap.ApSystemState State { get; set; }
    }

    public class GetApSystemStateMethod20040 : EngpMethodBase<GetApSystemStateMethod20040Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20040u, "GetApSystemState");

        public GetApSystemStateMethod20040(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            get
            {
                // Created on the first read and cached, so every read returns the same zero-length
                // array.
                if (_requestPayload == null)
                {
                    _requestPayload = new byte[0];
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override GetApSystemStateMethod20040Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = GetApSystemState20040MethodDataResponseParser.Default.Parse(responsePayload);
            
            engpMethodReturnCode = responseData.ReturnCode;
            return new GetApSystemStateMethod20040Result
            {
                ReturnCode = engpMethodReturnCode,
                State = ApSystemStateHelper.GetApSystemState(responseData.SystemState)
            };
        }
    }
}
