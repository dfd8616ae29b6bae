namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using System;

    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

    /// <summary>
    /// Implementation of ENGP method '20043 WriteFirmwareFileData'.
    /// </summary>
    public class WriteFirmwareFileDataMethod20043 : ExecutableEngpMethodBase<WriteFirmwareFileDataMethod20043Result>
    {
        /// <summary>
        /// ENGP method description for WriteFirmwareFileData.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20043, "WriteFirmwareFileData");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteFirmwareFileDataMethod20043"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="ffwpOffset">Offset of the file part relative to the beginning of the FFWP file (LE format).</param>
        /// <param name="fileData">firmware data BLOB (LE format).</param>
        public WriteFirmwareFileDataMethod20043(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version, 
            ulong ffwpOffset,
            byte[] fileData)
            : base(packageIdProvider, version)
        {
            this.FfwpOffset = ffwpOffset;
            // The array reference is stored as given; its contents are read only when the payload
            // is first built.
            this.FileData = fileData;
        }

        /// <summary>
        /// Gets the offset of the file part relative to the beginning of the FFWP file (LE format).
        /// </summary>
        public ulong FfwpOffset { get; }

        /// <summary>
        /// Gets the firmware data BLOB.
        /// </summary>
        public byte[] FileData { get; }

        /// <summary>
        /// Gets the minimum length of request payload specific to this method.
        /// </summary>
        protected override uint MinimumRequestPayloadLength => 12;

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    // The payload is built once and cached, so each new chunk of data needs a new
                    // method instance.
                    this._requestPayload = CreateRequestPayload();
                }

                return this._requestPayload;
            }
        }

        /// <summary>
        /// Gets the description of the ENGP method.
        /// </summary>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc />
        protected override WriteFirmwareFileDataMethod20043Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            WriteFirmwareFileData20043MethodDataResponse methodData =
                WriteFirmwareFileData20043MethodDataResponseParser.Default.Parse(responsePayload);
            // Parsing must succeed before the return code is set; an undefined state byte then
            // throws during the conversion below.
            engpMethodReturnCode = methodData.ReturnCode;
            return new WriteFirmwareFileDataMethod20043Result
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

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            var input = new WriteFirmwareFileData20043Input
        {
            FileDataBytes = FileData,
            FFWPOffset = FfwpOffset
        };

            return WriteFirmwareFileData20043MethodDataCreator.Default.CreateData(input);
        }
    }

    /// <summary>
    /// Returned by <see cref="WriteFirmwareFileDataMethod20043"/>.
    /// </summary>
    public struct WriteFirmwareFileDataMethod20043Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            // If ReturnCode was never set, it reads as 0xFFFF, not as 0.
            get => this._returnCode ?? ushort.MaxValue;
            set => this._returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }

        public byte OverallProgress { get; set; }

        public byte SubProgress { get; set; }

        public ushort LogicAddress { get; set; }

        public ulong FFWPOffset { get; set; }

        public uint FileDataLength { get; set; }
    }
}
