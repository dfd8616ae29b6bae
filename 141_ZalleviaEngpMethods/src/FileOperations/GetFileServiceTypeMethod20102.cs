namespace Zallevia.Engp.Methods.FileOperations
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods;

    /// <summary>
    /// <para>Implementation of ENGP method '20102 GetFileServiceType()'</para>
    /// <para>Reads the supported file service profiles.</para>
    /// </summary>
    public class GetFileServiceTypeMethod20102 : ExecutableEngpMethodBase<GetFileServiceTypeMethod20102Result>
    {
        /// <summary>
        /// ENGP method description for GetFileServiceType.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20102, "GetFileServiceType");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFileServiceTypeMethod20102"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        public GetFileServiceTypeMethod20102(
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
        protected override GetFileServiceTypeMethod20102Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            var methodData = GetFileServiceType20102MethodDataResponseParser.Default.Parse(responsePayload);
            
            var output = new GetFileServiceTypeMethod20102Result() { ReturnCode = methodData.ReturnCode, FileServiceProfile = methodData.PreferredFileServiceType};
            // The preferred type is used unless it is 0; in that case the alternative is returned,
            // which may also be 0.
            output.FileServiceProfile = methodData.PreferredFileServiceType != 0
                                                 ? methodData.PreferredFileServiceType
                                                 : methodData.AlternativeFileServiceType;
            // The return code is taken from the result struct; it was set above, so the 0xFFFF
            // default does not apply here.
            engpMethodReturnCode = output.ReturnCode;
            return output;
        }
    }

    /// <summary>
    /// Returned by <see cref="GetFileServiceTypeMethod20102"/>.
    /// </summary>
    public struct GetFileServiceTypeMethod20102Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => this._returnCode ?? ushort.MaxValue;
            set => this._returnCode = value;
        }

        public ushort FileServiceProfile { get; set; }
    }
}
