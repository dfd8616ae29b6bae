/*
 * Restore job holding a stream, hidden from serialization; Dispose closes it and nulls Stream,
 * making repeated disposal a no-op.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Nancy.Json;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Jobs
{
    public class RestoreJob : BackupRestoreBaseJob, IDisposable
    {
        [ScriptIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public Stream Stream { get; set; }

        public void Dispose()
        {
            Stream?.Close();
            Stream = null;
        }
    }
}
