using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.MetaFile.Interfaces;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    /// <summary>
    /// Writes the meta information of a stored data container (its key/value pairs) as a JSON meta file of version 1.0 and
    /// reads it back.
    /// </summary>
    // DataModelsSerializer writes a meta file beside each stored product definition and reads them back when it puts the
    // containers together again.
    public class MetaFileSerializerV1_0 : IMetaFileSerializer
    {
        private const string FileVersion = "1.0";

        public MetaFileSerializerV1_0(IMessenger messenger)
        {
            Messenger = messenger;
        }

        private IMessenger Messenger { get; }

        public byte[] CreateMetaDataFile(IReadOnlyDictionary<string, string> mainContainerMetaData)
        {
            try
            {
                var content = new MetaFileDataV1_0 { Version = FileVersion, MetaData = new Dictionary<string, string>() };
                if (mainContainerMetaData != null)
                {
                    foreach (var entry in mainContainerMetaData)
                    {
                        content.MetaData[entry.Key] = entry.Value;
                    }
                }

                return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content, Formatting.Indented));
            }
            catch (Exception e)
            {
                Messenger?.Logger?.Error(e.GetExceptionPlot());
                return null;
            }
        }

        public IReadOnlyDictionary<string, string> GetMetaDataContent(byte[] savedDataBytes)
        {
            if (!IsSavedDataCompatible(savedDataBytes))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<MetaFileDataV1_0>(Encoding.UTF8.GetString(savedDataBytes))?.MetaData;
        }

        public bool IsSavedDataCompatible(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return false;
            }

            try
            {
                return JObject.Parse(Encoding.UTF8.GetString(savedDataBytes))["Version"]?.Value<string>() == FileVersion;
            }
            catch
            {
                return false;
            }
        }

        private sealed class MetaFileDataV1_0
        {
            [JsonProperty("Version", Required = Required.Always)]
            public string Version { get; set; }

            [JsonProperty("MetaData", Required = Required.Always)]
            public Dictionary<string, string> MetaData { get; set; }
        }
    }
}
