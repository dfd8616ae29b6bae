/*
 * Builds the public description of a job that the REST layer returns: a snapshot of its state, a
 * short type name, and links to the job and its result. The constructor copies the job's JobState
 * and puts in the failure text when a cloud firmware update workflow failed. It derives the base
 * address from Program.BaseAddress and switches the host to localhost when either controller's
 * recorded request authority contains localhost:9000. JobState is immutable, and each Change
 * method returns a new instance that keeps the original creation time.
 */
using Zallevia.ToolSuite.Rest.Controllers;
using Zallevia.ToolSuite.Rest.Controllers.Backstage;
using Zallevia.ToolSuite.Rest.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    public class JobInfo
    {
        public Guid Id { get; }
        /// <summary>
        /// Settable so the constructor can replace the copied state with one carrying a different
        /// message.
        /// </summary>
        public JobState State { get; set; }
        public string JobType { get; }
        /// <summary>
        /// Holds exactly two entries, "job" and "result", added at the end of the constructor.
        /// </summary>
        public Dictionary<string, string> Links { get; }

        private readonly string baseAddress = Program.BaseAddress;
        /// <summary>
        /// An instance field, so every JobInfo builds its own copy of this table; a type missing
        /// from it falls back to its class name in GetJobType.
        /// </summary>
        private readonly Dictionary<Type, string> jobTypeNames = new Dictionary<Type, string>
        {
            { typeof(PingJob), "Ping" },
            { typeof(ScanJob), "Scan" },
            { typeof(ScanSingleDeviceJob), "ScanSingle" },
            { typeof(RebootJob), "Reboot" },
            { typeof(FunctionRetrievalJob), "FunctionRetrieval" },
            { typeof(FirmwareUpdateJob), "FirmwareUpdate" },
            { typeof(EthercatScanJob), "EthercatScan" },
            { typeof(DiagnoseJob), "Diagnose" },
            { typeof(DeviceRestoreJob), "DeviceRestore" },
            { typeof(DeviceBackupJob), "DeviceBackup" },
            { typeof(DevicePropertiesRetrievalJob), "DevicePropertiesRetrieval" },
            { typeof(DevicePropertiesUpdateJob), "DevicePropertiesUpdate" },
            { typeof(EngineeringToolUpdateInfoJob), "PluginUpdateInfo" },
            { typeof(FunctionToolUpdateInfoJob), "ExtensionUpdateInfo" },
            { typeof(EngineeringToolInstallJob), "PluginInstall" },
            { typeof(EngineeringToolUninstallJob), "PluginUninstall" },
            { typeof(ServerRestartJob), "ServerRestart" },
            { typeof(ServerStopJob), "ServerStop" },
            { typeof(DeviceConnectionJob), "DeviceConnection" },
            { typeof(EngineeringToolInstallFromLocalFileJob), "InstallToolFromLocalFile" },
            { typeof(GetFirmwareInfosJob), "GetFirmwareInfos" },
            { typeof(GetFirmwareInfosForDeviceJob), "GetFirmwareInfosForDevice" },
            { typeof(FirmwareUpdateFromCloudJob), "FirmwareUpdateFromCloudJob" },
            { typeof(Backstage.PositioningDriveImportJob), "PositioningDriveImportJob" },
            { typeof(Codesys.GetCodeysysInstallationJobs), "GetCodeysysInstallationJobs" },
        };

        public JobInfo(Job job)
        {
            Id = job.Id;
            // Copied field by field through the copy constructor, including CreatedAt.
            State = new JobState(job.State);
            Links = new Dictionary<string, string>();
            JobType = GetJobType(job);
            // For this job type, a failed workflow replaces the message with the exception text
            // held by the job.
            if(job is FirmwareUpdateFromCloudJob firmwareJob)
            {
                if(firmwareJob.WorkFlowSuccess == false)
                {
                    State = State.ChangeMessage(firmwareJob.Ex);
                }
                
            }

            if (JobController.RequestUrlAutority != null)
            {
                // Example: an authority of localhost:9000 makes NetworkUtils.ReplaceHost put
                // localhost in place of the configured host, so the generated links use localhost.
                if (JobController.RequestUrlAutority.Contains("localhost:9000"))
                {
                    baseAddress = NetworkUtils.ReplaceHost(baseAddress, "localhost");
                }
            }
            
            // A null ImportController authority resets the address to Program.BaseAddress only
            // when JobController has no authority either.
            if(ImportController.RequestUrlAutority != null) 
            {
                if(ImportController.RequestUrlAutority.Contains("localhost:9000"))
                {
                    baseAddress = NetworkUtils.ReplaceHost(baseAddress, "localhost");
                }
            }
            else if (JobController.RequestUrlAutority == null)
            {
                baseAddress = Program.BaseAddress;
            }

            // baseAddress must end with a slash because the path is appended directly. For Id g
            // the links are {base}api/v1.0/jobs/g and {base}api/v1.0/jobs/g/content.
            string jobAddress = baseAddress + $"api/v1.0/jobs/{Id}";
            string resultAddress = jobAddress + "/content";
            Links.Add("job", jobAddress);
            Links.Add("result", resultAddress);
        }

        /// <summary>
        /// Example: a ScanSingleDeviceJob is reported as ScanSingle, while a type missing from the
        /// table, such as ExportCodesysPlcJob, is reported by its class name.
        /// </summary>
        private string GetJobType(Job job)
        {
            Type oType = job.GetType();
            string typeName = oType.Name;
            if (jobTypeNames.ContainsKey(oType))
            {
                typeName = jobTypeNames[oType];
            }
            return typeName;
        }
    }

    /// <summary>
    /// Immutable record of a job's status, progress, message and timestamps; Status is serialized
    /// as its enum name through StringEnumConverter rather than as a number.
    /// </summary>
    public class JobState
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public JobStatus Status { get; }
        public int Progress { get; }
        public string Message { get; }
        public DateTime CreatedAt { get; }
        public DateTime? StartTime { get; }
        public DateTime? EndTime { get; }

        /// <summary>
        /// Copies every field, including CreatedAt, so the copy keeps the original creation time.
        /// </summary>
        public JobState(JobState state)
        {
            Status = state.Status;
            Progress = state.Progress;
            Message = state.Message;
            CreatedAt = state.CreatedAt;
            StartTime = state.StartTime;
            EndTime = state.EndTime;
        }

        public JobState(JobStatus status, int progress = 0, string message = null, DateTime? startTime = null,
            DateTime? endTime = null)
        {
            Status = status;
            Progress = progress;
            Message = message;
            // CreatedAt is stamped at construction with the current local time.
            CreatedAt = DateTime.Now;
            StartTime = startTime;
            EndTime = endTime;
        }

        /// <summary>
        /// Runs the public constructor first, which stamps the current time, then overwrites
        /// CreatedAt with the given value; the Change methods rely on this to keep the creation
        /// time.
        /// </summary>
        private JobState(JobStatus status, int progress, string message, DateTime? startTime,
            DateTime? endTime, DateTime createdAt) : this(status, progress, message, startTime, endTime)
        {
            CreatedAt = createdAt;
        }

        /// <summary>
        /// Like the other Change methods, this returns a new JobState that differs in one value and
        /// leaves the current instance unchanged, so callers must keep the returned object.
        /// </summary>
        public JobState ChangeStatus(JobStatus newStatus)
        {
            return new JobState(newStatus, Progress, Message, StartTime, EndTime, CreatedAt);
        }

        public JobState ChangeProgress(int newProgress)
        {
            return new JobState(Status, newProgress, Message, StartTime, EndTime, CreatedAt);
        }

        public JobState ChangeMessage(string newMessage)
        {
            return new JobState(Status, Progress, newMessage, StartTime, EndTime, CreatedAt);
        }

        public JobState ChangeStartTime(DateTime? newStartTime)
        {
            return new JobState(Status, Progress, Message, newStartTime, EndTime, CreatedAt);
        }

        public JobState ChangeEndTime(DateTime? newEndTime)
        {
            return new JobState(Status, Progress, Message, StartTime, newEndTime, CreatedAt);
        }
    }
}
