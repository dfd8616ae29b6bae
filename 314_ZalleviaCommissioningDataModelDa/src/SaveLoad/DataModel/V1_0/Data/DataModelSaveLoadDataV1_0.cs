/*
 * Holds one data model's save/load record in version 1.0 of the format, and turns it into or out
 * of signed JSON text. The mapping constructor copies device identity values and the persistable
 * parameters from an IDataModel. Newtonsoft.Json then writes the public properties under their
 * attribute names. Saving writes indented JSON, a line break, and a Base64 signature from
 * SignAndVerify.Sign256 as the final line. Loading and signature checking both split that final
 * line off through PreprocessFileContent, and the Messenger property pushes its value into each
 * parameter record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_0.Data
{
    [Serializable]
    public sealed class DataModelSaveLoadDataV1_0 : IDataModelSaveLoadData, INeedMessenger
    {

        /// <summary>
        /// Key text in the .NET XML key format, passed to both Sign256 and Verify256, so a file
        /// signed with it verifies only against the same value.
        /// </summary>
        private static readonly string RsaKey =
            "<RSAKeyValue><Modulus>RSA_KEY_PLACEHOLDER</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// data format version
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.0";

        private IMessenger _messenger;

        /// <summary>
        /// Used by the deserializer and by the mapping constructor. It records the current
        /// culture's decimal separator, which a loaded file then replaces with its own required
        /// value.
        /// </summary>
        public DataModelSaveLoadDataV1_0()
        {
            //current NumberDecimalSeparator
            NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
        }

        public void WriteFileContentStringWithSignature(StringWriter sw)
        {
            // The signature covers exactly this string, which has no trailing line break;
            // WriteLine then adds one, so the signature sits alone on the last line.
            string jsonParametersSwCleaned = JsonConvert.SerializeObject(this, Formatting.Indented);
            sw.WriteLine(jsonParametersSwCleaned);
            string signature = Convert.ToBase64String(SignAndVerify.Sign256(jsonParametersSwCleaned, RsaKey));
            sw.Write(signature);
        }

        /// <summary>
        /// Splits text into everything before the last line and the last line itself. For example,
        /// "a\nb\nSIG" gives content "a" + NewLine + "b" and signature "SIG". Text with no lines
        /// makes the index -1, and the list access throws.
        /// </summary>
        private static (string fileContent, string signature) PreprocessFileContent(string fileContent)
        {
            List<string> lines = new List<string>();
            string lastLine;
            using (StringReader sr = new StringReader(fileContent))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
            }

            lastLine = lines[lines.Count - 1];
            lines.RemoveAt(lines.Count - 1);

            using (StringWriter sw = new StringWriter())
            {
                // Lines are rejoined with the writer's NewLine and no break after the last one.
                // This rebuilds the string that WriteFileContentStringWithSignature signed,
                // provided the line endings match the platform's.
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i];
                    if (i < lines.Count - 1)
                    {
                        sw.WriteLine(line);
                    }
                    else
                    {
                        sw.Write(line);
                    }
                }
                sw.Flush();
                fileContent = sw.ToString();
            }

            return (fileContent, lastLine);
        }

        /// <summary>
        /// Returns false instead of throwing when the signature is not valid Base64 or when the
        /// verification call throws.
        /// </summary>
        internal static bool Verify(string fileContentWithoutSignature, string signatureBase64)
        {
            bool verify = false;
            try
            {
                byte[] signature = Convert.FromBase64String(signatureBase64);
                verify = SignAndVerify.Verify256(fileContentWithoutSignature, signature, RsaKey);
            }
            catch
            {
            }

            return verify;
        }

        /// <summary>
        /// Discards the split-off signature and deserializes the rest; a Required.Always property
        /// missing from the JSON makes the deserializer throw.
        /// </summary>
        public static DataModelSaveLoadDataV1_0 LoadFileContentWithSignature(string fileContent)
        {
            (string fileContentPreprocessed, string _) = PreprocessFileContent(fileContent);
            DataModelSaveLoadDataV1_0 data = JsonConvert.DeserializeObject<DataModelSaveLoadDataV1_0>(fileContentPreprocessed);
            return data;
        }

        public static (string fileContentPreprocessed, string signature) GetFileContentWithoutSignature(string fileContent)
        {
            return PreprocessFileContent(fileContent);
        }

        /// <summary>
        /// Fills the record from a live data model; identity values that cannot be obtained fall
        /// back to the type's MaxValue.
        /// </summary>
        public DataModelSaveLoadDataV1_0(IDataModel dataModel, int dataModelIndex, string pluginType, string pluginVersion, string orderCode, string partNumber, string defaultDeviceDescriptionFileVersion, string firmwareDeviceDescriptionFileName, string optionalDeviceDescriptionFileName, int? baseDataModelIndex)
            : this()
        {
            DataModelIndex = dataModelIndex;
            PluginType = pluginType;
            PluginVersion = pluginVersion;
            OrderCode = orderCode;
            // For example, "42" gives 42, while "12A", "-1" or null fail to parse and give
            // uint.MaxValue.
            if (uint.TryParse(partNumber, out uint partNumberAsInt))
            {
                PartNumber = partNumberAsInt;
            }
            else
            {
                PartNumber = uint.MaxValue;
            }

            // A missing variant definition or address, at either step, yields uint.MaxValue.
            ModuleCode = dataModel.VariantDefinition?.Address?.GetSegmentAs<uint>("Id") ?? uint.MaxValue;
            DefaultDeviceDescriptionFileVersion = defaultDeviceDescriptionFileVersion;
            FirmwareDeviceDescriptionFileName = firmwareDeviceDescriptionFileName;
            OptionalDeviceDescriptionFileName = optionalDeviceDescriptionFileName;

            BaseDataModelIndex = baseDataModelIndex;

            // Only role definitions of the UInt32 id kind supply a value; any other or missing
            // role stores int.MaxValue.
            Role = (int?)(dataModel.RoleDefinition as IUInt32IdBasedRoleDefinition)?.Id ?? int.MaxValue;

            // filter out RO parameters
            var parameters = dataModel.GetParameters(false)?.Where(x => x.IsWritable && !x.GetDoNotPersist().GetValueOrDefault() || (dataModel.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(x.ParameterAddress) ?? false)).ToList();
            // The filter reads as (writable and not marked do-not-persist) or listed in
            // ReadOnlyParameterAddressesNeededInProjectDataModel, because && binds tighter than
            // ||. A null parameter list leaves Parameters null and IsValid false.
            if (parameters != null)
            {
                Parameters = new List<ParameterSaveLoadDataV1_0>();
                foreach (var p in parameters)
                {
                    Parameters.Add(new ParameterSaveLoadDataV1_0(p) { Messenger = Messenger });
                }
            }
        }

        /// <summary>
        /// Gets a value specifying if the data set is valid.
        /// </summary>
        [JsonIgnore()]
        public bool IsValid
        {
            get
            {
                // Checks only these reference properties; the optional file names and the base
                // index are not required for validity.
                return PluginType != null && PluginVersion != null && Version != null && NumberDecimalSeparator != null && OrderCode != null && Parameters != null;
            }
        }

        [JsonProperty("PluginType", Required = Required.Always)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.Always)]
        public string PluginVersion { get; set; }

        /// <summary>
        /// Written as an explicit null when unset, and may be absent on load.
        /// </summary>
        [JsonProperty("DefaultDeviceDescriptionFileVersion", Required = Required.Default, NullValueHandling = NullValueHandling.Include)]
        public string DefaultDeviceDescriptionFileVersion { get; set; }

        [JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
        public string NumberDecimalSeparator { get; set; }

        [JsonProperty("Role", Required = Required.Always)]
        public int Role { get; set; }

        /// <summary>
        /// Left out of the JSON when null; a file may omit it but may not store null for it.
        /// </summary>
        [JsonProperty("FirmwareDeviceDescriptionFileName", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string FirmwareDeviceDescriptionFileName { get; set; }

        [JsonProperty("OptionalDeviceDescriptionFileName", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string OptionalDeviceDescriptionFileName { get; set; }

        [JsonProperty("ModuleCode", Required = Required.Always)]
        public uint ModuleCode { get; set; }

        [JsonProperty("OrderCode", Required = Required.Always)]
        public string OrderCode { get; set; }

        [JsonProperty("PartNumber", Required = Required.Always)]
        public uint PartNumber { get; set; }

        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<ParameterSaveLoadDataV1_0> Parameters { get; set; }

        /// <summary>
        /// Stored under the JSON name DeviceDataModelIndex, not the property name.
        /// </summary>
        [JsonProperty("DeviceDataModelIndex", Required = Required.Always)]
        public int DataModelIndex { get; set; }

        [JsonIgnore]
        public IMessenger Messenger
        {
            get => _messenger;
            // Setting the messenger after Parameters is filled, for example after loading,
            // forwards it to every non-null parameter record; records added to the list later do
            // not receive it.
            set
            {
                _messenger = value;
                if (Parameters != null)
                {
                    foreach (var p in Parameters)
                    {
                        if (p != null)
                        {
                            p.Messenger = _messenger;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Needs to be null for backward compatibility.(the field already existed before this was introduced)
        /// </summary>
        [JsonProperty("BaseDataModelIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int? BaseDataModelIndex { get; set; }
    }
}
