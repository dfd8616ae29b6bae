namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

    /// <summary>
    /// Implementation of ENGP method '20042 GetFirmwareFileDataRequest'.
    /// </summary>
    public class GetFirmwareFileDataRequestMethod20042 : ExecutableEngpMethodBase<GetFirmwareFileDataRequestMethod20042Result>
    {
        /// <summary>
        /// ENGP method description for GetFirmwareFileDataRequest.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20042, "GetFirmwareFileDataRequest");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFirmwareFileDataRequestMethod20042"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        public GetFirmwareFileDataRequestMethod20042(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version)
            : base(packageIdProvider, version)
        {
        }

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    // This method sends no method data, so the request payload is an empty array.
                    this._requestPayload = new byte[0];
                }

                return this._requestPayload;
            }
        }

        /// <summary>
        /// Gets the description of the ENGP method.
        /// </summary>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc />
        protected override GetFirmwareFileDataRequestMethod20042Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            GetFirmwareFileDataRequest20042MethodDataResponse methodData =
                GetFirmwareFileDataRequest20042MethodDataResponseParser.Default.Parse(responsePayload);
            // The raw return code is copied out before the state conversion, which throws on an
            // undefined state byte.
            engpMethodReturnCode = methodData.ReturnCode;
            return new GetFirmwareFileDataRequestMethod20042Result
            {
                ReturnCode = methodData.ReturnCode,
                FirmwareUpdateState = FirmwareUpdateHelper.GetFirmwareUpdateState(methodData.FirmwareUpdateState),
                OverallProgress = methodData.OverallProgress,
                SubProgress = methodData.SubProgress,
                FFWPOffset = methodData.FFWPOffset,
                FileDataLength = methodData.FileDataLength,
                LogicAddress = methodData.LogicAddress
            };
        }
    }

    /// <summary>
    /// Returned by <see cref="GetFirmwareFileDataRequestMethod20042"/>.
    /// </summary>
    public struct GetFirmwareFileDataRequestMethod20042Result
    {
        /// <summary>
        /// Nullable backing field, so that a default-constructed result reports 0xFFFF instead of
        /// 0, which callers could read as success.
        /// </summary>
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => this._returnCode ?? ushort.MaxValue;
            set => this._returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }

        public byte OverallProgress { get; set; }

        public byte SubProgress { get; set; }

        public ushort LogicAddress { get; set; }

        /// <summary>
        /// The offset is stored as ulong here, while FirmwareUpdateSpecificationByOffset holds a
        /// uint offset.
        /// </summary>
        public ulong FFWPOffset { get; set; }

        public uint FileDataLength { get; set; }
    }
}
