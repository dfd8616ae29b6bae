using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Rest.Controllers;
using Zallevia.ToolSuite.Rest.Models.Jobs;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Services.JobSchedulers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Zallevia.ToolSuite.Rest.Services
{
    internal class JobService
    {
        /// <summary>
        /// This dictionary is the only source for GetJob, GetJobs and GetJobResult. A job that is
        /// queued without being added here runs, but it cannot be looked up by its Id.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Job> _jobLookup = new ConcurrentDictionary<Guid, Job>();

        private readonly ScanService _scanService;
        private readonly UpdateService _updateService;
        private readonly ComponentService _componentService;
        private readonly SystemInstancesBase _systemInstancesBase;
        private readonly ProjectService _projectService;
        /// <summary>
        /// The argument 1 keeps queued jobs running one at a time in the order they were added. A
        /// scan and a firmware update, for example, never overlap.
        /// </summary>
        private readonly FifoScheduler _scheduler = new FifoScheduler(1);

        /// <summary>
        /// This plain Dictionary is not thread-safe. Unlike _jobLookup, it is only accessed by
        /// ConnectionDeviceJob while holding a lock on it.
        /// </summary>
        private readonly Dictionary<Guid, Job> _checkListForSimilarDeviceConnectionsJobs = new Dictionary<Guid, Job>();

        public JobService(ScanService scanService, UpdateService updateService, ComponentService componentService, SystemInstancesBase systemInstancesBase, ProjectService projectService)
        {
            _scanService = scanService;
            _updateService = updateService;
            _componentService = componentService;
            _systemInstancesBase = systemInstancesBase;
            _projectService = projectService;
        }

        /// <summary>
        /// This queues the job without registering it in _jobLookup. GetJob and GetJobResult
        /// therefore throw ResourceNotFoundException for the Id of a job passed in here.
        /// </summary>
        public void ScheduleJob(Job job)
        {
            // Rejecting null here keeps a null entry out of the scheduler queue, where it would
            // only fail once it was dequeued.
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            _scheduler.AddJob(job);
        }

        public Job GetJob(Guid id)
        {
            // Nothing in this class removes entries from _jobLookup. A key that passes ContainsKey
            // therefore stays readable for the indexer that follows.
            if (!_jobLookup.ContainsKey(id))
            {
                // Callers map ResourceNotFoundException to a not-found answer for an unknown Id,
                // instead of the KeyNotFoundException the indexer would throw.
                throw new ResourceNotFoundException($"The job {id} does not exist.");
            }

            return _jobLookup[id];
        }

        public IEnumerable<Job> GetJobs()
        {
            // ConcurrentDictionary.Values returns a snapshot. Jobs added after this call do not
            // appear in the returned collection, and enumerating it is unaffected by concurrent
            // inserts.
            return _jobLookup.Values;
        }

        /// <summary>
        /// Return the result of a Job.
        /// </summary>
        /// <param name="id">The id of the job to return</param>
        /// <returns>The result of the job.</returns>
        public JobResult GetJobResult(Guid id)
        {
            // This uses the same not-found rule as GetJob, so both endpoints answer an unknown Id
            // the same way.
            if (!_jobLookup.ContainsKey(id))
            {
                throw new ResourceNotFoundException($"The job {id} does not exist.");
            }

            // The result comes from the job itself. What it holds before the job has run depends
            // on that job's GetResult.
            return _jobLookup[id].GetResult();
        }

        public Job ScheduleScanJob()
        {
            // Every Schedule method follows the same pattern: build the job, register it in
            // _jobLookup, and queue it only if registration succeeded. Every queued job can
            // therefore be found by its Id. If TryAdd fails, the job is still returned but never
            // runs.
            var job = new ScanJob(_scanService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        public Job ScheduleScanSingleDeviceJob(ConnectionString connectionString)
        {
            var job = new ScanSingleDeviceJob(_scanService, connectionString);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        public Job ScheduleEthercatScanJob(IPAddress masterDeviceIpAddress)
        {
            var job = new EthercatScanJob(_scanService, masterDeviceIpAddress);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        public Job ScheduleBackupDeviceJob(Guid deviceId)
        {
            var job = new DeviceBackupJob(_scanService, deviceId);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// backupData is handed to the job unchecked. A null or empty array reaches
        /// DeviceRestoreJob as is.
        /// </summary>
        public Job ScheduleRestoreDeviceJob(byte[] backupData, Guid deviceId)
        {
            var job = new DeviceRestoreJob(backupData, _scanService, deviceId);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a job for getting all available firmware infos
        /// </summary>
        public Job ScheduleGetFirmwareInfos()
        {
            var job = new GetFirmwareInfosJob(_systemInstancesBase);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a job for getting the available firmware infos of a device
        /// </summary>
        public Job ScheduleGetFirmwareInfosForDevice(Guid deviceId)
        {
            var job = new GetFirmwareInfosForDeviceJob(_systemInstancesBase, deviceId, _scanService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a job for updating a device's firmware
        /// </summary>
        public Job ScheduleUpdateFirmwareJob(string filePath, Guid deviceId, string password, log4net.ILog logger)
        {
            // filePath and password are passed through unchanged. Any validation of the file or
            // credentials is left to FirmwareUpdateJob.
            var job = new FirmwareUpdateJob(filePath, _scanService, deviceId, password, _systemInstancesBase, logger);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a job for updating a device's firmware from cloud
        /// </summary>
        public Job ScheduleUpdateFirmwareFromCloudJob(Guid firmwareId, Guid deviceId, string password, log4net.ILog logger)
        {
            var job = new FirmwareUpdateFromCloudJob(_scanService, deviceId, firmwareId, password, _systemInstancesBase, logger);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a job for retrieving functions from a device.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        public Job ScheduleFunctionsRetrieveJob(Guid deviceId)
        {
            var job = new FunctionRetrievalJob(_scanService, deviceId);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a ping job for a device using the provided scan service.
        /// </summary>
        /// <param name="deviceId">The ID of the device to be pinged.</param>
        /// <param name="State">The state associated with the ping job.</param>
        /// <returns>The scheduled ping job.</returns>
        public Job SchedulePingJob(Guid deviceId, string State)
        {
            // State is forwarded verbatim to the PingJob.
            var job = new PingJob(_scanService, deviceId, State);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }
        /// <summary>
        /// Schedules a diagnostic job for a specified device.
        /// </summary>
        /// <param name="deviceId">The unique identifier of the device to be diagnosed.</param>
        /// <returns>The scheduled diagnostic job.</returns>
        public Job ScheduleDiagnoseJob(Guid deviceId)
        {
            var job = new DiagnoseJob(_scanService, deviceId);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a reboot job for the specified device.
        /// </summary>
        /// <param name="deviceId">The unique identifier of the device to be rebooted.</param>
        /// <returns>The scheduled reboot job.</returns>
        public Job ScheduleRebootJob(Guid deviceId)
        {
            var job = new RebootJob(_scanService, deviceId);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Starts a device properties retrieval job using the specified device ID and optional debug flag.
        /// </summary>
        /// <param name="deviceId">The ID of the device for which to retrieve properties.</param>
        /// <param name="debug">Optional parameter indicating whether debug mode is enabled. Defaults to false.</param>
        /// <returns>A Job object representing the scheduled device properties retrieval job.</returns>
        public Job ScheduleDevicePropertiesRetrievalJob(Guid deviceId, bool debug = false)
        {
            // debug defaults to false, so callers that omit it get a normal, non-debug retrieval.
            var job = new DevicePropertiesRetrievalJob(_scanService, deviceId, debug);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a device properties update job using the provided device ID and connection string.
        /// </summary>
        /// <param name="deviceId">The ID of the device for which the properties update job is scheduled.</param>
        /// <param name="connectionString">The connection string used to connect to the device.</param>
        /// <returns>The scheduled device properties update job.</returns>
        public Job ScheduleDevicePropertiesUpdateJob(Guid deviceId, ConnectionString connectionString)
        {
            var job = new DevicePropertiesUpdateJob(_scanService, deviceId, connectionString);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to update the plugin information for the Engineering Tool.
        /// </summary>
        /// <returns>The scheduled job.</returns>
        public Job SchedulePluginUpdateInfoJob()
        {
            var job = new EngineeringToolUpdateInfoJob(_updateService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }
            return job;
        }
        /// <summary>
        /// Schedules a job to update the extension information for the function tool.
        /// </summary>
        /// <returns>The scheduled job.</returns>
        public Job ScheduleExtensionUpdateInfoJob()
        {
            var job = new FunctionToolUpdateInfoJob(_updateService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }
            return job;
        }

        /// <summary>
        /// Schedules a job to install a plugin with the specified name.
        /// </summary>
        /// <param name="name">The name of the plugin to be installed.</param>
        /// <returns>The scheduled job.</returns>
        public Job SchedulePluginInstallJob(string name)
        {
            var job = new EngineeringToolInstallJob(_updateService, name);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a plugin install job from a local file.
        /// </summary>
        /// <param name="fileName">The name of the file containing the plugin.</param>
        /// <returns>The scheduled PluginInstallFromLocalFileJob.</returns>
        public Job SchedulePluginInstallFromLocalFileJob(string fileName)
        {
            var job = new EngineeringToolInstallFromLocalFileJob(_updateService, fileName);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to uninstall a plugin.
        /// </summary>
        /// <param name="name">The name of the plugin to uninstall.</param>
        public Job SchedulePluginUninstallJob(string name)
        {
            var job = new EngineeringToolUninstallJob(_updateService, name);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }
        /// <summary>
        /// Schedules a server restart job using the provided update service.
        /// </summary>
        /// <returns>The scheduled job.</returns>
        public Job ScheduleServerRestartJob()
        {
            var job = new ServerRestartJob(_updateService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to update the suite.
        /// </summary>
        /// <param name="logger">The logger for logging job events.</param>
        /// <returns>The scheduled job.</returns>
        public Job ScheduleSuiteUpdateJob(log4net.ILog logger)
        {
            // This job receives only the system instances and the logger, not the update service
            // used by the plugin jobs above.
            var job = new Models.Jobs.Backstage.UpdateSuiteJob(_systemInstancesBase, logger);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a server stop job.
        /// </summary>
        /// <returns>The scheduled job.</returns>
        public Job ScheduleServerStopJob()
        {
            // ServerStopJob takes no dependencies and goes through the same FIFO queue. It
            // therefore runs only after every job queued before it.
            var job = new ServerStopJob();
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        //AP
        public Job ap_Scan()
        {
            var job = new ApDeviceScanJob(_scanService);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to import a PosDrive file.
        /// </summary>
        /// <param name="importpath">The path of the file to be imported.</param>
        /// <param name="projectId">The ID of the project to which the file belongs.</param>
        /// <param name="logger">The logger instance for logging purposes.</param>
        /// <returns>The scheduled job.</returns>
        public Job ImportPosDrive(string importpath, Guid projectId, log4net.ILog logger)
        {
            // The importer is named after the file without its folder or extension. For example,
            // "C:\data\line1.xpd" gives "line1". projectId is not passed to the job.
            var job = new Models.Jobs.Backstage.PositioningDriveImportJob(new Zallevia.ToolSuite.Importer.XpdImporter(Path.GetFileNameWithoutExtension(importpath)), _systemInstancesBase, _systemInstancesBase.ComponentManager, _systemInstancesBase.CatalogManager, _systemInstancesBase.DataModelRunner, importpath, logger);

            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to import a Handling Guide Online (HGO) file.
        /// </summary>
        /// <param name="importpath">The path of the file to import.</param>
        /// <param name="projectId">The ID of the project the file belongs to.</param>
        /// <param name="logger">The logger used for logging.</param>
        /// <returns>The scheduled job.</returns>
        public Job ImportHGO(string importpath, Guid projectId, log4net.ILog logger)
        {
            // Unlike the XPD and EMS importers, HgoImporter is created without a name derived from
            // the path.
            var job = new Models.Jobs.Backstage.HandlingGuideOnlineImportJob(new Zallevia.ToolSuite.Importer.HgoImporter(), _systemInstancesBase, _systemInstancesBase.ComponentManager, _systemInstancesBase.CatalogManager, _systemInstancesBase.DataModelRunner, importpath, logger);

            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to import an Electric Motion Sizing (EMS) file.
        /// </summary>
        /// <param name="importpath">The path of the file to import.</param>
        /// <param name="projectId">The ID of the project the file belongs to.</param>
        /// <param name="logger">The logger instance used for logging.</param>
        /// <returns>The scheduled job.</returns>
        public Job ImportEMS(string importpath, Guid projectId, log4net.ILog logger)
        {
            // As with the XPD import, the importer gets the bare file name. For example,
            // "D:\in\axis.ems" gives "axis".
            var job = new Models.Jobs.Backstage.ElectricMotionSizingImportJob(new Zallevia.ToolSuite.Importer.EmsImporter(Path.GetFileNameWithoutExtension(importpath)), _systemInstancesBase, _systemInstancesBase.ComponentManager, _systemInstancesBase.CatalogManager, _systemInstancesBase.DataModelRunner, importpath, logger);

            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to export Zallevia PCK for the specified components.
        /// </summary>
        /// <param name="components">The names of the components to export.</param>
        /// <param name="folderPath">The folder path where the exported files will be saved.</param>
        /// <param name="logger">The logger used for logging the export job.</param>
        /// <returns>The scheduled export job.</returns>
        public Job ExportZalleviaPCK(string[] components, string folderPath, log4net.ILog logger)
        {
            // The list keeps one slot per requested name, in request order. For example, names
            // ["A","X"] where only "A" exists give [componentA, null].
            List<SuiteComponent> components1 = new List<SuiteComponent>();

            // A null components array makes the foreach throw NullReferenceException before any
            // job is created. An empty array produces a job with no components.
            foreach (var component in components)
            {
                // Name matching uses string.Equals, which is ordinal and case-sensitive. An
                // unknown name adds null rather than failing here, and a component whose Name is
                // null makes this lambda throw.
                components1.Add(_systemInstancesBase.ComponentManager.Components.FirstOrDefault(c => c.Name.Equals(component)));
            }
            // Both log lines surround only the construction of the job object. The export itself
            // runs later, when the scheduler reaches it.
            logger.Info("Start Exportjob of Zallevia PCK");
            // The serialization descriptor passed here is ZalleviaPck. The tool service locator is
            // resolved from the system instances on every call.
            var job = new Models.Jobs.Backstage.ZalleviaPCKExportJob(_systemInstancesBase, Zallevia.ComponentData.Contract.SerializationDescriptor.ZalleviaPck, _systemInstancesBase.ProjectManager, _systemInstancesBase.Get<Zallevia.ToolManagement.IToolServiceLocator>(), components1.ToArray(), folderPath, logger);
            logger.Info("Exportjob of Zallevia PCK done");
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to export the Rockwell L5X file.
        /// </summary>
        /// <param name="components">The names of the components to export.</param>
        /// <param name="folderPath">The folder path where the exported file will be saved.</param>
        /// <param name="logger">The logger instance used for logging.</param>
        /// <returns>The scheduled job.</returns>
        public Job ExportRockwellL5X(string[] components, string folderPath, log4net.ILog logger)
        {
            // Components are resolved exactly as in ExportZalleviaPCK: one slot per name, with null
            // for names that have no match.
            List<SuiteComponent> components1 = new List<SuiteComponent>();

            foreach (var component in components)
            {
                components1.Add(_systemInstancesBase.ComponentManager.Components.FirstOrDefault(c => c.Name.Equals(component)));
            }
            logger.Info("Start Exportjob of Rockwell");
            // This job receives the same ZalleviaPck serialization descriptor as the PCK export.
            var job = new Models.Jobs.Backstage.RockwellL5XExport(_systemInstancesBase, Zallevia.ComponentData.Contract.SerializationDescriptor.ZalleviaPck, _systemInstancesBase.ProjectManager, _systemInstancesBase.Get<Zallevia.ToolManagement.IToolServiceLocator>(), components1.ToArray(), folderPath, logger);
            logger.Info("Exportjob of Rockwell done");
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to export Siemens DB for the specified components.
        /// </summary>
        /// <param name="components">The names of the components to export.</param>
        /// <param name="folderPath">The folder path where the exported files will be saved.</param>
        /// <param name="logger">The logger used for logging the export job.</param>
        /// <returns>The scheduled export job.</returns>
        public Job ExportSiemensDB(string[] components, string folderPath, log4net.ILog logger)
        {
            // Components are resolved the same way as in the other exports, including the null for
            // any unmatched name.
            List<SuiteComponent> components1 = new List<SuiteComponent>();

            foreach (var component in components)
            {
                components1.Add(_systemInstancesBase.ComponentManager.Components.FirstOrDefault(c => c.Name.Equals(component)));
            }
            logger.Info("Start Exportjob of SiemensDB");
            // The ZalleviaPck descriptor is passed here as well. SiemensDBExportJob receives it
            // together with the resolved component array.
            var job = new Models.Jobs.Backstage.SiemensDBExportJob(_systemInstancesBase, Zallevia.ComponentData.Contract.SerializationDescriptor.ZalleviaPck, _systemInstancesBase.ProjectManager, _systemInstancesBase.Get<Zallevia.ToolManagement.IToolServiceLocator>(), components1.ToArray(), folderPath, logger);
            logger.Info("Exportjob of SiemensDB done");
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to export a project archive to a specified folder.
        /// </summary>
        /// <param name="folderPath">The folder path where the project archive will be exported.</param>
        /// <param name="logger">The logger instance used for logging.</param>
        /// <returns>The scheduled job.</returns>
        public Job ExportProjectArchive(string folderPath, log4net.ILog logger)
        {
            // folderPath is replaced by the full target file path before logging and job creation.
            // For example, folder "C:\out" and project "Cell" give "C:\out\Cell.fsz". A null
            // CurrentProject makes this line throw NullReferenceException.
            folderPath = Path.Combine(folderPath, _systemInstancesBase.ProjectManager.CurrentProject.Name + ".fsz");
            logger.Info("Start Exportjob of ProjectArchive to '" + folderPath + "'");
            var job = new Models.Jobs.Backstage.ProjectArchiveExportJob(folderPath, _systemInstancesBase.ProjectManager, logger);
            logger.Info("Exportjob of ProjectArchive created");
            // Unlike most Schedule methods, both outcomes are logged, so a job returned but never
            // queued shows up as a warning.
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
                logger.Info($"Exportjob with ID {job.Id} added to scheduler");
            }
            else
            {
                logger.Warn($"Exportjob with ID {job.Id} could not be added to scheduler (duplicate?)");
            }

            return job;
        }

        /// <summary>
        /// Schedules a job to export the Codesys PLC to the specified folder.
        /// </summary>
        /// <param name="folderPath">The folder path where the Codesys PLC will be exported.</param>
        /// <param name="logger">The logger instance to be used for logging.</param>
        /// <returns>The scheduled job.</returns>
        public Job ExportCodesysPlc(string folderPath, log4net.ILog logger)
        {
            logger.Info("Start Exportjob of CodesysPLC to '" + folderPath + "'");
            // The folder is passed as given. No file name is derived here, which differs from the
            // project archive export.
            var job = new Models.Jobs.Backstage.ExportCodesysPlcJob(_systemInstancesBase.ProjectManager, folderPath, logger);
            logger.Info("Exportjob of CodesysPLC created");
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
                logger.Info($"Exportjob with ID {job.Id} added to scheduler");
            }
            else
            {
                logger.Warn($"Exportjob with ID {job.Id} could not be added to scheduler (duplicate?)");
            }

            return job;
        }

        /// <summary>
        /// Retrieves the installed Codesys version for the current codesys connector.
        /// </summary>
        /// <returns>The job representing the retrieval of the installed Codesys version.</returns>
        public Job InstalledCodesysVersionJob()
        {
            // Querying the installed versions is queued like any other job, so it waits behind any
            // running scan or update.
            var job = new Models.Jobs.Codesys.GetCodeysysInstallationJobs(_systemInstancesBase.CodesysManager);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Gets the job for retrieving the chosen Codesys version.
        /// </summary>
        /// <returns>The job for retrieving the chosen Codesys version.</returns>
        public Job ChoosedCodesysVersionJob()
        {
            // This reads the chosen version through the same CodesysManager as the
            // installed-version job.
            var job = new Models.Jobs.Codesys.GetChoosedCodesysVersion(_systemInstancesBase.CodesysManager);
            if (_jobLookup.TryAdd(job.Id, job))
            {
                _scheduler.AddJob(job);
            }

            return job;
        }

        /// <summary>
        /// Schedules a device connection job.
        /// </summary>
        /// <param name="idFromOpenDevice">The ID of the open device.</param>
        /// <param name="restResolution">The conflict resolution for the REST API.</param>
        /// <param name="mode">The connection mode.</param>
        /// <param name="username">The username for authentication.</param>
        /// <param name="password">The password for authentication.</param>
        /// <returns>The scheduled device connection job.</returns>
        /// <exception cref="Utils.Exceptions.Job.CollisionDetectionException">Thrown when a collision is detected while scheduling the device connection job.</exception>
        public Job ConnectionDeviceJob(Guid idFromOpenDevice, ConflictResolutionRest restResolution, ConnectionMode mode, string username, string password)
        {
            // The check below combines two conditions with OR: the job is queued and recorded when
            // it enters _jobLookup, or when fewer than two connection jobs are recorded in the
            // checklist. The CollisionDetectionException is thrown only when both conditions fail.
            var job = new DeviceConnectionJob(idFromOpenDevice, restResolution, _componentService, mode, username, password);
            // Counts every connection job ever recorded here, because nothing in this class
            // removes entries from the checklist.
            lock (_checkListForSimilarDeviceConnectionsJobs)
            {
                var check = _checkListForSimilarDeviceConnectionsJobs.Count >= 2;
                // The order matters. TryAdd runs first and registers the job, so a successful lookup
                // insert always leads to scheduling regardless of the checklist count.
                if (_jobLookup.TryAdd(job.Id, job) || check == false)
                {
                    _scheduler.AddJob(job);
                    // Dictionary.Add throws ArgumentException if the Id is already a key. This runs
                    // after AddJob, so in that case the job is already queued when the exception
                    // surfaces.
                    _checkListForSimilarDeviceConnectionsJobs.Add(job.Id, job);
                }
                else
                {
                    throw new Utils.Exceptions.Job.CollisionDetectionException("Please wait until the last Connection-job is finished");
                }
            }

            return job;
        }
    }
}
