using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data
{
    /// <summary>
    /// A dedicated parameter list (copied to the clipboard or exported) in the format 1.0: the plug-in, the device's
    /// order code and part number, further meta information, the number format and the parameters with their values and
    /// units. The JSON text is followed by its signature on the last line.
    /// </summary>
    // DedicatedParameterListCopyPasteSerializer1_0 creates it in three ways, loads, verifies and applies it; the parameters
    // taken are those of the older DedicatedParameterListCopyPasteData, the signing those of the signed file formats beside
    // it.
    [Serializable]
    public sealed class DedicatedParameterListCopyPasteDataV1_0 : IDedicatedParameterListCopyPasteData, INeedMessenger
    {
        // A placeholder, as in the other signed formats; with it the list is written with an empty signature line, which
        // the loader reports as a missing signature.
        private const string RsaKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";

        private IMessenger _messenger;

        public DedicatedParameterListCopyPasteDataV1_0()
        {
        }

        public DedicatedParameterListCopyPasteDataV1_0(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses,
            string pluginType, string pluginVersion, string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter, Dictionary<string, string> additionalMetaInformation)
            : this(filterParameterAddresses == null ? null : GetParameters(dataModels, filterParameterAddresses.Select(address => (Func<IDataModel, IParameter>)(dataModel => dataModel.GetParameter(address, true)))),
                pluginType, pluginVersion, nocCode, partNumber, getUnitDefinitionForUnionParameter, additionalMetaInformation)
        {
        }

        public DedicatedParameterListCopyPasteDataV1_0(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts,
            string pluginType, string pluginVersion, string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter, Dictionary<string, string> additionalMetaInformation)
            : this(filterParameterAddressTexts == null ? null : GetParameters(dataModels, filterParameterAddressTexts.Select(addressText => (Func<IDataModel, IParameter>)(dataModel => dataModel.GetParameter(addressText, true)))),
                pluginType, pluginVersion, nocCode, partNumber, getUnitDefinitionForUnionParameter, additionalMetaInformation)
        {
        }

        public DedicatedParameterListCopyPasteDataV1_0(IEnumerable<IParameter> parameters, string pluginType, string pluginVersion,
            string nocCode, string partNumber, Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation)
        {
            PluginType = pluginType;
            PluginVersion = pluginVersion;
            NocCode = nocCode;
            PartNumber = partNumber;
            AdditionalMetaInformation = additionalMetaInformation;
            NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.GetNonConflictingNumberFormatInfo().NumberDecimalSeparator;

            // A union parameter shows its value in the unit the caller gives for it; others in their selected unit.
            // Parameters without a value are left out.
            Parameters = (parameters ?? Enumerable.Empty<IParameter>())
                .Where(x => x != null)
                .Select(x => new DedicatedParameterCopyPasteDataV1_0(x,
                    x.DataTypeDefinition is IUnionDataTypeDefinition && x is IParameter<object> unionParameter && getUnitDefinitionForUnionParameter != null
                        ? getUnitDefinitionForUnionParameter(unionParameter)
                        : x.SelectedPhysicalUnitDefinition))
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .ToList();
        }

        /// <summary>
        /// For each address the first data model that has the parameter gives it; it is taken when it is writable and
        /// persisted, or read-only but needed in the project data model.
        /// </summary>
        private static IEnumerable<IParameter> GetParameters(IEnumerable<IDataModel> dataModels, IEnumerable<Func<IDataModel, IParameter>> lookups)
        {
            var dataModelList = dataModels?.Where(x => x != null).ToList();
            if (dataModelList == null || !dataModelList.Any())
            {
                return null;
            }

            var result = new List<IParameter>();
            foreach (var lookup in lookups)
            {
                var (dataModel, parameter) = dataModelList.Select(x => (dataModel: x, parameter: lookup(x))).FirstOrDefault(x => x.parameter != null);
                if (dataModel?.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(parameter?.ParameterAddress) == true ||
                    (parameter?.IsWritable == true && parameter.GetDoNotPersist() != true))
                {
                    result.Add(parameter);
                }
            }

            return result;
        }

        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "1.0";

        [JsonProperty("PluginType", Required = Required.Always)]
        public string PluginType { get; set; }

        [JsonProperty("PluginVersion", Required = Required.Always)]
        public string PluginVersion { get; set; }

        [JsonProperty("NocCode", NullValueHandling = NullValueHandling.Ignore)]
        public string NocCode { get; set; }

        [JsonProperty("PartNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string PartNumber { get; set; }

        [JsonProperty("AdditionalMetaInformation", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> AdditionalMetaInformation { get; set; }

        [JsonProperty("NumberDecimalSeparator", Required = Required.Always)]
        public string NumberDecimalSeparator { get; set; }

        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<DedicatedParameterCopyPasteDataV1_0> Parameters { get; set; }

        [JsonIgnore]
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger = value;
                foreach (var parameter in Parameters ?? Enumerable.Empty<DedicatedParameterCopyPasteDataV1_0>())
                {
                    if (parameter != null)
                    {
                        parameter.Messenger = _messenger;
                    }
                }
            }
        }

        public IList<IDedicatedParameterCopyPasteData> GetParameters() => Parameters?.Cast<IDedicatedParameterCopyPasteData>().ToList();

        /// <summary>
        /// The JSON text and, on the last line, its Base64 signature (empty when it can't be signed).
        /// </summary>
        public string GetFileContentWithSignature()
        {
            var jsonContent = JsonConvert.SerializeObject(this, Formatting.Indented);
            string signature;
            try
            {
                signature = Convert.ToBase64String(SignAndVerify.Sign256(jsonContent, RsaKey));
            }
            catch (CryptographicException)
            {
                signature = string.Empty;
            }

            using (var sw = new StringWriter())
            {
                sw.WriteLine(jsonContent);
                sw.Write(signature);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Splits the text into the JSON text and the signature on its last line.
        /// </summary>
        public static (string fileContent, string signature) GetFileContentWithoutSignature(string fileContentWithSignature)
        {
            // The signature follows the last line break; the text before it is the signed text.
            var lastLineBreak = fileContentWithSignature.LastIndexOf('\n');
            var signature = fileContentWithSignature.Substring(lastLineBreak + 1);
            var content = lastLineBreak < 0 ? string.Empty : fileContentWithSignature.Substring(0, lastLineBreak).TrimEnd('\r');
            return (content, signature);
        }

        internal static bool Verify(string fileContent, string signatureBase64)
        {
            try
            {
                return SignAndVerify.Verify256(fileContent, Convert.FromBase64String(signatureBase64), RsaKey);
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
