/*
 * Plain data classes that Newtonsoft.Json fills from an app package's app_info.json, with one
 * class per JSON object and a List for each JSON array. Each JsonProperty attribute binds a
 * property to its exact JSON key, so renaming a C# property keeps reading the same field but
 * editing a key string changes which field is read. Keys absent from the JSON leave strings and
 * lists null and booleans false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Zallevia.App.Adapter.PLCNext
{
    /// <summary>
    /// Root of app_info.json; AppReader reads only the PlcNextApp section and rejects the package
    /// when that section is null.
    /// </summary>
    public class AppInfo
    {
        [JsonProperty("$schema")] public string Schema { get; set; }

        [JsonProperty("plcnextapp")] public PlcNextApp PlcNextApp { get; set; }

        [JsonProperty("engineerapp")] public EngineerApp EngineerApp { get; set; }

        [JsonProperty("cmdtools")] public List<CmdTool> CmdTools { get; set; }

        [JsonProperty("plcnextextensions")] public List<PlcNextExtension> PlcnextExtensions { get; set; }

        [JsonProperty("linuxdaemons")] public List<LinuxDaemon> LinuxDaemons { get; set; }

        [JsonProperty("sharedlibs")] public List<SharedLib> SharedLibs { get; set; }

        [JsonProperty("datastorage")] public DataStorage DataStorage { get; set; }

        [JsonProperty("plcnextservices")] public List<PlcNextService> PlcnextServices { get; set; }

        [JsonProperty("updateconfigs")] public UpdateConfigs UpdateConfigs { get; set; }
    }

    public class PlcNextApp
    {
        [JsonProperty("name")] public string Name { get; set; }

        [JsonProperty("identifier")] public string Identifier { get; set; }

        [JsonProperty("version")] public string Version { get; set; }

        /// <summary>
        /// Comma-separated and split by AppReader without trimming; when the first entry has no
        /// '-', it is taken as the product group and the rest as type codes, so "G1,AB-1" gives
        /// group G1 with type code AB-1.
        /// </summary>
        [JsonProperty("target")] public string Target { get; set; }

        /// <summary>
        /// Optional; copied to the adapter info and its metadata only when non-empty.
        /// </summary>
        [JsonProperty("minfirmware_version")] public string MinFirmwareVersion { get; set; }

        /// <summary>
        /// AppReader throws when this is null or empty.
        /// </summary>
        [JsonProperty("manufacturer")] public string Manufacturer { get; set; }

        [JsonProperty("licensetype")] public string LicenseType { get; set; }
    }

    public class EngineerApp
    {
        [JsonProperty("folder")] public string Folder { get; set; }
    }

    public class CmdTool
    {
        [JsonProperty("path")] public string Path { get; set; }
    }

    public class PlcNextExtension
    {
        [JsonProperty("acfconfigpath")] public string AcfConfigPath { get; set; }
    }

    public class LinuxDaemon
    {
        [JsonProperty("path")] public string Path { get; set; }

        [JsonProperty("cmdargs")] public string CmdArgs { get; set; }

        [JsonProperty("starttime")] public string StartTime { get; set; }

        [JsonProperty("initScriptTemplate")] public string InitScriptTemplate { get; set; }
    }

    public class SharedLib
    {
        [JsonProperty("libpath")] public string LibPath { get; set; }
    }

    public class DataStorage
    {
        /// <summary>
        /// A missing key leaves these flags false.
        /// </summary>
        [JsonProperty("persistentdata")] public bool PersistentData { get; set; }

        [JsonProperty("temporarydata")] public bool TemporaryData { get; set; }
    }

    public class PlcNextService
    {
        [JsonProperty("service")] public string Service { get; set; }

        [JsonProperty("action")] public string Action { get; set; }
    }

    public class UpdateConfigs
    {
        [JsonProperty("autoupdate_enabled")] public bool AutoUpdateEnabled { get; set; }

        [JsonProperty("keep_persistentdata")] public bool KeepPersistentData { get; set; }

        [JsonProperty("keep_temporarydata")] public bool KeepTemporaryData { get; set; }

        [JsonProperty("post_updatescript")] public string PostUpdateScript { get; set; }
    }
}
