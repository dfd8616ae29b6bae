using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces
{
    /// <summary>
    /// Used to save <see cref="IConcreteParameter.ConcreteGetValue()"/> as a text so its representation as text is language independent. 
    /// If a parameter is empty, its value is omitted from the list. Invalid or unknown parsed parameter addresses are ignored.
    /// </summary>
    public interface IConcreteDedicatedParameterListCopyPasteSerializer
    {
        /// <summary>
        /// Serializes down the whole data model
        /// </summary>
        byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses,
            string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null);

        /// <summary>
        /// Serializes down the whole data model
        /// </summary>
        byte[] CreateData(IEnumerable<IParameter> filterParameters, string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null);

        /// <summary>
        /// <see cref="IConcreteDedicatedParameterListCopyPasteSerializer.CreateData(IEnumerable{IDataModel}, IEnumerable{IParameterAddress}, string, string, Func{IParameter{object}, IPhysicalUnitDefinition}, Dictionary{string, string})"/>
        /// but handle the parameter addresses as strings and only include valid parameter IDs.
        /// </summary>
        byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts,
            string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null);

        /// <summary>
        /// Deserializes the copied data
        /// </summary>
        /// <param name="copiedDataBytes">Data saved with CreateData()</param>
        IDedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes);

        /// <summary>
        /// Applies the deserialized data to all Parameters that have the same Name & Value and writeable, or sets the Parameter values in the DeviceCopyPasteData
        /// </summary>
        /// <param name="deserializedDedicatedParameterListCopyPasteData">Data loaded with <see cref="LoadData(byte[])"/></param>
        /// <param name="dataModels">All DataModels touched during setting the Parameters; if a Parameter doesn't have a value calculated with an expression or the DeviceCopyPasteData is valid, the method returns false</param>
        /// <param name="failedToLoadParameterAddresses">List of all Parameters that weren't found in the device's ProductInstance</param>
        bool ApplyData(IDedicatedParameterListCopyPasteData deserializedDedicatedParameterListCopyPasteData,
            IEnumerable<IDataModel> dataModels, out IEnumerable<string> failedToLoadParameterAddresses);

        /// <summary>
        /// Applies the deserialized data to all Parameters that have the same Name & Value and writeable, or sets the Parameter values in the DeviceCopyPasteData
        /// </summary>
        /// <param name="deserializedDedicatedParameterCopyPasteDataItems">Data loaded with <see cref="DedicatedParameterListCopyPasteSerializer.LoadData(byte[])"/></param>
        /// <param name="deserializedNumberDecimalSeparator">Decimal separator to parse the number to, always present</param>
        /// <param name="dataModels">All DataModels touched during setting the Parameters; if a Parameter doesn't have a value calculated with an expression or the DeviceCopyPasteData is valid, the method returns false</param>
        /// <param name="failedToLoadParameterAddresses">List of all Parameters that weren't found in the device's ProductInstance</param>
        bool ApplyData(IEnumerable<IDedicatedParameterCopyPasteData> deserializedDedicatedParameterCopyPasteDataItems,
            string deserializedNumberDecimalSeparator, IEnumerable<IDataModel> dataModels, out IEnumerable<string> failedToLoadParameterAddresses);

        /// <summary>
        /// Returns the IParameter using the Address of the IDedicatedParameterCopyPasteData out of the matched IDataModels
        /// </summary>
        (IDataModel dataModel, IParameter parameter) GetParameterFromDedicatedParameter(IDedicatedParameterCopyPasteData dedicatedParameter,
            IEnumerable<IDataModel> dataModels);

        /// <summary>
        /// Checks whether saved bytes can be read by this serializer and returns a result from the
        /// concrete serializer type rather than a plain bool, so callers can tell more than yes or
        /// no. Call it before LoadData, since LoadData is given bytes that must come from
        /// CreateData. Saved values are text kept independent of language, so they are only
        /// meaningful together with the NumberDecimalSeparator stored in the same data.
        /// </summary>
        DedicatedParameterListCopyPasteSerializer.SupportsResult Supports(byte[] savedDataBytes);
    }
}
