/*
 * Holds one device data model's save/load record in version 1.1 form, and turns it into, or back
 * from, JSON text followed by one Base64 signature line. The full constructor copies identity
 * values from an IDataModel and chooses which parameters to persist.
 * WriteFileContentStringWithSignature serialises the object, writes the JSON and then appends the
 * signature of that JSON. On reading, PreprocessFileContent splits off the last line as the
 * signature and rebuilds the JSON body, which Verify can check and LoadFileContentWithSignature
 * deserialises. Setting Messenger pushes the messenger down to each non-null parameter record.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V1_1.Data
{
    [Serializable]
    public sealed class DataModelSaveLoadDataV1_1 : IDataModelSaveLoadData, INeedMessenger
    {
        private IMessenger _messenger;

        /// <summary>
        /// The same constant is passed to both Sign256 and Verify256, so a file only verifies
        /// against the key that was used when it was written.
        /// </summary>
        private const string RsaKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";

        /// <summary>
        /// With DisallowNull plus Ignore, a null value is left out when writing. When reading, the
        /// key may be absent, but an explicit null makes deserialisation fail.
        /// </summary>
        [JsonProperty(Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string DefaultDeviceDescriptionFileName { get; set; }

        [JsonProperty(Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string FirmwareDeviceDescriptionFileName { get; set; }

        [JsonProperty(Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public string OptionalDeviceDescriptionFileName { get; set; }

        [JsonProperty("DeviceDataModelIndex", Required = Required.Always)]
        public int DataModelIndex { get; set; }

        [JsonProperty("BaseDataModelIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int? BaseDataModelIndex { get; set; }

        /// <summary>
        /// Include writes a null version as an explicit JSON null instead of dropping the key.
        /// </summary>
        [JsonProperty("DefaultDeviceDescriptionFileVersion", NullValueHandling = NullValueHandling.Include)]
        public string DefaultDeviceDescriptionFileVersion { get; set; }

        [JsonProperty("PluginType", Required = Required.Always)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.Always)]
        public string PluginVersion { get; set; }

        /// <summary>
        /// Required.Always means deserialisation throws if the key is missing from the file.
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.1";

        /// <summary>
        /// The default constructor fills this from the current culture, and a loaded file then
        /// overwrites it with its saved value.
        /// </summary>
        [JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
        public string NumberDecimalSeparator { get; set; }

        [JsonProperty("ModuleCode", Required = Required.Always)]
        public uint ModuleCode { get; set; }

        [JsonProperty("Role", Required = Required.Always)]
        public int Role { get; set; }

        [JsonProperty("OrderCode", Required = Required.Always)]
        public string OrderCode { get; set; }

        [JsonProperty("PartNumber", Required = Required.Always)]
        public uint PartNumber { get; set; }

        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<ParameterSaveLoadDataV1_1> Parameters { get; set; }

        [JsonIgnore]
        public IMessenger Messenger
        {
            get => this._messenger;
            // Only parameters already in Parameters when this runs receive the messenger. A list
            // assigned later keeps whatever messenger its items hold.
            set
            {
                this._messenger = value;

                if (this.Parameters != null)
                {
                    foreach (ParameterSaveLoadDataV1_1 param in this.Parameters)
                    {
                        if (param != null)
                        {
                            param.Messenger = this._messenger;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only reference-typed fields are checked here, so sentinel values such as uint.MaxValue
        /// in PartNumber still count as valid.
        /// </summary>
        [JsonIgnore]
        public bool IsValid => this.PluginType != null && this.PluginVersion != null && this.Version != null &&
                               this.NumberDecimalSeparator != null && this.OrderCode != null && this.Parameters != null;

        public DataModelSaveLoadDataV1_1()
        {
            this.NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo()
                .NumberDecimalSeparator;
        }

        public DataModelSaveLoadDataV1_1(IDataModel dataModel, int dataModelIndex, string pluginType,
            string pluginVersion, string orderCode, string partNumber, string defaultDeviceDescriptionFileVersion,
            string defaultDeviceDescriptionFileName, string firmwareDeviceDescriptionFileName,
            string optionalDeviceDescriptionFileName, int? baseDataModelIndex) : this()
        {
            this.DataModelIndex = dataModelIndex;
            this.PluginType = pluginType;
            this.PluginVersion = pluginVersion;
            this.OrderCode = orderCode;
            // For example, "12345" gives 12345, while "A-12", an empty string or null all fall
            // back to uint.MaxValue.
            if (uint.TryParse(partNumber, out uint partNumberUintValue))
            {
                this.PartNumber = partNumberUintValue;
            }
            else
            {
                // Set the PartNumber to the max value which is an invalid one ...
                this.PartNumber = uint.MaxValue;
            }

            // Falls back to uint.MaxValue when VariantDefinition or Address is null.
            this.ModuleCode = dataModel.VariantDefinition?.Address?.GetSegmentAs<uint>("Id") ?? uint.MaxValue;

            this.DefaultDeviceDescriptionFileVersion = defaultDeviceDescriptionFileVersion;
            this.DefaultDeviceDescriptionFileName = defaultDeviceDescriptionFileName;
            this.FirmwareDeviceDescriptionFileName = firmwareDeviceDescriptionFileName;
            this.OptionalDeviceDescriptionFileName = optionalDeviceDescriptionFileName;
            this.BaseDataModelIndex = baseDataModelIndex;

            // A role definition that does not implement IUInt32IdBasedRoleDefinition, or a null
            // one, yields int.MaxValue.
            this.Role = (int?)(dataModel.RoleDefinition as IUInt32IdBasedRoleDefinition)?.Id ?? int.MaxValue;

            // A parameter is kept if it is writable and its do-not-persist flag is not true, with
            // a null flag counting as false. It is also kept if its address is in
            // ReadOnlyParameterAddressesNeededInProjectDataModel. A null address list counts as
            // not listed.
            List<IParameter> parametersToSave = dataModel.GetParameters(false)
                ?.Where(x => (x.IsWritable && !x.GetDoNotPersist().GetValueOrDefault()) ||
                             (dataModel.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(x.ParameterAddress)).GetValueOrDefault()).ToList();

            // If GetParameters returned null, Parameters stays null and IsValid reports false.
            if (parametersToSave != null)
            {
                this.Parameters = new List<ParameterSaveLoadDataV1_1>();
                foreach (IParameter writableParameter in parametersToSave)
                {
                    // Neither constructor assigns _messenger, so these records start with a null
                    // messenger until the Messenger setter is called.
                    this.Parameters.Add(new ParameterSaveLoadDataV1_1(writableParameter) {Messenger = this.Messenger});
                }
            }
        }

        public void WriteFileContentStringWithSignature(StringWriter sw)
        {
            // The signature covers exactly this string. WriteLine then puts a newline after it, so
            // the signature ends up alone on the final line.
            string jsonContent = JsonConvert.SerializeObject(this, Formatting.Indented);
            sw.WriteLine(jsonContent);
            // Sign ...
            string signature64 = Convert.ToBase64String(SignAndVerify.Sign256(jsonContent, RsaKey));
            sw.Write(signature64);
        }

        private static (string fileContentWithoutSignature, string signature) PreprocessFileContent(string fileContent)
        {
            List<string> lines = new List<string>();
            using (StringReader sr = new StringReader(fileContent))
            {
                while (sr.ReadLine() is { } line)
                {
                    lines.Add(line);
                }
            }

            // Empty input yields no lines, and indexing at -1 throws ArgumentOutOfRangeException.
            string signature = lines[lines.Count - 1]; // This line is assumed to be the signature ...
            lines.RemoveAt(lines.Count - 1);

            using (StringWriter sw = new StringWriter())
            {
                // Rejoins the lines with StringWriter's newline and no trailing newline, which
                // undoes the WriteLine used when writing. For example, "{", "}", "SIG" becomes the
                // body "{" + newline + "}" and the signature "SIG". Line endings come out as the
                // platform newline, whatever they were in the input.
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i];
                    if (i < (lines.Count - 1))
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

            return (fileContent, signature);
        }

        /// <summary>
        /// Any exception, such as malformed Base64 or one thrown by Verify256, results in false.
        /// </summary>
        internal static bool Verify(string fileContentWithoutSignature, string signatureBase64)
        {
            bool ok = false;

            try
            {
                // Verify ...
                byte[] signature = Convert.FromBase64String(signatureBase64);
                ok = SignAndVerify.Verify256(fileContentWithoutSignature, signature, RsaKey);
            }
            catch
            {
                // Ignore. Do nothing ...
            }

            return ok;
        }

        public static DataModelSaveLoadDataV1_1 LoadFileContentWithSignature(string fileContent)
        {
            // Only the body is deserialised, and the signature part is discarded here.
            var (data, _) = GetFileContentWithoutSignature(fileContent);
            // A missing Required.Always key makes this throw JsonSerializationException. The
            // returned object has no messenger until a caller sets one.
            DataModelSaveLoadDataV1_1 dataModelSaveLoadDataV1_1 = JsonConvert.DeserializeObject<DataModelSaveLoadDataV1_1>(data);

            return dataModelSaveLoadDataV1_1;
        }

        /// <summary>
        /// Public access to the split, so callers can pass the body and signature to Verify.
        /// </summary>
        public static (string fileContentWithoutSignature, string signature) GetFileContentWithoutSignature(string fileContent)
        {
            return PreprocessFileContent(fileContent);
        }
    }
}
