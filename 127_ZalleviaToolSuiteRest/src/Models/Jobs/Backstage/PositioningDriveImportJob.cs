/*
 * Runs an import of a file through an import workflow as a background job. The constructor stores
 * the path, logger and dependencies. Run checks the path and then each dependency in turn, and at
 * the first one missing it logs an error and returns without throwing. Otherwise it wraps the file
 * in a read-only linked buffer and builds an import workflow whose importer is named after the
 * file. It then awaits the workflow. GetResultInternal reports the job's current status and
 * progress under a fixed message, whether or not Run returned early.
 */
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Importer;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.CoDeSys.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolManagement;
using SuiteComponent = Zallevia.ToolSuite.Core.Data.SuiteComponent;
using Zallevia.ToolSuite.Core.Managers.Catalog;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    public class PositioningDriveImportJob : Job
    {
        private readonly SystemInstancesBase _systemInstances;
        private readonly IComponentManager _componentmanager;
        private readonly ICatalogManager _catalogmanager;
        private readonly SynchronizedTaskRunner _dataModelRunner;
        private string _importpath;
        /// <summary>
        /// Stays null until Run gets past every check and creates the workflow.
        /// </summary>
        private ImportWorkflow wf;
        private ILog _logger;
        public PositioningDriveImportJob(ZalleviaCalcToolImporter importer, SystemInstancesBase systemInstancesBase, IComponentManager componentManager, ICatalogManager catalogManager, SynchronizedTaskRunner dataModelRunner, string importpath, ILog logger)
        {
            _systemInstances = systemInstancesBase;
            _componentmanager = componentManager;
            _catalogmanager = catalogManager;
            _dataModelRunner = dataModelRunner;
            _importpath = importpath;
            _logger = logger;
        }

        /// <summary>
        /// Gets the result
        /// </summary>
        /// <returns></returns>
        protected override JobResult GetResultInternal()
        {
            // The result is built from State each time it is asked for, so a call during a run
            // shows the progress reached so far.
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
            // A null or empty path is logged and Run returns normally, so no exception signals the
            // failure.
            if (string.IsNullOrEmpty(_importpath))
            {
                _logger.Error("Path not set or ot found", new NullReferenceException(_importpath));
                return;
            }

            // The checks run in a fixed order, so only the first missing dependency is logged.
            if (_systemInstances == null)
            {
                _logger.Error("systeminstances is null");
                return;
            }

            if (_componentmanager == null)
            {
                _logger.Error("componentmanager is null");
                return;
            }

            if (_catalogmanager == null)
            {
                _logger.Error("catalogmanager is null");
                return;
            }

            if (_dataModelRunner == null)
            {
                _logger.Error("dataModelRunner is null");
                return;
            }

            _logger.Info("Create workflow");
            // The buffer is linked to the import file itself, read-only.
            IBuffer dataBuffer = new LinkedFileBuffer(file: new FileInfo(_importpath), readOnly: true);
            // The configuration name is the file name without folder or extension; for example,
            // C:\data\Drive1.xpd gives Drive1.
            this.wf = new ImportWorkflow(importer: new XpdImporter(configurationName: Path.GetFileNameWithoutExtension(_importpath)),
                 dataModelRunner: _dataModelRunner,
                 productInstallationHelper: _systemInstances.ProductInstallationHelper,
                 buffer: dataBuffer);
            _logger.Info("start execution");
            // Any exception from the workflow propagates out of Run without being logged here.
            await this.wf.ExecuteAsync();
            _logger.Info("finish execusion");

        }
    }
}
