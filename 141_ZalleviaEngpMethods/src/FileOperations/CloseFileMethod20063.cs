namespace Zallevia.Engp.Methods.FileOperations
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FileOperations;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.FileOperations;

    /// <summary>
    /// <para>Implementation of ENGP method '20063 fileClose'</para>
    /// <para>Closes an opened file.</para>
    /// </summary>
    public class CloseFileMethod20063 : ExecutableEngpMethodBase<ushort>
    {
        /// <summary>
        /// ENGP method description for FileClose.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20063, "FileClose");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="CloseFileMethod20063"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="fileHandleId">A unique number for identification of the file.</param>
        public CloseFileMethod20063(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            ushort fileHandleId)
            : base(packageIdProvider, version)
        {
            // The value 0xFFFF targets all open files, according to the FileHandleId property
            // description.
            this.FileHandleId = fileHandleId;
        }

        /// <summary>
        /// Gets a unique number for identification of the file.
        /// If the method is used to close all files (0xFFFF is provided in Input) then the FileHandleId is ignored and the return value is set to 0xFFFF.
        /// </summary>
        public ushort FileHandleId { get; }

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
        protected override ushort ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            FileClose20063MethodDataResponse methodData =
                FileClose20063MethodDataResponseParser.Default.Parse(responsePayload);

            engpMethodReturnCode = methodData.ReturnCode;
            // The method result is the return code itself, so callers get the same value twice.
            return engpMethodReturnCode;
        }

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            var input = new FileClose20063Input { FileHandleId = this.FileHandleId };
            return FileClose20063MethodDataCreator.Default.CreateData(input);
        }
    }
}
