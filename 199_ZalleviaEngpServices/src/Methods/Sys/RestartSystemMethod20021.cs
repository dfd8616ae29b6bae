/*
 * Defines the RestartSystem method, id 20021, on top of EngpMethodBase. It sends no payload bytes.
 * Its response payload is parsed only for the return code, which becomes both the result data and
 * the code ExecuteAsync uses to judge success.
 */
namespace Zallevia.Engp.Services.Methods.Sys
{
    /// <summary>
    /// Represents the "RestartSystem" method /20021/
    /// <para/>
    /// Restart and reboot the system with the ENGP DriveController.
    /// </summary>
    public class RestartSystemMethod20021 : EngpMethodBase<ushort>
    {
        private byte[] _requestPayload;

        /// <inheritdoc/>
        public RestartSystemMethod20021(Contract.IEngpPackageIdProvider packageIdProvider, Contract.EngpVersion version) : base(packageIdProvider, version) { }

        /// <inheritdoc/>
        public override byte[] RequestPayload
        {
            get
            {
                // The empty array is created once per instance and then reused.
                // RequestPayloadLength is therefore 0, and the request frame carries only the
                // header.
                if (_requestPayload == null)
                {
                    _requestPayload = new byte[] { };
                }

                return _requestPayload;
            }
        }

        /// <inheritdoc/>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc/>
        protected override ushort ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var parser = Parser.Methods.RestartSystem20021MethodDataResponseParser.Default;
            var response = parser.Parse(responsePayload);
            engpMethodReturnCode = response.ReturnCode;

            // The base assigns Data whenever the header ack is Success, so a non-zero code still
            // ends up in Data even though IsMethodSuccessful then reports failure.
            return response.ReturnCode;
        }


        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20021, "RestartSystem");
    }
}
