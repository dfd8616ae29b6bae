/*
 * Turns selected parameter values from data models into a signed UTF-8 byte payload, and reads
 * such payloads back to write their values into live parameters. Each CreateData overload builds a
 * DedicatedParameterListCopyPasteDataV1_0 from the plugin identity fixed at construction, gives it
 * the messenger and encodes its signed content. LoadData calls Supports first, which splits off
 * the signature, parses the JSON, checks its "Version" field and verifies the signature, and only
 * then deserializes. ApplyData looks up each item's address across all data models through
 * FindParameter, which can fall back to a dynamic parameter creator. It skips missing or
 * non-writable parameters and reports their addresses through an out list.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0
{
    /// <summary>
    /// Only payloads whose "Version" field equals VersionText are accepted by this serializer, so
    /// several versioned serializers can sit behind the same interface.
    /// </summary>
    public class DedicatedParameterListCopyPasteSerializer1_0 : IConcreteDedicatedParameterListCopyPasteSerializer
    {
        #region Private Fields

        /// <summary>
        /// The plugin type and version are fixed per instance and written into every data structure
        /// that CreateData builds.
        /// </summary>
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        /// <summary>
        /// Supports compares this against the payload's "Version" field, and any other value,
        /// including a missing one, gives NotSupported.
        /// </summary>
        internal const string VersionText = "1.0";

        #endregion

        #region Constructors

        /// <summary>
        /// All three arguments are required, and a null for any of them throws
        /// ArgumentNullException before the instance exists.
        /// </summary>
        public DedicatedParameterListCopyPasteSerializer1_0(IMessenger messenger, string pluginType, string pluginVersion)
        {
            Messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _pluginType = pluginType ?? throw new ArgumentNullException(nameof(pluginType));
            _pluginVersion = pluginVersion ?? throw new ArgumentNullException(nameof(pluginVersion));
        }

        #endregion

        #region Private Properties

        private IMessenger Messenger { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the payload from the given data models, restricted to the parameters at the given
        /// addresses.
        /// </summary>
        public byte[] CreateData(
            IEnumerable<IDataModel> dataModels,
            IEnumerable<IParameterAddress> filterParameterAddresses,
            string nocCode,
            string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null)
        {
            // The messenger is assigned through the object initializer, so it is set only after
            // the data constructor has returned.
            var dataStructure = new DedicatedParameterListCopyPasteDataV1_0(
                dataModels: dataModels,
                filterParameterAddresses: filterParameterAddresses,
                _pluginType,
                _pluginVersion,
                nocCode,
                partNumber,
                getUnitDefinitionForUnionParameter: getUnitDefinitionForUnionParameter,
                additionalMetaInformation) { Messenger = this.Messenger };

            // The payload is the content with its signature attached, encoded as UTF-8, and
            // LoadData and Supports undo exactly this with UTF8.GetString and
            // GetFileContentWithoutSignature.
            return Encoding.UTF8.GetBytes(dataStructure.GetFileContentWithSignature());
        }

        /// <summary>
        /// Builds the payload directly from parameter instances, with no data models to search.
        /// </summary>
        public byte[] CreateData(
            IEnumerable<IParameter> filterParameters,
            string nocCode,
            string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null)
        {
            var dataStructure = new DedicatedParameterListCopyPasteDataV1_0(
                filterParameters,
                _pluginType,
                _pluginVersion,
                nocCode,
                partNumber,
                getUnitDefinitionForUnionParameter,
                additionalMetaInformation) { Messenger = this.Messenger };

            return Encoding.UTF8.GetBytes(dataStructure.GetFileContentWithSignature());
        }

        /// <summary>
        /// Same as the address overload, but the filter is given as address text.
        /// </summary>
        public byte[] CreateData(
            IEnumerable<IDataModel> dataModels,
            IEnumerable<string> filterParameterAddressTexts,
            string nocCode,
            string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null)
        {
            var dataStructure = new DedicatedParameterListCopyPasteDataV1_0(
                dataModels: dataModels,
                filterParameterAddressTexts: filterParameterAddressTexts,
                _pluginType,
                _pluginVersion,
                nocCode,
                partNumber,
                getUnitDefinitionForUnionParameter: getUnitDefinitionForUnionParameter,
                additionalMetaInformation) { Messenger = this.Messenger };

            return Encoding.UTF8.GetBytes(dataStructure.GetFileContentWithSignature());
        }

        /// <summary>
        /// Loads the specified copied data into the dedicated parameter list copy paste import data format (containing regional info and dedicated parameters).
        /// </summary>
        /// <param name="copiedDataBytes"></param>
        /// <returns></returns>
        public IDedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes)
        {
            // A null payload returns null instead of throwing.
            if (copiedDataBytes == null)
            {
                return null;
            }

            // Only NotSupported is rejected here, so a payload with a missing or mismatched
            // signature still loads, and callers that need a verified signature must check
            // Supports themselves.
            if (Supports(copiedDataBytes) == DedicatedParameterListCopyPasteSerializer.SupportsResult.NotSupported)
            {
                return null;
            }

            // The signature is discarded because Supports has already checked it.
            var (fileContent, _) = DedicatedParameterListCopyPasteDataV1_0.GetFileContentWithoutSignature(Encoding.UTF8.GetString(copiedDataBytes));

            // Exceptions thrown by JsonConvert are not caught here and reach the caller.
            var deserializedDedicatedParameterListCopyPasteData =
                JsonConvert.DeserializeObject<DedicatedParameterListCopyPasteDataV1_0>(fileContent);
            return deserializedDedicatedParameterListCopyPasteData;
        }

        /// <summary>
        /// Applies the data that was created by one of the <see cref="CreateData(IEnumerable{IDataModel},IEnumerable{IParameterAddress},string,string,Func{IParameter{object},IPhysicalUnitDefinition},Dictionary{string,string})"/> method.
        /// </summary>        
        public bool ApplyData(
            IEnumerable<IDedicatedParameterCopyPasteData> deserializedDedicatedParameterCopyPasteDataItems,
            string deserializedNumberDecimalSeparator,
            IEnumerable<IDataModel> dataModels,
            out IEnumerable<string> failedToLoadParameterAddresses)
        {
            // The items are materialized once so that the count compared at the end matches the
            // items actually iterated.
            var deserializedDedicatedParameterCopyPasteDataItemList = deserializedDedicatedParameterCopyPasteDataItems?.ToList();
            if (deserializedDedicatedParameterCopyPasteDataItemList == null)
            {
                failedToLoadParameterAddresses = null;
                return false;
            }

            var failedToLoadParameterAddressesList = new List<string>();
            var everythingOk = true;
            var dataModelList = dataModels?.ToList();
            // A null or empty data model list returns false with a null failure list, before any
            // item is looked at.
            if (dataModelList == null || !dataModelList.Any())
            {
                failedToLoadParameterAddresses = null;
                return false;
            }

            foreach (var deserializedDedicatedParameterCopyPasteData in deserializedDedicatedParameterCopyPasteDataItemList)
            {
                // Items of any other implementation count as failed, but they do not clear
                // everythingOk, which only an exception does.
                if (!(deserializedDedicatedParameterCopyPasteData is DedicatedParameterCopyPasteDataV1_0 dedicatedParameter))
                {
                    Messenger?.Logger?.Warn($"Failed to load device parameter: {deserializedDedicatedParameterCopyPasteData.ParameterID}");
                    failedToLoadParameterAddressesList.Add(deserializedDedicatedParameterCopyPasteData.ParameterID);
                    continue;
                }

                try
                {
                    var parameterTuple = FindParameter(dedicatedParameter.ParameterID, dataModelList);
                    var dataModel = parameterTuple.dataModel;
                    var parameter = parameterTuple.parameter;
                    if (parameter == null)
                    {
                        Messenger?.Logger?.Warn($"Failed to load device parameter (parameter not found): {dedicatedParameter.ParameterID}");
                        failedToLoadParameterAddressesList.Add(dedicatedParameter.ParameterID);
                        continue;
                    }

                    // A parameter that is not user-writable is still written if its data model
                    // lists its address as a read-only address needed in the project, and the
                    // check against true treats a null model or a null list as not listed.
                    if (!parameter.IsUserWritable)
                    {
                        if ((dataModel?.ReadOnlyParameterAddressesNeededInProjectDataModel?.Contains(parameter.ParameterAddress) != true))
                        {
                            Messenger?.Logger?.Warn($"Failed to load device parameter (Not writable): {dedicatedParameter.ParameterID}");
                            failedToLoadParameterAddressesList.Add(dedicatedParameter.ParameterID);
                            continue;
                        }
                    }

                    // The value is converted with the decimal separator stored in the payload, not
                    // the current culture's.
                    dedicatedParameter.ApplyToParameter(dataModel, parameter, deserializedNumberDecimalSeparator);
                }
                catch (Exception exception)
                {
                    // An exception marks the item as failed and clears everythingOk, and the loop
                    // still goes on to the remaining items.
                    Messenger?.Logger?.Error($"Failed to load copied parameter value for parameter with address: {deserializedDedicatedParameterCopyPasteData.ParameterID}. Exception: {exception.Message}");
                    failedToLoadParameterAddressesList.Add(deserializedDedicatedParameterCopyPasteData.ParameterID);
                    everythingOk = false;
                }
            }

            failedToLoadParameterAddresses = failedToLoadParameterAddressesList;
            // The result is true when at least one item was not recorded as failed and no
            // exception occurred; for example, 5 items with 2 not found gives 5 != 2, so true,
            // while an empty item list gives 0 != 0, so false.
            return deserializedDedicatedParameterCopyPasteDataItemList.Count != failedToLoadParameterAddressesList.Count && everythingOk;
        }

        /// <summary>
        /// Applies the data that was created by one of the <see cref="CreateData(IEnumerable{IDataModel},IEnumerable{IParameterAddress},string,string,Func{IParameter{object},IPhysicalUnitDefinition},Dictionary{string,string})"/> method.
        /// </summary>
        /// <param name="dataModels"></param>
        /// <param name="deserializedDedicatedParameterListCopyPasteData"></param>
        /// <param name="failedToLoadParameterAddresses"></param>
        /// <returns>True if all parameters were set otherwise false. You can then use the <paramref name="failedToLoadParameterAddresses"/>.</returns>
        public bool ApplyData(
            IDedicatedParameterListCopyPasteData deserializedDedicatedParameterListCopyPasteData,
            IEnumerable<IDataModel> dataModels,
            out IEnumerable<string> failedToLoadParameterAddresses)
        {
            // Data of any other version returns false with a null failure list.
            if (deserializedDedicatedParameterListCopyPasteData is DedicatedParameterListCopyPasteDataV1_0 dedicatedV1_0_Data)
            {
                var deserializedDedicatedParameterCopyPasteDataItemList = dedicatedV1_0_Data.Parameters.ToList();
                return ApplyData(deserializedDedicatedParameterCopyPasteDataItemList, deserializedDedicatedParameterListCopyPasteData.NumberDecimalSeparator, dataModels, out failedToLoadParameterAddresses);
            }

            failedToLoadParameterAddresses = null;
            return false;
        }

        /// <summary>
        /// Returns null if the parameter does not exist or the data models list is null.
        /// </summary>
        /// <param name="dedicatedParameter">The <see cref="IDedicatedParameterCopyPasteData"/> whose parameter shall be returned.</param>
        /// <param name="dataModels">The list of data models that are used to look for the parameter.</param>
        /// <returns></returns>
        public (IDataModel dataModel, IParameter parameter) GetParameterFromDedicatedParameter(
            IDedicatedParameterCopyPasteData dedicatedParameter,
            IEnumerable<IDataModel> dataModels)
        {
            // A null item or a null model list returns the default tuple, where both the data
            // model and the parameter are null.
            if (dedicatedParameter == null || dataModels == null)
            {
                return default;
            }

            var dataModelList = dataModels.ToList();
            return FindParameter(dedicatedParameter.ParameterID, dataModelList);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the first data model and parameter found for the address, and if the plain
        /// lookup fails it asks the dynamic creator with the longest matching base address to
        /// create the entry, then looks the address up again.
        /// </summary>
        private (IDataModel dataModel, IParameter parameter) FindParameter(string address, List<IDataModel> dataModels)
        {
            // Data models are tried in list order, and the first one whose GetParameter returns
            // non-null wins.
            var foundParameter = (from dataModel in dataModels select (dataModel: dataModel,
                parameter: dataModel.GetParameter(address, true))).FirstOrDefault(x => x.parameter != null);

            if (foundParameter.parameter != null)
            {
                return foundParameter;
            }
            // Collects, from every data model, the dynamic parameter creators whose base address
            // text is a prefix of the address, and a null model or null creator list contributes
            // nothing.
            var allDynamicParameterCreators = dataModels.SelectMany(dataModel => (dataModel?.GetDynamicParameterCreators(false)
                ?.Where(x => address.StartsWith(x.ParameterBaseAddress.ToString())) ?? Array.Empty<IDynamicParameterCreator>())
                .Select(x => (dataModel: dataModel, dynamicParameterCreator: x))).ToList();

            // Holds the length of the longest base address accepted so far, starting at zero so
            // that any valid match replaces it.
            var longestMatchingPrefixIndex = 0;
            (IDataModel dataModel, IDynamicParameterCreator dynamicParameterCreator) foundDynamicParameterCreator = default;

            foreach (var dynamicParameterCreatorTuple in allDynamicParameterCreators)
            {
                var baseAddressString = dynamicParameterCreatorTuple.dynamicParameterCreator?.ParameterBaseAddress?.ToString();
                if (baseAddressString == null)
                {
                    continue;
                }

                var baseAddressLength = baseAddressString.Length;
                // The Substring cannot overrun, because every candidate already passed the
                // StartsWith filter, so the address is at least as long as the base.
                var addressSubstring = address.Substring(0, baseAddressLength);
                // A base equal to the whole address is rejected, and so is one followed by a
                // digit; for example, base "P.1" is rejected for "P.12.x" because '2' follows, but
                // accepted for "P.1.foo".
                if (baseAddressString != addressSubstring || address.Length <= baseAddressLength || char.IsDigit(address[baseAddressLength]))
                {
                    continue;
                }

                // Only a strictly longer base replaces the current choice, so when two bases have
                // the same length the first one found is kept.
                if (baseAddressLength <= longestMatchingPrefixIndex)
                {
                    continue;
                }

                longestMatchingPrefixIndex = baseAddressLength;
                foundDynamicParameterCreator = dynamicParameterCreatorTuple;
            }

            if (foundDynamicParameterCreator.dynamicParameterCreator != null)
            {
                // Skips the base and one separator character; for example, base "P.1" and address
                // "P.1.foo" give "foo".
                var endAddress = address.Substring(foundDynamicParameterCreator.dynamicParameterCreator.ParameterBaseAddress.ToString().Length + 1);

                // Raises the creator's request event so that the entry for the remaining address
                // can be created, and if the container is null no event is raised, but the lookup
                // below still runs again.
                foundDynamicParameterCreator.dynamicParameterCreator.NewDictionaryValueRequestedContainer?
                    .InvokeEvent(this, new DictionaryListEventArgs(foundDynamicParameterCreator.dynamicParameterCreator.DynamicParameterCreatorDefinition, endAddress));

                // This is the same lookup as the first attempt, repeated so that it finds a
                // parameter the event may have created.
                foundParameter = (from dataModel in dataModels select (dataModel: dataModel,
                    parameter: dataModel.GetParameter(address, true))).FirstOrDefault(x => x.parameter != null);
                if (foundParameter.parameter != null)
                {
                    return foundParameter;
                }
            }


            // Returns both values empty when neither the plain lookup nor the creator fallback
            // finds a parameter.
            return (default, null);
        }

        /// <summary>
        /// Classifies a payload without deserializing it, and LoadData rejects only the
        /// NotSupported result.
        /// </summary>
        public DedicatedParameterListCopyPasteSerializer.SupportsResult Supports(byte[] savedDataBytes)
        {
            if (savedDataBytes == null)
            {
                return DedicatedParameterListCopyPasteSerializer.SupportsResult.NotSupported;
            }

            try
            {
                var (fileContent, fileSignature) = DedicatedParameterListCopyPasteDataV1_0.GetFileContentWithoutSignature(Encoding.UTF8.GetString(savedDataBytes));
                var o = JObject.Parse(fileContent);
                // A missing "Version" field gives null, which fails the comparison below.
                var serializerVersion = o["Version"]?.Value<string>();

                if (VersionText != serializerVersion)
                {
                    return DedicatedParameterListCopyPasteSerializer.SupportsResult.NotSupported;
                }

                // The checks run in order: version first, then whether a signature is present,
                // then whether it verifies, so an unknown version is never reported as a signature
                // problem.
                if (string.IsNullOrWhiteSpace(fileSignature))
                {
                    return DedicatedParameterListCopyPasteSerializer.SupportsResult.SupportedButSignatureMissing;
                }

                if (!DedicatedParameterListCopyPasteDataV1_0.Verify(fileContent, fileSignature))
                {
                    return DedicatedParameterListCopyPasteSerializer.SupportsResult.SupportedButSignatureMismatch;
                }
            }
            catch
            {
                // Any exception, such as content that does not parse as a JSON object, is reported
                // as NotSupported instead of being thrown.
                return DedicatedParameterListCopyPasteSerializer.SupportsResult.NotSupported;
            }

            return DedicatedParameterListCopyPasteSerializer.SupportsResult.Supported;
        }

        #endregion
    }
}
