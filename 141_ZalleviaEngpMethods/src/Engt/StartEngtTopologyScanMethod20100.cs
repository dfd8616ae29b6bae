/*
 * Executes ENGP method 20100 with an empty request payload to start a topology scan.
 * StartEngtTopologyScan20100MethodDataResponseParser decodes the reply, and the method returns the
 * return code together with the topology file name it reports.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.Engt
{
    public class StartEngtTopologyScanMethod20100 : ExecutableEngpMethodBase<StartEngtTopologyScanMethod20100Result>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20100, "StartEngtTopologyScan");

        private byte[] _requestPayload;

        public StartEngtTopologyScanMethod20100(IEngpPackageIdProvider packageIdProvider, EngpVersion version) :
            base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            // The empty payload is created on first access and reused afterwards.
            get { return _requestPayload ?? (_requestPayload = new byte[0]); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override StartEngtTopologyScanMethod20100Result ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var responseMethodData = StartEngtTopologyScan20100MethodDataResponseParser.Default.Parse(responsePayload);
            // The parser's return code goes both to the out parameter and into the result.
            engpMethodReturnCode = responseMethodData.ReturnCode;

            // The file name is taken from the parser unchanged, and this method does not check it.
            return new StartEngtTopologyScanMethod20100Result
            {
                ReturnCode = engpMethodReturnCode,
                TopologyFilename = responseMethodData.TopologyFilename
            };
        }
    }
}
