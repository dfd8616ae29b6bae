using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.V1_0.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated
{
    /// <summary>
    /// Facade over the version-specific serializers: writing is dispatched by an explicit
    /// FileFormat, while reading probes each registered serializer and uses the first one that
    /// recognises the bytes.
    /// </summary>
    public class DedicatedParameterListCopyPasteSerializer
    {
        /// <summary>
        /// Every value other than NotSupported counts as recognised, so a signature mismatch or a
        /// missing signature still lets the data be loaded; callers must inspect the result
        /// themselves if they want to reject such data.
        /// </summary>
        public enum SupportsResult
        {
            NotSupported,
            Supported,
            SupportedButSignatureMismatch,
            SupportedButSignatureMissing
        }

        public enum FileFormat
        {
            V1_0
        }

        public DedicatedParameterListCopyPasteSerializer(
            IMessenger messenger,
            string pluginType, string pluginVersion)
        {
            // The V1_0 instance is kept in its own property as well as in the list because the
            // create and apply paths call it directly, without probing.
            DedicatedParameterListCopyPasteSerializer1_0 = new DedicatedParameterListCopyPasteSerializer1_0(messenger, pluginType, pluginVersion);

            //Add here new concrete dedicated parameter list copy paste serializer in descending version order 
            ConcreteDedicatedParameterListCopyPasteSerializers = new List<IConcreteDedicatedParameterListCopyPasteSerializer>
            {
                DedicatedParameterListCopyPasteSerializer1_0
            };
        }

        /// <summary>
        /// Used directly for writing and for items already known to be V1_0; reading goes through
        /// ConcreteDedicatedParameterListCopyPasteSerializers instead.
        /// </summary>
        DedicatedParameterListCopyPasteSerializer1_0 DedicatedParameterListCopyPasteSerializer1_0 { get; }

        /// <summary>
        /// Order matters: LoadData and Supports stop at the first serializer that does not return
        /// NotSupported, so the newest format must come first.
        /// </summary>
        IReadOnlyCollection<IConcreteDedicatedParameterListCopyPasteSerializer> ConcreteDedicatedParameterListCopyPasteSerializers { get; }

        /// <summary>
        /// Creates a byte array of copy paste data from the specified data models.
        /// </summary>
        /// <param name="dataModels">The data model to use as data source.</param>
        /// <param name="filterParameterAddresses">The filter parameter addresses to select which parameters are copied.</param>
        /// <param name="nocCode">The noc code.</param>
        /// <param name="partNumber">The part number.</param>
        /// <param name="getUnitDefinitionForUnionParameter">Function to access UnitDefinition for UnionParameters.</param>
        /// <param name="additionalMetaInformation">The meta information to add to the save data. This dictionary will additionally be added to common meta information.</param>
        /// <param name="fileFormat">The copy paste file format</param>
        /// <returns>
        /// A byte array of copy paste data.
        /// </returns>
        public byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<IParameterAddress> filterParameterAddresses, string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null, FileFormat fileFormat = FileFormat.V1_0)
        {
            // Only V1_0 can be written; adding an enum value without a case here makes the call
            // throw instead of silently producing a different format.
            switch (fileFormat)
            {
                case FileFormat.V1_0:
                    return DedicatedParameterListCopyPasteSerializer1_0.CreateData(dataModels, filterParameterAddresses, nocCode, partNumber, getUnitDefinitionForUnionParameter, additionalMetaInformation);
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileFormat), fileFormat, null);
            }
        }

        /// <summary>
        /// Creates a byte array of copy paste data from the specified data models.
        /// </summary>
        /// <param name="filterParameters">The filter parameters to select which parameters are copied.</param>
        /// <param name="nocCode">The noc code.</param>
        /// <param name="partNumber">The part number.</param>
        /// <param name="getUnitDefinitionForUnionParameter">Function to access UnitDefinition for UnionParameters.</param>
        /// <param name="additionalMetaInformation">The meta information to add to the save data. This dictionary will additionally be added to common meta information.</param>
        /// <param name="fileFormat">The copy paste file format</param>
        /// <returns>
        /// A byte array of copy paste data.
        /// </returns>
        // ReSharper disable once UnusedMember.Global
        public byte[] CreateData(IEnumerable<IParameter> filterParameters, string nocCode, string partNumber,
            Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null, FileFormat fileFormat = FileFormat.V1_0)
        {
            switch (fileFormat)
            {
                case FileFormat.V1_0:
                    return DedicatedParameterListCopyPasteSerializer1_0.CreateData(filterParameters, nocCode, partNumber, getUnitDefinitionForUnionParameter, additionalMetaInformation);
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileFormat), fileFormat, null);
            }
        }

        /// <summary>
        /// Creates a byte array of copy paste data from the specified data models.
        /// </summary>
        /// <param name="dataModels">The data model to use as data source.</param>
        /// <param name="filterParameterAddressTexts">The filter parameter address texts to select which parameters are copied.</param>
        /// <param name="nocCode">The noc code.</param>
        /// <param name="partNumber">The part number.</param>
        /// <param name="getUnitDefinitionForUnionParameter">Function to access UnitDefinition for UnionParameters.</param>
        /// <param name="additionalMetaInformation">The meta information to add to the save data. This dictionary will additionally be added to common meta information.</param>
        /// <param name="fileFormat">The copy paste file format</param>
        /// <returns>
        /// A byte array of copy paste data.
        /// </returns>
        public byte[] CreateData(IEnumerable<IDataModel> dataModels, IEnumerable<string> filterParameterAddressTexts,
            string nocCode, string partNumber, Func<IParameter<object>, IPhysicalUnitDefinition> getUnitDefinitionForUnionParameter,
            Dictionary<string, string> additionalMetaInformation = null, FileFormat fileFormat = FileFormat.V1_0)
        {
            switch (fileFormat)
            {
                case FileFormat.V1_0:
                    return DedicatedParameterListCopyPasteSerializer1_0.CreateData(dataModels, filterParameterAddressTexts, nocCode, partNumber,
                        getUnitDefinitionForUnionParameter, additionalMetaInformation);
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileFormat), fileFormat, null);
            }
        }

        /// <summary>
        /// Load <see cref="IDedicatedParameterListCopyPasteData"/> from a copy paste data byte array.
        /// </summary>
        /// <param name="copiedDataBytes">A byte array containing the copy paste text.</param>
        /// <returns>
        /// The deserialized <see cref="IDedicatedParameterListCopyPasteData"/>.
        /// </returns>
        public IDedicatedParameterListCopyPasteData LoadData(byte[] copiedDataBytes)
        {
            // The first serializer that does not report NotSupported wins, so the result depends
            // on the list order set up in the constructor.
            foreach (IConcreteDedicatedParameterListCopyPasteSerializer concreteDedicatedParameterListCopyPasteSerializer in ConcreteDedicatedParameterListCopyPasteSerializers)
            {
                // A mismatched or missing signature still passes this check, so data with a bad
                // signature is loaded rather than rejected here.
                if (concreteDedicatedParameterListCopyPasteSerializer.Supports(copiedDataBytes) != SupportsResult.NotSupported)
                {
                    return concreteDedicatedParameterListCopyPasteSerializer.LoadData(copiedDataBytes);
                }
            }

            // Null means no registered serializer recognised the bytes; callers must treat it as
            // unreadable data.
            return null;
        }

        /// <summary>
        /// Apply <see cref="DedicatedParameterListCopyPasteDataV1_0"/> to loaded <see cref="IDataModel"/>s.
        /// </summary>
        /// <param name="deserializedDedicatedParameterListCopyPasteData"> The previously deserialized <see cref="IDedicatedParameterListCopyPasteData"/>.</param>
        /// <param name="dataModels">The data models.</param>
        /// <param name="failedToLoadParameterAddresses">Failed parameter addresses</param>
        /// <returns>
        /// True on success.
        /// </returns>
        public bool ApplyData(IDedicatedParameterListCopyPasteData deserializedDedicatedParameterListCopyPasteData, IEnumerable<IDataModel> dataModels, out IEnumerable<string> failedToLoadParameterAddresses)
        {
            // Only V1_0 list data can be applied; any other implementation falls through and
            // reports failure with a null address list instead of an empty one.
            if (deserializedDedicatedParameterListCopyPasteData is DedicatedParameterListCopyPasteDataV1_0 dedicatedParameterListCopyPasteDataV1_0)
            {
                return DedicatedParameterListCopyPasteSerializer1_0.ApplyData(dedicatedParameterListCopyPasteDataV1_0, dataModels, out failedToLoadParameterAddresses);
            }

            failedToLoadParameterAddresses = null;
            return false;
        }

        /// <summary>
        /// Apply <see cref="IDedicatedParameterCopyPasteData"/> to loaded <see cref="IDataModel"/>s.
        /// </summary>
        /// <param name="deserializedDedicatedParameterCopyPasteDataItems"> The previously deserialized <see cref="IDedicatedParameterCopyPasteData"/>.</param>
        /// <param name="deserializedNumberDecimalSeparator">The deserialized number decimal separator. Can be null  for formats not supporting this information.</param>
        /// <param name="dataModels">The data models.</param>
        /// <param name="failedToLoadParameterAddresses">Failed parameter addresses</param>
        /// <returns>
        /// True on success.
        /// </returns>
        public bool ApplyData(IEnumerable<IDedicatedParameterCopyPasteData> deserializedDedicatedParameterCopyPasteDataItems, string deserializedNumberDecimalSeparator, IEnumerable<IDataModel> dataModels, out IEnumerable<string> failedToLoadParameterAddresses)
        {
            // Materialised once so the input sequence is enumerated only a single time; a null
            // input is reported as failure with a null address list.
            var dedicatedParameterCopyPasteDataItems = deserializedDedicatedParameterCopyPasteDataItems?.ToList();
            if (dedicatedParameterCopyPasteDataItems == null)
            {
                failedToLoadParameterAddresses = null;
                return false;
            }

            var failedToLoadParameterAddressesList = new List<string>();

            // Working copy: every item handled by a known version is removed from it, so whatever
            // remains had no serializer able to apply it and is reported as failed.
            var notAppliedDedicatedParameterCopyPasteDataItems = dedicatedParameterCopyPasteDataItems.ToList();

            // Stays false unless the V1_0 apply call succeeds, so input with no V1_0 items returns
            // false even though the failed addresses are still filled in.
            var result = false;

            var v1_0DedicatedParameterCopyPasteDataList = dedicatedParameterCopyPasteDataItems.OfType<DedicatedParameterCopyPasteDataV1_0>().ToList();
            if (v1_0DedicatedParameterCopyPasteDataList.Any())
            {
                // Remove deletes only the first equal entry, so a duplicate V1_0 item removes one
                // occurrence for each occurrence in the V1_0 list, and no item is counted as not
                // applied.
                v1_0DedicatedParameterCopyPasteDataList.ForEach(x => notAppliedDedicatedParameterCopyPasteDataItems.Remove(x));

                // The failed addresses from V1_0 are only merged when its apply call returns true;
                // on a false result those addresses are dropped, and only the unapplied leftovers
                // are reported.
                if (DedicatedParameterListCopyPasteSerializer1_0.ApplyData(v1_0DedicatedParameterCopyPasteDataList, deserializedNumberDecimalSeparator,
                    dataModels, out var failedToLoadParameterAddressesForV1_0))
                {
                    result = true;
                    failedToLoadParameterAddressesList.AddRange(failedToLoadParameterAddressesForV1_0);
                }
            }

            // Items of an unknown version are never tried; their ParameterID is reported as
            // failed.
            if (notAppliedDedicatedParameterCopyPasteDataItems.Any())
            {
                failedToLoadParameterAddressesList.AddRange(
                    notAppliedDedicatedParameterCopyPasteDataItems.Select(x => x.ParameterID));
            }

            // Distinct removes addresses reported twice, for example by duplicate items, and
            // ToList fixes the result so later enumeration does not re-run the query.
            failedToLoadParameterAddresses = failedToLoadParameterAddressesList.Distinct().ToList();

            return result;
        }

        /// <summary>
        /// Apply one <see cref="IDedicatedParameterCopyPasteData"/> item to one <see cref="IDataModel"/>.
        /// </summary>
        /// <param name="deserializedDedicatedParameterCopyPasteDataItem"> One <see cref="IDedicatedParameterCopyPasteData"/> item.</param>
        /// <param name="deserializedNumberDecimalSeparator">The deserialized number decimal separator. Can be null  for formats not supporting this information.</param>
        /// <param name="dataModel">A data model.</param>
        /// <returns>
        /// True on success.
        /// </returns>
        public bool ApplyOneDataItem(IDedicatedParameterCopyPasteData deserializedDedicatedParameterCopyPasteDataItem, string deserializedNumberDecimalSeparator,
            IDataModel dataModel)
        {
            // Null inputs are treated as a plain failure and do not throw.
            if (deserializedDedicatedParameterCopyPasteDataItem == null || dataModel == null)
            {
                return false;
            }

            if (deserializedDedicatedParameterCopyPasteDataItem is DedicatedParameterCopyPasteDataV1_0 deserializedV1_0CopyPasteDataItem)
            {
                // The lookup is limited to this one data model; only the parameter is used and the
                // owning model part of the tuple is discarded.
                var parameter = DedicatedParameterListCopyPasteSerializer1_0.GetParameterFromDedicatedParameter(deserializedV1_0CopyPasteDataItem, new[] { dataModel }
                ).Item2;
                // The pattern is false for a null parameter, so a parameter that was not found or
                // is read-only is skipped without calling ApplyToParameter.
                return parameter is { IsUserWritable: true } && deserializedV1_0CopyPasteDataItem.ApplyToParameter(dataModel, parameter, deserializedNumberDecimalSeparator);
            }

            return false;
        }


        /// <summary>
        /// Get the parameter and store dataModel from a single deserialized dedicated parameter item
        /// </summary>
        /// <param name="dedicatedParameter">Deserialized dedicated parameter item</param>
        /// <param name="dataModels">The data models used to lookup the paste target parameter.</param>
        public (IDataModel parameterDataModel, IParameter parameter) GetParameterFromDedicatedParameter(
            IDedicatedParameterCopyPasteData dedicatedParameter, IEnumerable<IDataModel> dataModels)
        {
            // Only V1_0 items can be resolved; other types give (null, null), which callers must
            // handle the same way as a parameter that was not found.
            if (dedicatedParameter is DedicatedParameterCopyPasteDataV1_0 dedicatedParameterCopyPasteDataV1_0)
            {
                return DedicatedParameterListCopyPasteSerializer1_0.GetParameterFromDedicatedParameter(
                    dedicatedParameterCopyPasteDataV1_0, dataModels);
            }

            return (null, null);
        }


        /// <summary>
        /// Determines whether this instance supports the specified copied data.
        /// </summary>
        /// <param name="savedDataBytes">A byte array to determines whether this instance supports.</param>
        /// <returns>
        /// True when copied data is supported, otherwise false.
        /// </returns>
        public SupportsResult Supports(byte[] savedDataBytes)
        {
            // Returns the first non-NotSupported result, so the answer comes from the same
            // serializer LoadData would pick for these bytes.
            foreach (IConcreteDedicatedParameterListCopyPasteSerializer concreteDedicatedParameterListCopyPasteSerializer in ConcreteDedicatedParameterListCopyPasteSerializers)
            {
                var supportsResult = concreteDedicatedParameterListCopyPasteSerializer.Supports(savedDataBytes);
                if (supportsResult != SupportsResult.NotSupported)
                {
                    return supportsResult;
                }
            }

            return SupportsResult.NotSupported;
        }
    }
}
