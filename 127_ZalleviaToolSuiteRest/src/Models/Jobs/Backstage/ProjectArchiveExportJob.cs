/*
 * Archives the current project to a given file path as a background job. Run logs the step and
 * awaits the project manager's archive call. GetResultInternal reports the current status and
 * progress under a fixed message.
 */
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using log4net;
using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    internal class ProjectArchiveExportJob : Job
    {
        private string _filePath;
        private IProjectManager _projectManager;
        private ILog _logger;

        public ProjectArchiveExportJob(string filePath, IProjectManager projectManager, ILog logger)
        {
            this._filePath = filePath;
            this._projectManager = projectManager;
            _logger = logger;
        }

        /// <summary>
        /// Gets the result
        /// </summary>
        /// <returns></returns>
        protected override JobResult GetResultInternal()
        {
            // The result is built from State on each request, so it shows the status at that
            // moment.
            JobResultDetails jobResultDetails = new JobResultDetails()
            {
                Message = "OK Status",
                State = State.Status.ToString(),
                Progress = State.Progress.ToString()
            };
            return new ObjectJobResult(jobResultDetails);
        }

        /// <summary>
        /// On execute
        /// </summary>
        /// <returns></returns>
        protected override async Task Run()
        {
            this._logger.Info("Archiving project");
            // A null path throws InvalidOperationException before the archive starts, and a
            // relative path such as project.zip makes the Uri constructor throw
            // UriFormatException.
            await   this._projectManager.ArchiveAsProjectAsync(new Uri(_filePath ?? throw new InvalidOperationException()), true);
        }
    }
}
