/*
 * Compares a request page number with a response page number and returns a status. The result is 0
 * when both equal the upload request constant, 1 when both equal the upload response constant, -1
 * when the two differ, and 0 when they are equal but match neither constant. The checks run in
 * that order, so the first match decides.
 */
using System.Runtime.CompilerServices;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Calculators
{
    public class EvaluateUploadFhppPage : EnhancedFunctionCalc<ICMMOBaseVarsT>
    {
        /// <summary>
        /// The service provider is only handed on to the base class.
        /// </summary>
        public EvaluateUploadFhppPage(IEditorServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override int RequiredOperands => 2;

        protected override int MaxOperands => RequiredOperands;

        protected override string Operation => "EvaluateUploadFhppPage";

        protected override Variant Calculate()
        {
            const uint UPLOAD_FHPP_REQUEST_PAGE = 65558;
            const uint UPLOAD_FHPP_RESPONSE_PAGE = 65538;

            var reqPage = Operands[0].Var.Value.UIntValue;
            var respPage = Operands[1].Var.Value.UIntValue;
            if (reqPage == UPLOAD_FHPP_REQUEST_PAGE & respPage == UPLOAD_FHPP_REQUEST_PAGE) // Upload request page
            {
                return 0; // Appropriate request
            }
            if (reqPage == UPLOAD_FHPP_RESPONSE_PAGE & respPage == UPLOAD_FHPP_RESPONSE_PAGE) // Upload response page
            {
                return 1; // Appropriate response
            }
            // Reached only when neither constant pair matched, so request 65558 with response
            // 65538 returns -1.
            if (reqPage != respPage) // Not valid response
            {
                return -1; // not valid response, wait for another cycle
            }
            return 0; // Appropriate request
        }
    }
}
