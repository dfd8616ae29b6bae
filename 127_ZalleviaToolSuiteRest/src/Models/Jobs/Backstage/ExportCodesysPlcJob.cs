/*
 * Saves the current project as a CODESYS project file in a given folder as a background job, whose
 * result carries only its status and progress.
 */
using log4net;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    internal class ExportCodesysPlcJob : Job
    {
        private ILog _logger;
        private IProjectManager _projectManager;
        private string _folderPath;
        public ExportCodesysPlcJob(IProjectManager projectManager, string folderPath, ILog logger)
        {
            _projectManager = projectManager;
            _folderPath = folderPath;
            _logger = logger;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(new JobResultDetails
            {
                Message = "OK Status",
                State = State.Status.ToString(),
                Progress = State.Progress.ToString(),
            });
        }

        protected override async Task Run()
        {
            // For example, folder Exports\Plc and project Line1 give Exports\Plc\Line1.project.
            // The project name is used unaltered, CurrentProject must not be null, and the Uri
            // constructor needs an absolute path.
            Uri pfad = new Uri(Path.Combine(_folderPath, _projectManager.CurrentProject.Name + ".project"));
            await _projectManager.SaveAsCodesysProjectAsync(pfad);
        }
    }
}
