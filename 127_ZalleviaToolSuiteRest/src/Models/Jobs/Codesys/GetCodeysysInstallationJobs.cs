/*
 * Searches for installed CODESYS versions in Run. When the result is requested, it returns one
 * text line per installation, giving its display version and product code.
 */
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.SDK.CodeSys;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Codesys
{
    internal class GetCodeysysInstallationJobs : Job
    {
        private CodesysInstallInfoSuite[] _codesysInstallInfoSuite;
        private readonly ICodesysManager _codesysManager;
        public GetCodeysysInstallationJobs(ICodesysManager codesysManager)
        {
            _codesysManager = codesysManager;
        }

        protected override JobResult GetResultInternal()
        {
            var list = new List<string>();
            // Run must have completed first, because the array is null until then. Each element is
            // cast to CodesysInstallInfo and needs a non-null DisplayVersion, and an empty search
            // gives an empty JSON list.
            foreach (CodesysInstallInfo codesysInstall in _codesysInstallInfoSuite) 
            {
                list.Add("Codesys Version: " + codesysInstall.DisplayVersion.ToString() + " Product-Code: " + codesysInstall.ProductCode);
            }
            
            return new ObjectJobResult(list);
        }

        protected override Task Run()
        {
            _codesysInstallInfoSuite = _codesysManager.SearchInstallations();
            return Task.CompletedTask;
        }

    }


}
