/*
 * Describes method 20043, which sends one chunk of firmware file data placed at an FFWP offset. It
 * returns the device's update state and progress. On the first read of RequestPayload, the 20043
 * data creator combines the offset and byte array given at construction, and the payload is cached
 * afterwards. ParseResponsePayload copies the return code, progress values, logic address, offset
 * and data length from the response, and converts the state byte through FirmwareUpdateHelper,
 * which throws on an undefined state.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    public struct WriteFirmwareFileDataMethod20043Result
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public Contract.Services.FirmwareUpdate.FirmwareUpdateState FirmwareUpdateState { get; set; }

        public byte OverallProgress { get; set; }

        public byte SubProgress { get; set; }

        public ushort LogicAddress { get; set; }

        /// <summary>
        /// Declared ulong, like the request-side FfwpOffset, so offsets beyond the uint range can
        /// be represented.
        /// </summary>
        public ulong FFWPOffset { get; set; }

        public uint FileDataLength { get; set; }
    }

    public class WriteFirmwareFileDataMethod20043 : EngpMethodBase<WriteFirmwareFileDataMethod20043Result>
    {
        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20043u, "WriteFirmwareFileData");

        private byte[] _requestPayload;

        public WriteFirmwareFileDataMethod20043(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            ulong ffwpOffset, byte[] fileData)
            : base(packageIdProvider, version)
        {
            FfwpOffset = ffwpOffset;
            FileData = fileData;
        }

        public ulong FfwpOffset { get; }

        /// <summary>
        /// The array reference is kept as passed, with no null or length check here.
        /// </summary>
        public byte[] FileData { get; }

        /// <summary>
        /// Overrides the base's minimum request payload length with 12 for this method.
        /// </summary>
        protected override uint MinimumRequestPayloadLength => 12;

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

        protected override WriteFirmwareFileDataMethod20043Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = WriteFirmwareFileData20043MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            return new WriteFirmwareFileDataMethod20043Result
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

        private byte[] CreateRequestPayload()
        {
            var writeFirmwarePayload = new WriteFirmwareFileData20043Input
            {
                FileDataBytes = FileData,
                FFWPOffset = FfwpOffset
            };

            return WriteFirmwareFileData20043MethodDataCreator.Default.CreateData(writeFirmwarePayload);
        }
    }
}
