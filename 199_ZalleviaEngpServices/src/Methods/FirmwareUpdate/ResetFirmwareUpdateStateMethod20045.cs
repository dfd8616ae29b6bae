/*
 * Describes method 20045, which resets the firmware update state with an empty request. The only
 * data taken from the response is the return code, which is both written to the out parameter and
 * returned as the result.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    public class ResetFirmwareUpdateStateMethod20045 : EngpMethodBase<ushort>
    {
        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20045u, "ResetFirmwareUpdateState");

        private byte[] _requestPayload;

        public ResetFirmwareUpdateStateMethod20045(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }


        public override byte[] RequestPayload
        {
            get
            {
                // Built once and cached, so repeated reads return the same empty array.
                if (_requestPayload == null)
                {
                    _requestPayload = new byte[0];
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override ushort ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = ResetFirmwareUpdateState20045MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            return engpMethodReturnCode;
        }
    }
}
