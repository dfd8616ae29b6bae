/*
 * Exposes the long-running device, plugin, firmware and server operations as REST endpoints that
 * return a job description instead of waiting for the operation to finish. Almost every action
 * records the current request's host and port in RequestUrlAutority, checks its input and hands
 * the work to the shared job service, which returns the job wrapped in a JobInfo. A client then
 * polls the jobs routes: GetJob reports the job's state, and GetJobContent turns the service's
 * result or its failure exception into HTTP status 200, 202, 404 or 500. Invalid input is reported
 * by throwing BadRequestException before anything is scheduled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;

using Microsoft.Web.Http;

using NSwag.Annotations;

using log4net;
using Zallevia.Common.ExtensionMethods;

using Zallevia.ToolSuite.Rest.Models.Device;
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using Zallevia.ToolSuite.Rest.Models.Jobs;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils.ExceptionFilters;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.Exceptions.Job;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Models.Jobs.Requests;
using System.Net.Http.Headers;
using System.IO;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Rest.Controllers
{
    /// <summary>
    /// Controller for serving job and scanning Requests
    /// </summary>
    [RoutePrefix("api/v{version:apiVersion}")]
    [InternalExceptionFilter]
    public class JobController : ApiController
    {
        /// <summary>
        /// Static, so every controller instance shares one job service; each constructor call
        /// replaces it for all instances, including requests already running.
        /// </summary>
        private static JobService _jobService;

        /// <summary>
        /// Shared logger, also static and also replaced by each constructor call; some scheduling
        /// methods receive it so their jobs can log.
        /// </summary>
        private static ILog _logger;

        /// <summary>Authority (host and port) of the current request</summary>
        public static string RequestUrlAutority { get => _requestUrlAutority.Value; set => _requestUrlAutority.Value = value; }

        /// <summary>
        /// AsyncLocal keeps a separate value per asynchronous flow, so concurrent requests do not
        /// see each other's authority even though the property is static.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<string> _requestUrlAutority = new System.Threading.AsyncLocal<string>();

        internal JobController(JobService jobService, ILog logger)
        {
            // Assigns the static fields from instance parameters, so the latest constructed
            // controller decides the service and logger used by all later requests.
            _jobService = jobService;

            _logger = logger;
        }

        /// <summary>
        /// Returns all jobs.
        /// </summary>
        [HttpGet]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public IEnumerable<JobInfo> GetJobs()
        {
            // Authority is host plus port, such as "devicehost:8080"; the port is left out when it
            // is the scheme's default. Each action sets it before calling the service or building
            // a JobInfo, so code that reads it later in the same flow sees this request's
            // authority.
            RequestUrlAutority = Request.RequestUri.Authority;
            // ToList materializes the projection here, so every job is wrapped in a JobInfo before
            // the response is serialized.
            var jobInfos = (from job in _jobService.GetJobs() select new JobInfo(job)).ToList();
            return jobInfos;
        }

        /// <summary>
        /// Returns a job specified by an ID.
        /// </summary>
        /// <param name="id">ID of a job for which we want to retrieve the job's info</param>
        [HttpGet]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/{id}")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(404, null, Description = "The job does not exist.")]
        public JobInfo GetJob(Guid id)
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // An unknown id is left to the service and to the controller's exception filter; this
            // action does not catch anything.
            var job = _jobService.GetJob(id);
            return new JobInfo(job);
        }

        /// <summary>
        /// Returns the job result of the job specified by a job id.
        /// </summary>
        [HttpGet]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/{id}/content")]
        [SwaggerResponse(200, null, Description = "Successful call. Returns the Content from a Job")]
        [SwaggerResponse(202, null, Description = "The result is still running and not yet available.")]
        [SwaggerResponse(404, null, Description = "The job does not exist.")]
        [SwaggerResponse(500, null, Description = "The job failed and yields no result.")]
        public HttpResponseMessage GetJobContent(Guid id)
        {
            // Built by hand rather than returned as a model because the status code depends on the
            // job's state and the body may be either job content or an error message.
            var result = new HttpResponseMessage();
            RequestUrlAutority = Request.RequestUri.Authority;

            try
            {
                // Throws a different exception type for each state that has no result, and the
                // catch blocks below map each type to one status code.
                var jobResult = _jobService.GetJobResult(id);

                result.StatusCode = HttpStatusCode.OK;
                // The status is set before the content; the result object decides how its own
                // payload and content type are formatted.
                result.Content = jobResult.FormatAsHttpContent();
            }
            catch (JobFailedException e)
            {
                // A failed job has no result, so the response is 500 with the failure message as
                // UTF-8 plain text.
                result.StatusCode = HttpStatusCode.InternalServerError;
                result.Content = new StringContent(e.Message, Encoding.UTF8, "text/plain");
            }
            catch (JobResultNotAvailableException e)
            {
                // 202 tells the polling client that the job exists but its result is not ready
                // yet; the client should ask again later.
                result.StatusCode = HttpStatusCode.Accepted;
                result.Content = new StringContent(e.Message, Encoding.UTF8, "text/plain");
            }
            catch (ResourceNotFoundException e)
            {
                // Unknown job id gives 404. Any exception type not caught here propagates out of
                // the action.
                result.StatusCode = HttpStatusCode.NotFound;
                result.Content = new StringContent(e.Message, Encoding.UTF8, "text/plain");
            }

            // Reached only through the success path or one of the three handled exceptions, so the
            // status code is always set.
            return result;
        }

        /// <summary>
        /// Creates a plugin search job.
        /// </summary>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/searchPlugin")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(RestUpdateInfo),
            Description = "Sample-Result from this sample-link http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo SearchForPlugins()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Scheduling returns at once with the job; the update information is fetched later
            // through jobs/{id}/content.
            var job = _jobService.SchedulePluginUpdateInfoJob();
            return new JobInfo(job);
        }

        /// <summary>
        /// Creates a extension search job.
        /// </summary>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/searchExtension")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(RestScanExtensionInfo),
            Description = "Sample-Result from this sample-link http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo SearchForExtensions()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Same pattern as the plugin search: the job is scheduled and described, and its
            // result is read through the content route.
            var job = _jobService.ScheduleExtensionUpdateInfoJob();
            return new JobInfo(job);
        }

        /// <summary>
        /// Creates a scan job of all devices connected via ethernet.
        /// </summary>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/scanEthernet")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(ScannedDevice),
            Description = "Sample-Result from this sample-link http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo ScanEthernet()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Takes no input; the scan covers whatever the job service reaches over Ethernet.
            var job = _jobService.ScheduleScanJob();
            return new JobInfo(job);
        }

        /// <summary>
        /// Creates a scan job of all device on a ethercat master.
        /// </summary>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/scanEthercat")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(ScannedSubDevices),
            Description = "Sample-Result from this sample-link http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo ScanEthercat([FromBody] EthercatScanJobRequest request)
        {
            // A missing or unparseable body binds to null, so this check runs before any property
            // of the request is read.
            if (request == null)
            {
                throw new BadRequestException("The request does contain a proper body");
            }

            // Set only after the body check, so a request rejected for a null body leaves the
            // authority unset for this flow.
            RequestUrlAutority = Request.RequestUri.Authority;
            // TryParse accepts IPv4 and IPv6 text and also short forms; for example, "1" parses as
            // 0.0.0.1. The parsed value is discarded because the address is parsed again below.
            if (!System.Net.IPAddress.TryParse(request.MasterDeviceIpAddress, out _))
            {
                throw new BadRequestException($"The input parameter {request.MasterDeviceIpAddress} is not a valid IP address.");
            }

            JobInfo result = null;
            try
            {
                // Parse cannot fail here, because TryParse on the same string has already
                // succeeded.
                var job = _jobService.ScheduleEthercatScanJob(System.Net.IPAddress.Parse(request.MasterDeviceIpAddress));
                result = new JobInfo(job);
            }
            catch (ServiceNotAvailableException e)
            {
                // Logs the exception type and message as a warning, and then the bare throw
                // rethrows the same exception with its stack trace intact.
                _logger.Warn($"ScanEtherCat - {e.GetType().Name}: {e.Message}");
                throw;
            }

            return result;
        }

        /// <summary>
        ///  the scan of all subdevices of a master add-on
        /// </summary>
        [HttpGet]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/ScanSubDevices")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]

        public JobInfo AP_Scan()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Scan of sub-devices, exposed only in API version 2.0 and as a GET even though it
            // schedules a job.
            return new JobInfo(_jobService.ap_Scan());
        }

        /// <summary>
        /// Schedules a DeviceBackupJob
        /// </summary>
        /// <param name="request">The Request must include the ID of the device</param>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/backupDevice")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo BackupDevice([FromBody] RestDescForDeviceId request)
        {
            // Only the body itself is checked; the device id is passed on as given, and the
            // service decides what an unknown id means.
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;

            // The backup data becomes the job's result and is fetched later through the content
            // route.
            return new JobInfo(_jobService.ScheduleBackupDeviceJob(request.DeviceId));
        }

        /// <summary>
        /// Schedules a DeviceRestoreJob
        /// </summary>
        /// <param name="request">The request must include the location of the backup file and the ID of the the device</param>
        /// <returns>JobInfo of the scheduled Job.</returns>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/restoreDevice")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo RestoreDevice([FromBody] DeviceJobRequest request)
        {
            // The checks run in order: null body, then empty path, then paths under the system's
            // Windows folder.
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            // Rejects both null and the empty string before the path is compared or opened.
            if (string.IsNullOrEmpty(request.FileLocation))
            {
                throw new BadRequestException("Path must be specified");
            }

            // Case-insensitive prefix match against the Windows folder. With that folder at
            // C:\Windows, "c:\windows\x.bak" is rejected, and so is any path whose text merely
            // begins with the same characters.
            if (!string.IsNullOrEmpty(request.FileLocation) &&
                request.FileLocation.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Windows), StringComparison.InvariantCultureIgnoreCase)) 
            {
                throw new BadRequestException("Path must not be a directory used by the operating system");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
            
            byte[] backup;

            // OpenRead throws if the file is missing or cannot be read, so such a path fails the
            // request before any job is scheduled; the using block closes the file before
            // scheduling.
            using (var file = File.OpenRead(request.FileLocation))
            {
                backup = file.ToBytes();
            }
            
            // The whole backup is passed as bytes, so the job no longer depends on the file after
            // this point.
            return new JobInfo(_jobService.ScheduleRestoreDeviceJob(backup, request.DeviceId));
        }

        /// <summary>
        /// Gets Firmware infos, which are provided by the firmware Provider
        /// </summary>
        /// <returns>JobInfo of the scheduled Job.</returns>
        [HttpGet]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/GetFirmwareInfos")]
        [SwaggerResponse(200, typeof(FirmwareModel), Description = "Successful call")]
        public JobInfo GetFirmwareInfos()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Available only in version 2.0; the firmware list is read from the job's content once
            // the job completes.
            return new JobInfo(_jobService.ScheduleGetFirmwareInfos());
        }

        /// <summary>
        /// Get compatible firmware info for the device. Update to the best matching firmware 
        /// </summary>
        [HttpGet]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/GetFirmwareInfosForDevice")]
        [SwaggerResponse(200, typeof(FirmwareModel), Description = "Successful call")]
        public JobInfo GetFirmwareInfosForDevice(Guid deviceId)
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // deviceId is a simple type, so Web API binds it from the query string rather than
            // from the body.
            return new JobInfo(_jobService.ScheduleGetFirmwareInfosForDevice(deviceId));
        }

        /// <summary>
        /// Deploy a firmware on the device
        /// </summary>
        [HttpPost]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/FirmwareUpdateCloud")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public System.Threading.Tasks.Task<JobInfo> UpdateFirmwareFromCloudAsync(Guid firmwareId, Guid deviceId, string password = "")
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Scheduling is synchronous; Task.FromResult wraps the finished JobInfo in an already
            // completed task. All three parameters come from the query string, and the password
            // defaults to an empty string.
            return Task.FromResult<JobInfo>(new JobInfo(_jobService.ScheduleUpdateFirmwareFromCloudJob(firmwareId, deviceId, password, _logger)));
        }

        /// <summary>
        /// Schedules a firmware update from a local file path for one device, after the same path
        /// checks used by the restore endpoint.
        /// </summary>
        [HttpPost]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/updateFirmware")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo UpdateFirmwareFromCloud([FromBody] DeviceJobRequest request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            if (string.IsNullOrEmpty(request.FileLocation))
            {
                throw new BadRequestException("Path must be specified");
            }

            // The empty check above has already ruled out null, so StartsWith is called on a
            // non-empty string.
            if (request.FileLocation.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Windows), StringComparison.InvariantCultureIgnoreCase))
            {
                throw new BadRequestException("Path must not be a directory used by the operating system");
            }

            RequestUrlAutority = Request.RequestUri.Authority;

            // Opening and reading the file makes a missing or unreadable path fail this request
            // before anything is scheduled; the bytes are not kept, because the job receives the
            // path.
            using (var file = File.OpenRead(request.FileLocation))
            {
                file.ToBytes();
            }

            // Passes the path, the device id, the optional password from the body and the shared
            // logger to the job.
            return new JobInfo(_jobService.ScheduleUpdateFirmwareJob(request.FileLocation, request.DeviceId, request.Password, _logger));
        }


        /// <summary>
        /// Retrieve the device-functions and profiles of the device
        /// </summary>
        /// <param name="request">The request must include the ID of the device</param>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/retrieveFunctions")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(DeviceFunction), Description = "Sample-Result from this sample-link http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo GetDeviceFunctions([FromBody] RestDescForDeviceId request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
          
            // The functions and profiles are returned later as the job's content, not in this
            // response.
            return new JobInfo(_jobService.ScheduleFunctionsRetrieveJob(request.DeviceId));
        }

        /// <summary>
        /// health test
        /// </summary>
        /// <param name="request">The request must include the ID of the device</param>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/pingDevice")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(DeviceFunction), Description = "a light on the device will flash")]
        public JobInfo PingDevice([FromBody] PingDevice request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;

            // The request's State is passed through unchanged to the ping job along with the
            // device id.
            return new JobInfo(_jobService.SchedulePingJob(request.DeviceId, request.State));
        }

        /// <summary>
        /// used for enable or disable of the diagnosefunction
        /// </summary>
        /// <param name="request">The request must include the ID of the device</param>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/diagnoseDevice")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(Models.Device.DeviceNotification),
            Description = "Sample-Result from this sample-link:<br> http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo DiagnoseDevice([FromBody] RestDescForDeviceId request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
           
            // Takes only a device id; the notifications appear later as the job's result.
            return new JobInfo(_jobService.ScheduleDiagnoseJob(request.DeviceId));
        }

        /// <summary>
        /// used for reboot
        /// </summary>
        /// <param name="request">The request must include the ID of the device</param>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/rebootDevice")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo RebootDevice([FromBody] RestDescForDeviceId request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
            // No check beyond a non-null body; the reboot is carried out by the scheduled job.
            return new JobInfo(_jobService.ScheduleRebootJob(request.DeviceId));
        }

        /// <summary>
        /// Schedules a UpdateDevicePropertiesJob
        /// </summary>
        /// <param name="request">The request must include the ID of the device and the new Device Propertys</param>
        /// <returns>JobInfo of the scheduled job</returns>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/updateDeviceProperties")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo UpdateDeviceProperties([FromBody] DevicePropertiesUpdateJobRequest request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain a proper body");
            }
            // The properties object and its parameter list are both needed to build the connection
            // string below, so a missing one is rejected with the same message as a missing body.
            if (request.DeviceProperties == null || request.DeviceProperties.Parameters == null)
            {
                throw new BadRequestException("The request does contain a proper body");
            }
            RequestUrlAutority = Request.RequestUri.Authority;
            // Name, type, value and the parameter list copied into an array form the new
            // connection string that the job applies to the device.
            return new JobInfo(_jobService.ScheduleDevicePropertiesUpdateJob(request.DeviceId,
                new Zallevia.Connection.Contract.Device.ConnectionString(request.DeviceProperties.Name, request.DeviceProperties.Type,
                    request.DeviceProperties.Value, request.DeviceProperties.Parameters.ToArray())));
        }

        /// <summary>
        /// Schedules a RetrieveDevicePropertiesJob
        /// </summary>
        /// <param name="request">The request must include the ID of the device</param>
        /// <returns>JobInfo of the scheduled job</returns>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/retrieveDeviceProperties")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        [SwaggerResponse(202, typeof(DeviceProperties),
            Description = "Sample-Result from this sample-link:<br> http://localhost:9000/api/v1.0/jobs/18967e2d-078f-43d7-8b6f-db9c2ff2264b/content")]
        public JobInfo GetDeviceProperties([FromBody] RestDescForDeviceId request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain the DeviceId");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
            // The Debug flag from the request is passed to the retrieval job along with the device
            // id.
            return new JobInfo(_jobService.ScheduleDevicePropertiesRetrievalJob(request.DeviceId, request.Debug));
        }

        /// <summary>
        /// Installs or uninstalls a named plugin, chosen by the one-letter InstallAction in the
        /// body.
        /// </summary>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/installPlugin")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo InstallPlugin([FromBody] PluginInstallJobRequest request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain a proper body");
            }

            RequestUrlAutority = Request.RequestUri.Authority;
            // An ordinal, case-sensitive comparison: only a lowercase "i" installs.
            if (request.InstallAction == "i")
            {
                return new JobInfo(_jobService.SchedulePluginInstallJob(request.Name));
            }

            // Only a lowercase "x" uninstalls; a null action matches neither branch.
            if (request.InstallAction == "x")
            {
                return new JobInfo(_jobService.SchedulePluginUninstallJob(request.Name));
            }
            // Any other value, including "I", "X", empty or null, ends here and nothing is
            // scheduled.
            throw new BadRequestException("InstallAction not available");
        }

        /// <summary>
        /// Installs a plugin from a .fpi file on the local file system
        /// </summary>
        [HttpPost]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/InstallPluginFromLocalFile")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo InstallPluginFromLocalFile([FromBody] PluginInstallFromLocalFileJobRequest request)
        {
            if (request == null)
            {
                throw new BadRequestException("The request does contain a proper body");
            }

            // The Windows-folder check runs first and skips null or empty names; the empty case is
            // rejected two checks later.
            if (!string.IsNullOrEmpty(request.fileName) &&
                request.fileName.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Windows), StringComparison.InvariantCultureIgnoreCase))
            {
                throw new BadRequestException("Path must not be a directory used by the operating system");
            }

            RequestUrlAutority = Request.RequestUri.Authority;

            // Placed after the authority assignment, so an empty name is rejected only after
            // RequestUrlAutority is set.
            if (string.IsNullOrEmpty(request.fileName))
            {
                throw new BadRequestException("Path must be specified");
            }

            // Any space rejects the path; for example, "C:\My Plugins\a.fpi" fails here even if
            // the file exists.
            if (request.fileName.Contains(" "))
            {
                throw new BadRequestException("spaces in path are not allowed");
            }

            // File.Exists returns false for a directory, for an invalid path and for a file the
            // caller cannot access, so each of these gets the same message.
            if (System.IO.File.Exists(request.fileName) == false)
            {
                throw new BadRequestException("File does not exist.");
            }

            // Only the path is passed, so the job reads the file itself when it runs.
            return new JobInfo(_jobService.SchedulePluginInstallFromLocalFileJob(request.fileName));
        }

        /// <summary>
        /// Schedules a ServerRestartJob
        /// </summary>
        /// <returns>JobInfo of the scheduled job</returns>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/restartServer")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo RestartServer()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Takes no input; the restart is carried out by the scheduled job rather than by this
            // request.
            return new JobInfo(_jobService.ScheduleServerRestartJob());
        }

        /// <summary>
        /// Schedules a SuiteUpdateJob
        /// </summary>
        /// <returns>JobInfo of the scheduled job</returns>
        [HttpPost]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/updateSuite")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo UpdateSuite()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // The shared logger is handed to the update job so the job can log while it runs.
            return new JobInfo(_jobService.ScheduleSuiteUpdateJob(_logger));
        }

        /// <summary>
        /// Schedules a ServerStopJob
        /// </summary>
        /// <returns>JobInfo of the scheduled job</returns>
        [HttpPost]
        [ApiVersion("1.0", Deprecated = false)]
        [ApiVersion("2.0", Deprecated = false)]
        [Route("jobs/stopServer")]
        [SwaggerResponse(200, typeof(JobInfo), Description = "Successful call")]
        public JobInfo StopServer()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Like the restart endpoint, it returns the job description and leaves the stop to the
            // scheduled job.
            return new JobInfo(_jobService.ScheduleServerStopJob());
        }

        /// <summary>
        /// Request to open a device connection from a server to a device.
        /// </summary>
        /// <param name="restResolution">Resolution to a device conflict</param>
        /// <param name="mode">Define in which state the device should be when its opend.</param>
        /// <param name="username">optional if device has no basic Authentication</param>
        /// <param name="password">optional if device has no basic Authentication</param>
        [HttpPost]
        [ApiVersion("2.0", Deprecated = false)]
        [MapToApiVersion("2.0")]
        [Route("jobs/deviceConnection")]
        public JobInfo DeviceConnection(Guid idFromOpenDevice, ConflictResolutionRest restResolution, ConnectionMode mode, string username = null, string password = null)
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // All arguments are bound from the query string; username and password stay null when
            // left out, for devices without basic authentication.
            return new JobInfo(_jobService.ConnectionDeviceJob(
                idFromOpenDevice,
                restResolution,
                mode,
                username,
                password));
        }

        /// <summary>
        /// Returns the installed codesys versions
        /// </summary>
        [HttpGet]
        [ApiVersion("2.0")]
        [MapToApiVersion("2.0")]
        [Route("jobs/Codeysysversion")]
        public JobInfo GetCodesysVersion()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Version 2.0 only; the installed versions are delivered as the job's content.
            return new JobInfo(_jobService.InstalledCodesysVersionJob());
        }

        /// <summary>
        /// Returns the selected codesys versions
        /// </summary>
        [HttpGet]
        [ApiVersion("2.0")]
        [MapToApiVersion("2.0")]
        [Route("jobs/ChoosedCodeysysversion")]
        public JobInfo GetChoosedCodesysVersion()
        {
            RequestUrlAutority = Request.RequestUri.Authority;
            // Returns a job whose content is the selected version, read back through the content
            // route like every other job.
            return new JobInfo(_jobService.ChoosedCodesysVersionJob());
        }
    }
}
