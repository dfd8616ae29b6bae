/*
 * Saves cable diagnosis results to a zip archive and loads them back. WriteFile asks CreateArchive
 * to build the whole archive in a MemoryStream, then copies it to disk. CreateArchive adds the
 * topology JSON, a binary analysis entry, the analysis JSON, the web log pages read from the
 * device and a binary configuration entry. ReadFile reads only the analysis JSON entry, using the
 * same reference handling plus interface-to-concrete converters, and then rebuilds the topology
 * object from the stored topology bytes. AddHtml reads both lazy manager properties, so they must
 * be set before WriteFile is called.
 */
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;
using Zallevia.Commissioning.Common;
using Zallevia.Engp.Workflows.AP.Topology.Interpreter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    /// <summary>
    /// Lets interface-typed members be deserialized by reading them as the given concrete type; it
    /// takes no part in writing.
    /// </summary>
    public class InterfaceToConcreteConverter<TInterface, TConcrete> : JsonConverter
    where TConcrete : TInterface // enforces that concrete class implements interface
    {
        public InterfaceToConcreteConverter()
        {
            // With equal types, the nested Deserialize call in ReadJson would pick this converter
            // again and recurse.
            if (typeof(TInterface) == typeof(TConcrete))
            {
                throw new InvalidOperationException($"typeof({typeof(TInterface)}) == typeof({typeof(TConcrete)})");
            }
        }
        /// <summary>
        /// False makes the serializer use its default writing for these types, so WriteJson is not
        /// called through it.
        /// </summary>
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            // Matches the exact interface type only, not types that derive from or implement it.
            return objectType == typeof(TInterface);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize(reader, typeof(TConcrete));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("Writing is not supported by this converter.");
        }
    }

    public class CableDiagnosisPersistence : ICableDiagnosisPersistence, INeedDeviceComponentConfigurationManager, INeedDeviceConnectionServiceManager
    {
        public Zallevia.Plugin.CPX_AP.Interfaces.Common.ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Data.IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
        public Zallevia.Plugin.CPX_AP.Interfaces.Common.ILazyRequest<Zallevia.Plugin.CPX_AP.Interfaces.Connection.IDeviceConnectionServiceManager> DeviceConnectionServiceManager { get; set; }
        /// <summary>
        /// FileMode.Create replaces any existing file, and the file is opened only after the
        /// archive is fully built in memory.
        /// </summary>
        public void WriteFile(Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData data, string archiveFileName)
        {
            using (var memoryStream = CreateArchive(data))
            using (var fileStream = new FileStream(archiveFileName, FileMode.Create))
            {
                // Writing the zip leaves the stream position at the end, so CopyTo would copy
                // nothing without this rewind.
                memoryStream.Seek(0, SeekOrigin.Begin);
                memoryStream.CopyTo(fileStream);
            }
        }

        public Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData ReadFile(string archiveFileName)
        {
            // Must match the entry name used in AddAnalysisJson; the other entries in the archive
            // are ignored when reading.
            var filename = "system_analysis.json";
            using (var zipArchive = ZipFile.Open(archiveFileName, ZipArchiveMode.Read))
            {
                var entry = zipArchive.GetEntry(filename);
                if (entry == null)
                {
                    throw new Exception("Archive does not contain " + filename);
                }
                // Uses the same PreserveReferencesHandling as the writer so that $id and $ref
                // links resolve; the converters cover both the ushort and the byte snapshot
                // variants.
                var serializer = new JsonSerializer { PreserveReferencesHandling = PreserveReferencesHandling.Objects };
                serializer.Converters.Add(new InterfaceToConcreteConverter<IModuleCableQualityDataSnapshots<ushort>, ModuleCableQualityDataSnapshots<ushort>>());
                serializer.Converters.Add(new InterfaceToConcreteConverter<IModuleCableQualityDataSnapshots<byte>, ModuleCableQualityDataSnapshots<byte>>());
                serializer.Converters.Add(new InterfaceToConcreteConverter<IDataSnapshot<ushort>, ModulePortCableQualityDataSnapshot<ushort>>());
                serializer.Converters.Add(new InterfaceToConcreteConverter<IDataSnapshot<byte>, ModulePortCableQualityDataSnapshot<byte>>());
                ApAnalysisData data;
                using (var stream = new StreamReader(entry.Open()))
                using (JsonTextReader reader = new JsonTextReader(stream))
                {
                    data = serializer.Deserialize<ApAnalysisData>(reader);
                }
                // The ApTopology object is not taken from the JSON; it is rebuilt here from the
                // raw topology file bytes that were stored in it.
                IApTopologyFileInterpreter apTopologyInterpreter = new ApTopologyFileInterpreterFactory().CreateInterpreter(data.ApTopologyFileBytes);
                data.ApTopology = apTopologyInterpreter.Topology;
                return data;
            }

        }

        private MemoryStream CreateArchive(Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData data)
        {
            var memoryStream = new MemoryStream();
            // leaveOpen keeps the memory stream usable after disposal; the archive must be
            // disposed before returning, because the zip directory is written then.
            using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, leaveOpen: true))
            {
                AddTopology(data, archive);
                AddAnalysisBinary(data, archive);
                AddAnalysisJson(data, archive);
                AddHtml(archive);
                AddConfiguration(data, archive);
            }
            return memoryStream;
        }

        private static void AddTopology(ApAnalysisData data, ZipArchive archive)
        {
            // The topology, binary analysis and configuration entries are skipped when their input
            // is missing, while the analysis JSON entry is always written.
            if (data.ApTopologyFileBytes == null)
            {
                return;
            }
            var topologyEntry = archive.CreateEntry("topology.json");
            using (Stream stream = topologyEntry.Open())
            using (StreamWriter streamWriter = new StreamWriter(stream))
            {
                // The bytes are decoded as UTF-8 text and encoded again by the StreamWriter, which
                // uses UTF-8 by default.
                streamWriter.Write(Encoding.UTF8.GetString(data.ApTopologyFileBytes));
            }
        }

        private static void AddAnalysisBinary(Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData data, ZipArchive archive)
        {
            // The binary entry needs all three inputs; if any one is null, no entry is written.
            if (data.EvmData == null || data.CrcData == null || data.ApModuleData == null)
            {
                return;
            }
            var analysisDataEntry = archive.CreateEntry("system_analysis.aptl");
            var aptlData = AptlByteGenerator.GenerateCableAnalysisData(data.EvmData, data.CrcData, data.ApModuleData);
            using (Stream stream = analysisDataEntry.Open())
            {
                stream.Write(aptlData.ToArray(), 0, aptlData.Count);
            }
        }

        private static void AddAnalysisJson(Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis.ApAnalysisData apAnalysisData, ZipArchive archive)
        {
            var analysisEntry = archive.CreateEntry("system_analysis.json");
            var serializer = new JsonSerializer { PreserveReferencesHandling = PreserveReferencesHandling.Objects };
            using (Stream stream = analysisEntry.Open())
            using (StreamWriter streamWriter = new StreamWriter(stream))
            {
                serializer.Serialize(streamWriter, apAnalysisData);
            }
        }

        private void AddHtml(ZipArchive archive)
        {
            // Each tuple gives an entry name and its content bytes; the device managers are
            // resolved through their lazy Value here.
            ApModuleDataCollector.ListWebLogPages(DeviceConnectionServiceManager.Value, DeviceComponentConfigurationManager.Value)
              .ForEach(tuple =>
              {
                  using (var stream = archive.CreateEntry(tuple.Item1).Open())
                  {
                      stream.Write(tuple.Item2, 0, tuple.Item2.Length);
                  }
              });
        }

        private void AddConfiguration(ApAnalysisData data, ZipArchive archive)
        {
            if (data.ConfigurationData == null)
            {
                return;
            }
            var aptiDataEntry = archive.CreateEntry("configuration.apti");
            var aptiData = GenerateConfigurationData(data.ConfigurationData);
            using (Stream stream = aptiDataEntry.Open())
            {
                stream.Write(aptiData, 0, aptiData.Count());
            }
        }

        /// <summary>
        /// Output starts with "APTI" and a format byte of 1, then adds one "BINF" block for each
        /// non-null module, in list order; the length field is always written as 136, whatever the
        /// string lengths.
        /// </summary>
        private byte[] GenerateConfigurationData(IReadOnlyList<ApModuleConfigurationData> moduleConfigurationData)
        {
            var b = Encoding.UTF8.GetBytes("APTI").ToList();
            b.Add(1);
            foreach (var dataset in moduleConfigurationData)
            {
                if (dataset is null)
                {
                    continue;
                }
                b.AddRange(Encoding.UTF8.GetBytes("BINF"));
                b.AddRange(BitConverter.GetBytes((ushort)136));
                b.AddRange(BitConverter.GetBytes(dataset.KokaID));
                b.AddRange(new Byte[46]);
                // Only the first byte from BitConverter is kept for each version part, which is
                // the low byte on little-endian platforms; a missing hardware version is written
                // as 0.
                b.Add(BitConverter.GetBytes((short)dataset.HardwareVersion.GetValueOrDefault())[0]);
                b.Add(BitConverter.GetBytes(dataset.FirmwareVersionMajor)[0]);
                b.Add(BitConverter.GetBytes(dataset.FirmwareVersionMinor)[0]);
                b.Add(BitConverter.GetBytes(dataset.FirmwareVersionPatch)[0]);
                // Four zero bytes come between the version bytes and the product key.
                b.AddRange(new Byte[4]);
                var productKeyString = dataset.ProductKey ?? "";
                b.AddRange(Encoding.UTF8.GetBytes(productKeyString));
                // Pads the product key with zeros up to 12, counting characters of the string; for
                // example, "AB12" gives 4 bytes and 8 zeros. A key of 12 or more characters is
                // written whole with no padding.
                if (12 - productKeyString.Length > 0)
                {
                    var FixedBytedArray = new Byte[12 - productKeyString.Length];
                    b.AddRange(FixedBytedArray);
                }
                b.AddRange(new Byte[38]);
                var applVersionString = dataset.LibApVersion ?? "";
                b.AddRange(Encoding.UTF8.GetBytes(applVersionString));
                // Pads the LibAp version to 30 in the same way, with no truncation of longer
                // strings.
                if (30 - applVersionString.Length > 0)
                {
                    var FixedBytedArray = new Byte[30 - applVersionString.Length];
                    b.AddRange(FixedBytedArray);
                }
            }
            return b.ToArray();
        }
    }
}
