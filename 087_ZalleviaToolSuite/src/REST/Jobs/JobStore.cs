using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.REST.Jobs
{
    // Manages jobs that are put on by REST calls
    public class JobStore : IDisposable
    {
        /// <summary>
        /// Jobs are keyed by id, one dictionary per kind, so the same id can exist in each kind at
        /// once.
        /// </summary>
        private readonly Dictionary<string, BackupJob> _backupJobs;
        private readonly Dictionary<string, RestoreJob> _restoreJobs;
        private readonly Dictionary<string, FirmwareJob> _firmwareJobs;

        // creates an empty JobStore
        public JobStore()
        {
            _backupJobs = new Dictionary<string, BackupJob>();
            _restoreJobs = new Dictionary<string, RestoreJob>();
            _firmwareJobs = new Dictionary<string, FirmwareJob>();
        }

        // deletes all saved jobs
        public void ClearJobs()
        {
            // Every job is disposed before the dictionaries are emptied, so temporary files and
            // streams are released, not just dropped.
            foreach (var job in _backupJobs)
            {
                job.Value.Dispose();

            }
            foreach (var job in _restoreJobs)
            {
                job.Value.Dispose();
            }
            foreach (var job in _firmwareJobs)
            {
                job.Value.Dispose();
            }
            _backupJobs.Clear();
            _restoreJobs.Clear();
            _firmwareJobs.Clear();
        }

        // returns a job to backup a device, 
        // creates a new job if id is not known
        public BackupJob GetBackupJob(string id)
        {
            // An unknown id silently creates an idle job; this getter never returns null. A null
            // id throws from the dictionary.
            if (!_backupJobs.ContainsKey(id))
            {
                // Only called when the id is absent, so the replace branch in AddBackupJob is not
                // taken here.
                AddBackupJob(new BackupJob(), id);
            }
            return _backupJobs[id];
        }

        // returns a job to restore a device, 
        // creates a new job if id is not known
        public RestoreJob GetRestoreJob(string id)
        {
            if (!_restoreJobs.ContainsKey(id))
            {
                AddRestoreJob(new RestoreJob(), id);
            }
            return _restoreJobs[id];
        }

        // returns a job to set the firmware on a device, 
        // creates a new job if id is not known
        public FirmwareJob GetFirmwareJob(string id)
        {
            if (!_firmwareJobs.ContainsKey(id))
            {
                AddFirmwareJob(new FirmwareJob(), id);
            }
            return _firmwareJobs[id];
        }

        private void AddBackupJob(BackupJob job, string id)
        {
            // Any existing job under the id is removed without being disposed, so its file or
            // stream is not released here.
            if (_backupJobs.ContainsKey(id))
            {
                _backupJobs.Remove(id);
            }
            _backupJobs.Add(id, job);
        }

        private void AddRestoreJob(RestoreJob job, string id)
        {
            if (_restoreJobs.ContainsKey(id))
            {
                _restoreJobs.Remove(id);
            }
            _restoreJobs.Add(id, job);
        }

        private void AddFirmwareJob(FirmwareJob job, string id)
        {
            if (_firmwareJobs.ContainsKey(id))
            {
                _firmwareJobs.Remove(id);
            }
            _firmwareJobs.Add(id, job);
        }

        /// <summary>
        /// Disposing the store disposes every job it holds.
        /// </summary>
        public void Dispose()
        {
            ClearJobs();
        }
    }
}
