/*
 * Runs an import of a file as a background job. Run first requires a non-empty import path and
 * then its four injected dependencies. Each missing item is logged as an error and ends Run
 * without importing and without throwing. The file at the path is then wrapped in a
 * LinkedFileBuffer and handed to an ImportWorkflow, together with the importer, the data-model
 * runner and the product installation helper, and the workflow's execution is awaited. The job
 * result reports only status and progress.
 */
using log4net;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Controllers.Backstage;
using Zallevia.ToolSuite.Importer;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    public class HandlingGuideOnlineImportJob : Job
    {
        private readonly SystemInstancesBase _systemInstances;
        private readonly IComponentManager _componentmanager;
        private readonly ICatalogManager _catalogmanager;
        private readonly SynchronizedTaskRunner _dataModelRunner;

        private String _importpath;
        private ImportWorkflow wf;
        ILog _logger;
        IImporter _importer;
        public HandlingGuideOnlineImportJob(IImporter importer, SystemInstancesBase systemInstancesBase, IComponentManager componentManager, ICatalogManager catalogManager, SynchronizedTaskRunner dataModelRunner, string importpath, ILog logger)
        {
            _systemInstances = systemInstancesBase;
            _componentmanager = componentManager;
            _catalogmanager = catalogManager;
            _dataModelRunner = dataModelRunner;
            _importpath = importpath;
            _logger = logger;
            _importer = importer;
        }

        /// <summary>
        /// The message is always "OK Status"; status and progress come from the State maintained by
        /// the Job base.
        /// </summary>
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
            // Only a null or empty path is rejected here; a path naming no existing file passes
            // this check and goes on to FileInfo and the workflow.
            if(string.IsNullOrEmpty(_importpath))
            {
                // The exception is built only to attach to the log entry and is never thrown; its
                // message is the path itself, which is null or empty at this point.
                _logger.Error("Path not set or ot found", new NullReferenceException(_importpath));
                return;
            }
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
            IBuffer buffer = new LinkedFileBuffer(new FileInfo(_importpath), true);
            wf = new ImportWorkflow(_importer, _dataModelRunner, _systemInstances.ProductInstallationHelper, buffer);
            _logger.Info("start execution");
            // The value returned by ExecuteAsync is not inspected, so when it completes without
            // throwing, completion is logged whatever the import outcome.
            await wf.ExecuteAsync();
            _logger.Info("finish execusion");
        }
    }
}
