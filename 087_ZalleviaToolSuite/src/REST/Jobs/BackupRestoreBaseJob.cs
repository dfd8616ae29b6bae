using System.Xml.Serialization;
using Nancy.Json;
using Nancy.Xml;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Jobs
{
    // Base class for a Job to backup or restore a device
    public abstract class BackupRestoreBaseJob : Job
    {
        // the name of the user that creates the file, only used for encryption the resulting file
        [ScriptIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public string User { get; set; }

        // the the password used for encryption the resulting file
        [ScriptIgnore]
        [XmlIgnore]
        [JsonIgnore]
        public string Password { get; set; }
    }
}
