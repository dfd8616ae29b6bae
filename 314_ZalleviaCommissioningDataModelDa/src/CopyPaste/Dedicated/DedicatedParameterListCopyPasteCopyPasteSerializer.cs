/*
 * Copies parameter values between data models through the clipboard as UTF-8 bytes of indented
 * JSON, and reads them back. The CreateData overloads wrap either models plus an address filter,
 * or a list of parameters, in a DedicatedParameterListCopyPasteData and serialize it. LoadData
 * turns bytes back into that object. ApplyData then writes each copied value into the first model
 * that holds its address. When no model has the address, it first asks a matching dynamic
 * parameter creator to add the entry. The injected messenger is passed into each data object and
 * used for logging.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated
{
    /// <summary>
    /// Builds and reads dedicated parameter-list clipboard payloads, and applies them to data
    /// models.
    /// </summary>
    public class DedicatedParameterListCopyPasteCopyPasteSerializer : IDedicatedParameterListCopyPasteSerializer
    {
        public DedicatedParameterListCopyPasteCopyPasteSerializer(IMessenger messenger)
        {
            // Rejects a null messenger here, so the property is set whenever construction
            // succeeds.
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
        }

        private IMessenger? Messenger { get; }

        public byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress>? filterParameterAddresses)
        {
            // The messenger is handed to the data object through its Messenger property before
            // serialization.
            var data = new DedicatedParameterListCopyPasteData(dataModels, filterParameterAddresses) { Messenger = Messenger };

            // LoadData reverses this with UTF-8 decoding and Json.NET deserialization into the
            // same type.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented)); ;
        }

        public byte[] CreateData(IEnumerable<IParameter> filterParameters)
        {
            var data = new DedicatedParameterListCopyPasteData(filterParameters) { Messenger = Messenger };

            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented)); ;
        }

        public byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts)
        {
            var data = new DedicatedParameterListCopyPasteData(dataModels, filterParameterAddressTexts) { Messenger = Messenger };
	           
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented)); ;
        }

        /// <summary>
        /// Returns null for null input and also when decoding or deserializing throws, so callers
        /// get null rather than an exception for unreadable clipboard content.
        /// </summary>
        public DedicatedParameterListCopyPasteData? LoadData(byte[] copiedDataBytes)
        {
            if (copiedDataBytes == null) return null;

            try
            {
                var dataString = Encoding.UTF8.GetString(copiedDataBytes);

                var data = JsonConvert.DeserializeObject<DedicatedParameterListCopyPasteData>(dataString);
                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when every copied parameter was applied. The addresses that could not
        /// be found or applied come back through the out list.
        /// </summary>
        public bool ApplyData(DedicatedParameterListCopyPasteData? deserializedDedicatedParameterListCopyPasteData, IEnumerable<IDataModel>? dataModels,
                              out IEnumerable<string> failedToLoadParameterAddresses)
        {
            if (deserializedDedicatedParameterListCopyPasteData == null)
            {
                failedToLoadParameterAddresses = null;
                return false;
            }

            List<string> failedParameterAddresses = new List<string>();
			try
            {
                // Materialized once because the models are enumerated again for every copied
                // parameter and every lookup.
                dataModels = dataModels?.ToList();

                if (dataModels == null)
                {
                    failedToLoadParameterAddresses = null;
                    return false;
                }
                foreach (var copiedParameterData in deserializedDedicatedParameterListCopyPasteData.Parameters)
                {
                    // Takes the first model whose GetParameter, called with true as its second
                    // argument, yields a parameter. If none does, the result is the default tuple
                    // with a null Item2.
                    var dataModelAndParameter = dataModels
                                                .Select(dataModel => (dataModel, dataModel?.GetParameter(copiedParameterData.Address, true)))
                                                .FirstOrDefault(x => x.Item2 != null);

                    try
                    {
                        if (dataModelAndParameter.Item2 == null)
                        {
                            var parameterAddress = copiedParameterData.Address;

                            // Pairs each dynamic parameter creator with its model, keeping only
                            // creators whose base address text is a string prefix of the copied
                            // address.
                            var creators = dataModels.SelectMany(dataModel => (dataModel?.GetDynamicParameterCreators(false)?
                                                                                                       .Where(x => copiedParameterData.Address.StartsWith(x.ParameterBaseAddress.ToString()))
                                                                                                       ?? Array.Empty<IDynamicParameterCreator>())
                                                                                                       .Select(x => (dataModel, x))).ToList();

                            int prevCreatorLength = 0;

                            (IDataModel?, IDynamicParameterCreator?) bestFittingCreator = default;

                            // Picks the creator with the longest base address whose next address
                            // character is not a digit. With base "A.B" and address "A.B.key", the
                            // next character is '.', so the creator qualifies. With address
                            // "A.B1.x", the next character is '1', so it is rejected. Because the
                            // length must be strictly greater, the first of several equally long
                            // bases is kept.
                            foreach (var creator in creators)
                            {
                                var baseAddress = creator.Item2?.ParameterBaseAddress?.ToString();
                                int baseAdressLength = baseAddress.Length;

                                var parameterAddressBase = parameterAddress.Substring(0, baseAdressLength);

                                if (baseAddress == parameterAddressBase && !Char.IsDigit(parameterAddress[baseAdressLength]))
                                {
                                    if (baseAdressLength > prevCreatorLength)
                                    {
                                        prevCreatorLength = baseAdressLength;
                                        bestFittingCreator = creator;
                                    }
                                }
                            }

                            if (bestFittingCreator.Item2 != null)
                            {
                                // The new key is the text after the base address and one separator
                                // character. For example, base "A.B" with address "A.B.key" gives
                                // "key".
                                string newKey = copiedParameterData.Address.Substring(bestFittingCreator.Item2.ParameterBaseAddress.ToString().Length + 1);
                                // Raises the creator's new-value request so the model gains the
                                // entry. The lookup is then repeated to find the newly created
                                // parameter.
                                bestFittingCreator.Item2.NewDictionaryValueRequestedContainer.InvokeEvent(this, new DictionaryListEventArgs(bestFittingCreator.Item2.DynamicParameterCreatorDefinition, newKey));

                                dataModelAndParameter = dataModels
                                                            .Select(dataModel => (dataModel, dataModel?.GetParameter(copiedParameterData.Address, true)))
                                                            .FirstOrDefault(x => x.Item2 != null);
                            }    
                        }

                        // Still not found after the creation attempt, so the address is logged as
                        // a warning, recorded as failed, and skipped.
                        if (dataModelAndParameter.Item2 == null)
                        {
                            Messenger?.Logger?.Warn($"Failed to load device parameter: {copiedParameterData.Address}");
                            failedParameterAddresses.Add(copiedParameterData.Address);
                            continue;
                        }

                        // Passes the decimal separator stored in the copied data along with the
                        // target model and parameter.
                        copiedParameterData.ApplyToParameter(dataModelAndParameter.dataModel,
                                                             dataModelAndParameter.Item2,
                                                             deserializedDedicatedParameterListCopyPasteData.NumberDecimalSeparator);

                        
                    }
                    catch (Exception ex)
                    {
                        // A failure on one parameter is logged and recorded, and the loop
                        // continues with the remaining parameters.
                        Messenger?.Logger?.Error($"Failed to load copied parameter value for parameter with address: {copiedParameterData.Address}");
                        failedParameterAddresses.Add(copiedParameterData.Address);
                    }
                }
            }
            catch
            {

            }

            failedToLoadParameterAddresses = failedParameterAddresses;
            return !failedParameterAddresses.Any();
        }

        

    }
}
