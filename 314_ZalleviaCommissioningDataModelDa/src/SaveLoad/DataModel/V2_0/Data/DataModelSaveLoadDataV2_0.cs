using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0.Data
{
    /// <summary>
    /// The saved data of one data model in the file format 2.0: the plug-in, the data model's type, its product definitions
    /// (key, priority, stored file or the key of a file that is not stored), role, variant and the parameters to keep.
    /// The JSON text is followed by its signature on the last line.
    /// </summary>
    // DataModelSerializerV2_0 writes and reads it; it follows the data of the older format 1.1 (signature, plug-in, number
    // format, parameters) and of the copy/paste data (type key, role and variant by their keys, product definitions by
    // key).
    [Serializable]
    public sealed class DataModelSaveLoadDataV2_0 : IDataModelSaveLoadData, INeedMessenger
    {
        // A placeholder, as in the older formats.
        private const string RsaKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";

        private IMessenger _messenger;

        public DataModelSaveLoadDataV2_0()
        {
            NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;
        }

        public DataModelSaveLoadDataV2_0(IDataModel dataModel, int dataModelIndex, string pluginType, string pluginVersion,
            string orderCode, string partNumber, IReadOnlyDictionary<string, DataContainer> productDescriptions,
            IReadOnlyDictionary<string, string> productDescriptionFileKeys, int? baseDataModelIndex) : this()
        {
            DataModelIndex = dataModelIndex;
            BaseDataModelIndex = baseDataModelIndex;
            PluginType = pluginType;
            PluginVersion = pluginVersion;
            OrderCode = orderCode;
            PartNumber = partNumber;
            DataModelTypeKey = dataModel.GetType().Name;
            Role = dataModel.RoleDefinition?.SerializeKey;
            VariantAddress = dataModel.VariantDefinition?.Address?.ToString();

            // A product definition that is not stored beside the file is named by its alternative file key.
            ProductDefinitionData = dataModel.ProductDescriptionInitInfo?
                .Select(x => new ProductDefinitionDataV2_0(x.Key, x.Value, productDescriptions?.GetValueOrDefault(x.Key),
                    productDescriptionFileKeys?.GetValueOrDefault(x.Key)))
                .ToList();

            // The same parameters as in the older formats: writable ones that are persisted and the read-only ones the
            // project data model needs.
            var parametersToSave = dataModel.GetParameters(false)
                ?.Where(x => (x.IsWritable && !x.GetDoNotPersist().GetValueOrDefault()) ||
                             (dataModel.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(x.ParameterAddress)).GetValueOrDefault());
            if (parametersToSave != null)
            {
                Parameters = parametersToSave.Select(x => new ParameterSaveLoadDataV2_0(x) { Messenger = Messenger }).ToList();
            }
        }

        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "2.0";

        [JsonProperty("PluginType", Required = Required.Always)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.Always)]
        public string PluginVersion { get; set; }

        [JsonProperty("DataModelIndex", Required = Required.Always)]
        public int DataModelIndex { get; set; }

        [JsonProperty("BaseDataModelIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int? BaseDataModelIndex { get; set; }

        [JsonProperty("DataModelTypeKey", Required = Required.DisallowNull)]
        public string DataModelTypeKey { get; set; }

        [JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
        public string NumberDecimalSeparator { get; set; }

        [JsonProperty("OrderCode", Required = Required.Always)]
        public string OrderCode { get; set; }

        [JsonProperty("PartNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PartNumber { get; set; }

        [JsonProperty("Role", NullValueHandling = NullValueHandling.Ignore)]
        public string Role { get; set; }

        [JsonProperty("VariantAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string VariantAddress { get; set; }

        [JsonProperty("ProductDefinitions", Required = Required.Always)]
        public IList<ProductDefinitionDataV2_0> ProductDefinitionData { get; set; }

        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<ParameterSaveLoadDataV2_0> Parameters { get; set; }

        [JsonIgnore]
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger = value;
                foreach (var parameter in Parameters ?? Enumerable.Empty<ParameterSaveLoadDataV2_0>())
                {
                    if (parameter != null)
                    {
                        parameter.Messenger = _messenger;
                    }
                }
            }
        }

        [JsonIgnore]
        public bool IsValid => PluginType != null && PluginVersion != null && Version != null && NumberDecimalSeparator != null &&
                               OrderCode != null && ProductDefinitionData != null && Parameters != null;

        /// <summary>
        /// Writes the JSON text and, on the last line, its Base64 signature.
        /// </summary>
        public void WriteFileContentStringWithSignature(StringWriter sw)
        {
            var jsonContent = JsonConvert.SerializeObject(this, Formatting.Indented);
            sw.WriteLine(jsonContent);
            sw.Write(Convert.ToBase64String(SignAndVerify.Sign256(jsonContent, RsaKey)));
        }

        public static DataModelSaveLoadDataV2_0 LoadFileContentWithSignature(string fileContent)
        {
            var (data, _) = GetFileContentWithoutSignature(fileContent);
            return JsonConvert.DeserializeObject<DataModelSaveLoadDataV2_0>(data);
        }

        /// <summary>
        /// Splits the file text into the JSON text and the signature on its last line.
        /// </summary>
        public static (string fileContentWithoutSignature, string signature) GetFileContentWithoutSignature(string fileContent)
        {
            // The signature follows the last line break; the text before it is the signed text.
            var lastLineBreak = fileContent.LastIndexOf('\n');
            var signature = fileContent.Substring(lastLineBreak + 1);
            var content = lastLineBreak < 0 ? string.Empty : fileContent.Substring(0, lastLineBreak).TrimEnd('\r');
            return (content, signature);
        }

        internal static bool Verify(string fileContentWithoutSignature, string signatureBase64)
        {
            try
            {
                return SignAndVerify.Verify256(fileContentWithoutSignature, Convert.FromBase64String(signatureBase64), RsaKey);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
