/*
 * Backup job that owns a file at FilePath, hidden from all three serializers; Dispose deletes that
 * file if it exists.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Nancy.Json;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Jobs
{
    public class BackupJob : BackupRestoreBaseJob, IDisposable
    {
        [ScriptIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public string FilePath { get; set; }

        public void Dispose()
        {
            // Failures are swallowed so Dispose never throws, and the job store's loop goes on to
            // dispose the remaining jobs.
            try
            {
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
