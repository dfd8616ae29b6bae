/*
 * Reads the currently selected CODESYS installation and returns its display version as a JSON
 * string.
 */
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.SDK.CodeSys;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Codesys
{
    internal class GetChoosedCodesysVersion : Job
    {
        string _codesysVersion;
        private readonly ICodesysManager _codesysManager;
        public GetChoosedCodesysVersion(ICodesysManager codesysManager)
        {
            _codesysManager = codesysManager;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(_codesysVersion);
        }
        protected override Task Run()
        {

            // SelectedInstallInfo must be a non-null CodesysInstallInfo, since another type fails
            // the cast and null fails on the next line. A null DisplayVersion yields just "Codesys
            // Version", and otherwise the version text follows it directly.
            var installationInfo = (CodesysInstallInfo)_codesysManager.SelectedInstallInfo;

            _codesysVersion = "Codesys Version" + installationInfo.DisplayVersion?.ToString();
            return Task.CompletedTask;
        }
    }
}
