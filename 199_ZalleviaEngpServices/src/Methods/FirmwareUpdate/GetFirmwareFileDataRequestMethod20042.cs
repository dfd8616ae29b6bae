/*
 * Describes method 20042, which is sent with an empty request and returns the firmware update
 * fields reported by the device. ParseResponsePayload copies the return code, overall and sub
 * progress, the FFWP offset, the file data length and the logic address. It converts the state
 * byte through FirmwareUpdateHelper, which throws on an undefined state.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    public class GetFirmwareFileDataRequestMethod20042 : EngpMethodBase<GetFirmwareFileDataRequestMethod20042Result>
    {
        private byte[] _requestPayload;

        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20042u, "GetFirmwareFileDataRequest");

        public GetFirmwareFileDataRequestMethod20042(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            get
            {
                if (_requestPayload == null)
                {
                    // The zero-length array is created once, and the same instance is returned on
                    // every read.
                    _requestPayload = new byte[0];
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;


        protected override GetFirmwareFileDataRequestMethod20042Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = GetFirmwareFileDataRequest20042MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            return new GetFirmwareFileDataRequestMethod20042Result
            {
                ReturnCode = responseData.ReturnCode,
                FirmwareUpdateState = FirmwareUpdateHelper.GetFirmwareUpdateState(responseData.FirmwareUpdateState),
                OverallProgress = responseData.OverallProgress,
                SubProgress = responseData.SubProgress,
                FFWPOffset = responseData.FFWPOffset,
                FileDataLength = responseData.FileDataLength,
                LogicAddress = responseData.LogicAddress
            };
        }
    }
}
