/*
 * Executes ENGP method 20027 with an empty request and parses the response through
 * DiagnosisHelper.TryParseApDeviceDiagnosisFrame into an ApDeviceDiagnosisFrame. A parse failure
 * becomes a ParseEngpFrameException that carries the helper's error text.
 */
using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
using Zallevia.Engp.Parser.Interface.Exceptions;

namespace Zallevia.Engp.Methods.AP.Diagnosis
{
    public class GetFullDiagnosticImageMethod20027 : ExecutableEngpMethodBase<ApDeviceDiagnosisFrame>
    {
        public static readonly EngpMethodDescription MethodDescription =
            new EngpMethodDescription(20027, "GetFullDiagnosticImage");

        private byte[] _requestPayload;

        public GetFullDiagnosticImageMethod20027(IEngpPackageIdProvider packageIdProvider, EngpVersion version) :
            base(packageIdProvider, version)
        {
        }

        public override byte[] RequestPayload
        {
            // The empty request array is created on first access and then reused for every read.
            get { return _requestPayload ?? (_requestPayload = new byte[0]); }
        }

        public override EngpMethodDescription Description
        {
            get { return MethodDescription; }
        }

        protected override ApDeviceDiagnosisFrame ParseResponsePayload(byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            ApDeviceDiagnosisFrame frame;
            string errMsg;
            // After a failed parse, the partly filled frame is dropped and only the error text is
            // passed on.
            if (!DiagnosisHelper.TryParseApDeviceDiagnosisFrame(responsePayload, out frame, out errMsg))
            {
                engpMethodReturnCode = UInt16.MaxValue;
                throw new ParseEngpFrameException(
                    string.Format("Failed to parse response method data for ENGP method: {0}\n", Description) +
                    errMsg);
            }

            // On success the return code is fixed at 0, because nothing in the diagnosis frame is
            // read as a return code.
            engpMethodReturnCode = 0;
            return frame;
        }
    }
}
