namespace Zallevia.Engp.Methods.FileOperations
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FileOperations;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods;
    using Zallevia.Engp.Parser.Methods.FileOperations;

    /// <summary>
    /// <para>Implementation of ENGP method '20059 GetFileSize()'</para>
    /// <para>Retrieves the file size of the provided file.</para>
    /// </summary>
    public class GetFileSizeMethod20059 : ExecutableEngpMethodBase<GetFileSizeMethod20059Result>
    {
        /// <summary>
        /// ENGP method description for GetFileSize.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20059, "GetFileSize");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFileSizeMethod20059"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="fileName">The file name.</param>
        public GetFileSizeMethod20059(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            string fileName)
            : base(packageIdProvider, version)
        {
            // The name is stored as given; its encoding into the request is left to the payload
            // creator.
            this.FileName = fileName;
        }

        /// <summary>
        /// Gets the file name.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    this._requestPayload = this.CreateRequestPayload();
                }

                return this._requestPayload;
            }
        }

        /// <summary>
        /// Gets the description of the ENGP method.
        /// </summary>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc />
        protected override GetFileSizeMethod20059Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            GetFileSize20059MethodDataResponse methodData =
                GetFileSize20059MethodDataResponseParser.Default.Parse(responsePayload);
            var output = new GetFileSizeMethod20059Result { ReturnCode = methodData.ReturnCode, FileSize = methodData.FileSize };
            // ReturnCode was assigned just above, so this is the parsed code and not the 0xFFFF
            // default.
            engpMethodReturnCode = output.ReturnCode;
            return output;
        }

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            var input = new GetFileSize20059Input { FileName = this.FileName };
            return GetFileSize20059MethodDataCreator.Default.CreateData(input);
        }
    }

    /// <summary>
    /// Returned by <see cref="GetFileSizeMethod20059"/>.
    /// </summary>
    public struct GetFileSizeMethod20059Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            // If ReturnCode was never set, it reads as 0xFFFF, not as 0.
            get => this._returnCode ?? ushort.MaxValue;
            set => this._returnCode = value;
        }

        public uint FileSize { get; set; }
    }
}
