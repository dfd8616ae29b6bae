/*
 * Firmware job holding a stream; Dispose closes it and clears the reference, so a second Dispose
 * call does nothing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Nancy.Json;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Jobs
{
    public class FirmwareJob : Job, IDisposable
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
