/*
 * Implements method 20021 with an empty request payload and the base class's default version
 * check. The reply's return code serves as both the result data and the method-specific return
 * code, so the result is successful only when the ack is NoError and that code is 0.
 */
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Methods;

namespace Zallevia.Engp.Methods.Sys
{
    /// <summary>
    /// With ushort as TResultData, MinimumResponsePayloadLength is Marshal.SizeOf of ushort, 2
    /// bytes, which is added to the header length to give MinimumResponseFrameLength.
    /// </summary>
    public class RestartSystemMethod20021 : ExecutableEngpMethodBase<ushort>
    {
        #region Methods

        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20021u, "RestartSystem");

        public RestartSystemMethod20021(IEngpPackageIdProvider packageIdProvider, EngpVersion version)
            : base(packageIdProvider, version)
        {
        }
        #endregion Methods
        #region ENGP

        /// <summary>
        /// Built once on first read; the base class sends it unchanged and writes its length, 0,
        /// into the header.
        /// </summary>
        byte[] _requestPayload;
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    this._requestPayload = new byte[0];
                }
                return this._requestPayload;
            }
        }
        public override EngpMethodDescription Description => MethodDescription;

        protected override ushort ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var result = RestartSystem20021MethodDataResponseParser.Default.Parse(responsePayload);

            engpMethodReturnCode = result.ReturnCode;
            return result.ReturnCode;
        }
        #endregion ENGP
    }
}
