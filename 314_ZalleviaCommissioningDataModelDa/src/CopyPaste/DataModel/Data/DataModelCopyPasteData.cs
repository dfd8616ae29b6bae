/*
 * A JSON-serializable snapshot of one data model, used for copy and paste. The full constructor
 * records the order code, part number, variant address, role key, data state and the model's
 * runtime class name. It also records the product-description entries and a filtered set of
 * parameters, each wrapped in a ParameterCopyPasteData. The parameterless constructor serves
 * deserialization. The Messenger property is not written to JSON, and its setter passes the
 * messenger down to the parameter entries that exist when it is assigned.
 */
namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.DataContainers;
    using Common.Extensions;
    using Common.Interfaces.Messenger;
    using Zallevia.Commissioning.DataModel.Interfaces;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.DataModel.Parameters.Parameter;
    using Newtonsoft.Json;
    using ProductDefinition.Interfaces.Addresses;

    [Serializable]
    public sealed class DataModelCopyPasteData : INeedMessenger
    {
        private IMessenger _messenger;

        /// <summary>
        /// Json.NET uses this constructor, so Parameters stays null until the JSON value is read,
        /// and Messenger stays null unless a caller sets it afterwards.
        /// </summary>
        public DataModelCopyPasteData()
        {
        }

        public DataModelCopyPasteData(IDataModel dataModel, int dataModelIndex, string orderCode, string partNumber, IReadOnlyDictionary<string, DataContainer> productDescriptions, int? baseDataModelIndex)
        {
            this.OrderCode = orderCode;
            this.PartNumber = partNumber;
            this.VariantAddress = dataModel.VariantDefinition?.Address?.ToString();
            this.DataModelIndex = dataModelIndex;
            this.BaseDataModelIndex = baseDataModelIndex;
            this.Role = dataModel.RoleDefinition?.SerializeKey;
            this.DataState = dataModel.DataState;
            this.DataModelTypeKey = dataModel.GetType().Name;
            // Each product-description init entry becomes (key, value, container name), and the
            // name is null when productDescriptions has no entry for that key. Json.NET writes
            // value tuples with the field names Item1, Item2 and Item3, not pdFilename, version
            // and containerName.
            this.ProductDefinitionData = dataModel.ProductDescriptionInitInfo.Select(x => (x.Key, x.Value, productDescriptions.GetValueOrDefault(x.Key)?.Name)).ToList();
            this.Parameters = new List<ParameterCopyPasteData>();
            // Keeps writable parameters not marked do-not-persist, where a null flag counts as
            // false. It also keeps any parameter whose address is in the model's list of read-only
            // addresses needed in the project; a null list adds nothing.
            var parameters = dataModel.GetParameters()?.Where(x => (x.IsWritable && !x.GetDoNotPersist().GetValueOrDefault()) || (dataModel.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(x.ParameterAddress) ?? false));
            if (parameters == null)
            {
                // With no parameters, Parameters is left as an empty list rather than null, so the
                // JSON still carries the required "Parameters" field.
                return;
            }

            foreach (IParameter parameter in parameters)
            {
                // Messenger is still null here, because an object initializer runs only after the
                // constructor. The entries get the real messenger later, when the setter
                // propagates it.
                this.Parameters.Add(new ParameterCopyPasteData(parameter) { Messenger = this.Messenger });
            }
        }

        [JsonIgnore]
        public IMessenger Messenger
        {
            get => this._messenger;
            // Only entries already in Parameters are updated, and null entries are skipped. A list
            // replaced after this point does not receive the messenger.
            set
            {
                this._messenger = value;
                if (this.Parameters == null)
                {
                    return;
                }
                foreach (ParameterCopyPasteData parameterCopyPasteData in this.Parameters)
                {
                    if (parameterCopyPasteData == null)
                    {
                        continue;
                    }
                    parameterCopyPasteData.Messenger = this._messenger;
                }
            }
        }

        [JsonProperty("Role", NullValueHandling = NullValueHandling.Ignore)]
        public string Role { get; set; }

        [JsonProperty("VariantAddress", NullValueHandling = NullValueHandling.Ignore)]
        public string VariantAddress { get; set; }

        [JsonProperty("OrderCode", Required = Required.Always)]
        public string OrderCode { get; set; }

        [JsonProperty("PartNumber", Required = Required.Always)]
        public string PartNumber { get; set; }

        [JsonProperty("DataState", Required = Required.Always)]
        public DataState DataState { get; set; }

        [JsonProperty("Parameters", Required = Required.Always)]
        public IList<ParameterCopyPasteData> Parameters { get; set; }

        [JsonProperty("DataModelIndex", Required = Required.Always)]
        public int DataModelIndex { get; set; }

        [JsonProperty("BaseDataModelIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int? BaseDataModelIndex { get; set; }

        /// <summary>
        /// A missing field is accepted, but an explicit JSON null is rejected. ApplyData returns
        /// false when this list is absent.
        /// </summary>
        [JsonProperty("ProductDefinitionFileNames", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public List<(string pdFilename, uint version, string containerName)> ProductDefinitionData { get; set; }

        /// <summary>
        /// Holds the runtime class name of the copied model. ApplyData passes it to the caller's
        /// factory.
        /// </summary>
        [JsonProperty("DataModelTypeKey", Required = Required.DisallowNull)]
        public string DataModelTypeKey { get; set; }
    }
}
