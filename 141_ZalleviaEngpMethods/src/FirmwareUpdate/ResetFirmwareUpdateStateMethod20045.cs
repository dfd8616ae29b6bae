namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

    /// <summary>
    ///       Implementation of ENGP method '20045 ResetFirmwareUpdateState'.
    /// </summary>
    public class ResetFirmwareUpdateStateMethod20045 : ExecutableEngpMethodBase<ushort>
    {
        /// <summary>
        /// ENGP method description for ResetFirmwareUpdateState.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20045, "ResetFirmwareUpdateState");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetFirmwareUpdateStateMethod20045"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        public ResetFirmwareUpdateStateMethod20045(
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
        protected override ushort ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            // The parsed return code is both the method return code and the whole result; no other
            // response field is exposed.
            ResetFirmwareUpdateState20045MethodDataResponse methodData = ResetFirmwareUpdateState20045MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = methodData.ReturnCode;
            return engpMethodReturnCode;
        }
    }
}
