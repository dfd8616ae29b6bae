/*
 * Describes method 20100, which starts a topology scan with an empty request payload. It returns
 * the return code together with the topology filename reported in the response. The empty payload
 * is created on the first read of RequestPayload and reused after that. The filename is copied
 * from the parser's output without further checks.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Services.Methods.Engt
{
    public struct StartEngtTopologyScanMethod20100Result
    {
        /// <summary>
        /// A default result has no code assigned, so ReturnCode reads ushort.MaxValue rather than
        /// 0.
        /// </summary>
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public string TopologyFilename { get; set; }
    }

    public class StartEngtTopologyScanMethod20100 : EngpMethodBase<StartEngtTopologyScanMethod20100Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20100u, "StartEngtTopologyScan");

        public StartEngtTopologyScanMethod20100(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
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

        protected override StartEngtTopologyScanMethod20100Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = StartEngtTopologyScan20100MethodDataResponseParser.Default.Parse(responsePayload);
            // The code is written to the out parameter for the base class and is also copied into
            // the result.
            engpMethodReturnCode = responseData.ReturnCode;
            return new StartEngtTopologyScanMethod20100Result
            {
                ReturnCode = engpMethodReturnCode,
                TopologyFilename = responseData.TopologyFilename
            };
        }
    }
}
