/*
 * Restores device data models from a saved project by reading the data set named
 * "DeviceConfiguration" from a list of named buffers and parsing it as UTF-8 JSON.
 * LoadAndApplySavedData drives the flow: GetDeviceConfigurationV09 parses the configuration and
 * sorts buffer names into loaded, failed and unknown lists. For each device that has variants, a
 * new ApDeviceDataModel is registered at the device's index and initialized from the latest device
 * description for the first variant's module code. Saved parameters are then applied at top level,
 * channel-group level and channel level through ApplyParameterValue, which picks enum, string or
 * numeric handling. Parameters that cannot be applied are gathered per device into
 * failedToLoadParameterAddresses.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore
{
    /// <summary>
    /// Holds no per-call state besides the two injected lazy services, so one instance can serve
    /// repeated loads; each call builds its own result lists.
    /// </summary>
    public class ApDataModelsDeserializerV0_9
    {
        /// <summary>
        /// Its Value is read only when a device has variants, to look up the latest device
        /// description by module code.
        /// </summary>
        private readonly ILazyRequest<IApDeviceDescriptionProxy> _apDeviceDescriptionProxy;
        [CanBeNull]
        private readonly ILazyRequest<IMessenger> _messenger;
        /// <summary>
        /// Only the first buffer with exactly this name is parsed; every other buffer name is
        /// reported as unknown data.
        /// </summary>
        private const string DeviceConfigurationDataSetIdentifier = "DeviceConfiguration";

        public ApDataModelsDeserializerV0_9([CanBeNull]ILazyRequest<IMessenger> messenger, ILazyRequest<IApDeviceDescriptionProxy> apDeviceDescriptionProxy)
        {
            _messenger = messenger;
            _apDeviceDescriptionProxy = apDeviceDescriptionProxy;
        }

        /// <summary>
        /// The four out values come back filled on every path that does not throw; the three name
        /// lists come from GetDeviceConfigurationV09, and the dictionary gets one entry per device
        /// that had at least one parameter it could not apply.
        /// </summary>
        public void LoadAndApplySavedData(IEnumerable<DataContainerBuffer> data, IDataModelManager dataModelManager, out IReadOnlyList<string> successfullyLoadedData,
            out IReadOnlyList<string> failedToLoadData, out IReadOnlyList<string> unknownData, out IReadOnlyDictionary<string, Tuple<string, IReadOnlyList<string>>> failedToLoadParameterAddresses)
        {
            var failedToLoadParameterAddressesDictionary = new Dictionary<string, Tuple<string, IReadOnlyList<string>>>();
            // The buffers are copied to a list so the name lookup and the unknown-name query in
            // GetDeviceConfigurationV09 walk the same items.
            var deviceConfiguration = GetDeviceConfigurationV09(data.ToList(), out successfullyLoadedData, out failedToLoadData, out unknownData);

            // A missing or unparsable configuration leaves the data model manager untouched and
            // returns an empty failure dictionary.
            if (deviceConfiguration?.Devices != null)
                for (var index = 0; index < deviceConfiguration.Value.Devices.Count; index++)
                {
                    // The loop index, not a device id, is the position passed to AddDataModel and
                    // the suffix of the failure key, so device order in the saved file decides
                    // both.
                    var device = deviceConfiguration.Value.Devices[index];

                    if (device.Variants != null)
                    {
                        // This actually works as there only can be ONE saved variant which is part of the statemachine itself belongs to the single variant
                        var oldVariant = device.Variants.FirstOrDefault();
                        // The lookup uses the current UI culture; if no description is found the
                        // device is skipped, so it gets no data model and none of its parameters
                        // show up as failed.
                        var devDescItem = _apDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(oldVariant.ModuleCode, CultureInfo.CurrentUICulture);

                        if (devDescItem != null)
                        {
                            // find variant definition
                            var variantDefinition = devDescItem.ProductDefinition.GetVariantDefinitionByModuleCode(oldVariant.ModuleCode);

                            var tempDataModel = new ApDeviceDataModel();
                            // The model is registered with the manager before its product
                            // description and variant are set and before any value is applied.
                            dataModelManager.AddDataModel(tempDataModel, index);

                            // initialize datamodel with memory file
                            // CPXAP.SPS.LEGACY_IMPORT: In a legacy solution, this may cause wrong hyperlinks for manuals. Nevertheless we currently see no alternative if it turns out that this is becoming a problem.
                            tempDataModel.SetProductDescriptionDataContainer(devDescItem.DefaultOrderCode, "Default",
                                new DataContainerBuffer(devDescItem.FileName, devDescItem.RawData));

                            // selection of the right variant definition by module code
                            tempDataModel.VariantDefinition = variantDefinition;

                            // Collects failures only for the current device; the list becomes the
                            // value of that device's dictionary entry.
                            var failedToLoadNow = new List<string>();

                            // starting with groups and parameters at top level
                            foreach (var group in oldVariant.ParameterGroups)
                            {
                                foreach (var parameter in group.Parameters)
                                {
                                    // apply values to datamodel;
                                    if (!ApplyParameterValue(tempDataModel, parameter))
                                    {
                                        // P454.0.x (the x is reserved for the data set)
                                        var failedAddress = $"P{parameter.Id}.{parameter.InstanceNumber}.0";
                                        failedToLoadNow.Add(failedAddress);
                                    }
                                }
                            }

                            // go to channel groups
                            foreach (var channelGroup in oldVariant.ChannelGroups)
                            {
                                foreach (var parameterGroup in channelGroup.ParameterGroups)
                                {
                                    foreach (var parameter in parameterGroup.Parameters)
                                    {
                                        // apply values to datamodel;
                                        if (!ApplyParameterValue(tempDataModel, parameter))
                                        {
                                            // H.I.C.P.PPPP.E - in a variant (variant 0) and of channelgroup (channel group 127) and a parameter (f13253)
                                            var failedAddress = $"P{parameter.Id}.{parameter.InstanceNumber}.0";
                                            failedToLoadNow.Add(failedAddress);
                                        }
                                    }
                                }

                                // Channels inside a channel group carry their own parameter
                                // groups, handled after the group's own parameter groups with the
                                // same failure format.
                                foreach (var channel in channelGroup.Channels)
                                {
                                    foreach (var parameterGroup in channel.ParameterGroups)
                                    {
                                        foreach (var parameter in parameterGroup.Parameters)
                                        {
                                            // apply values to datamodel;
                                            if (!ApplyParameterValue(tempDataModel, parameter))
                                            {
                                                // H.I.C.P.PPPP.E - in a variant (variant 0) and of channelgroup (channel group 127) and a parameter (f13253)
                                                var failedAddress = $"P{parameter.Id}.{parameter.InstanceNumber}.0";
                                                failedToLoadNow.Add(failedAddress);
                                            }
                                        }
                                    }
                                }
                            }

                            // get results
                            if (failedToLoadNow.Any())
                            {
                                // The key is the variant's order code, an underscore and the
                                // device index, so index 2 gives a key ending in "_2"; the value
                                // pairs the fixed text "1.0.x" with the failed addresses.
                                failedToLoadParameterAddressesDictionary.Add($"{variantDefinition.GetOrderCode()}_{index}", new Tuple<string, IReadOnlyList<string>>("1.0.x", failedToLoadNow));
                            }
                        }
                    }
                }

            failedToLoadParameterAddresses = failedToLoadParameterAddressesDictionary;
        }

        /// <summary>
        /// Returns true only when the saved text was written into the parameter; a missing
        /// parameter, a missing data type definition, an unmatched enum name, a failed parse or an
        /// unhandled value type all return false.
        /// </summary>
        private static bool ApplyParameterValue(IDataModel dataModel, ParameterData parameterData)
        {
            var realInstanceNumber = parameterData.InstanceNumber;

            // Negative saved instance numbers are clamped to 0 before the cast to ushort.
            if (realInstanceNumber < 0)
                realInstanceNumber = 0;

            // The last address part is always 0, matching the ".0" used in the failure text.
            var address = new APDDParameterAddress(parameterData.Id, (ushort)realInstanceNumber, 0);
            var parameter = dataModel.GetParameter(address);

            if (parameter == null || parameter.DataTypeDefinition == null)
            {
                return false;
            }

            // Enum types are checked before the value type, so an enum parameter never reaches the
            // string or numeric branches.
            if (parameter.DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // Object equality is used, so only an entry whose name value equals the saved text
                // exactly is taken, and the first such entry wins.
                var enumEntry = enumDataTypeDefinition.EnumEntries.FirstOrDefault(x => Equals(x.Name.Value, parameterData.Value));

                if (enumEntry != null)
                {
                    parameter.SavedValue = enumEntry;
                    return true;
                }
                return false;
            }

            // String parameters take the saved text unchanged as both saved value and display
            // text, and this branch always succeeds.
            if (parameter.ValueType == typeof(string))
            {
                parameter.SavedValue = parameterData.Value;
                parameter.BindableValueText = parameterData.Value;

                return true;
            }

            // Stays false for any value type not listed below, so such a parameter is reported as
            // failed.
            var valueApplied = false;

            if (parameter.ValueType == typeof(bool))
            {
                valueApplied = ApplyNumericParameterValue<bool>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(byte))
            {
                valueApplied = ApplyNumericParameterValue<byte>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(sbyte))
            {
                valueApplied = ApplyNumericParameterValue<sbyte>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(short))
            {
                valueApplied = ApplyNumericParameterValue<short>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(ushort))
            {
                valueApplied = ApplyNumericParameterValue<ushort>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(int))
            {
                valueApplied = ApplyNumericParameterValue<int>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(uint))
            {
                valueApplied = ApplyNumericParameterValue<uint>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(long))
            {
                valueApplied = ApplyNumericParameterValue<long>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(ulong))
            {
                valueApplied = ApplyNumericParameterValue<ulong>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(float))
            {
                valueApplied = ApplyNumericParameterValue<float>(parameterData, parameter);
            }
            else if (parameter.ValueType == typeof(double))
            {
                valueApplied = ApplyNumericParameterValue<double>(parameterData, parameter);
            }
            return valueApplied;
        }

        /// <summary>
        /// Parses the saved text into TType through the data type knowledge for that type, using
        /// the parameter's unit converter, physical unit, type definition, extra attributes and
        /// possible values.
        /// </summary>
        private static bool ApplyNumericParameterValue<TType>(ParameterData oldParameterData, IParameter parameter)
        {
            // No knowledge for TType means the value cannot be parsed, which is reported as a
            // failure.
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();
            if (knowledge == null)
            {
                return false;
            }

            // Get value
            TType value = default;
            // Parsing uses the current culture, so decimal separators in the saved text are read
            // according to the running user's settings.
            var valueApplied = knowledge.TryParse(
                oldParameterData.Value,
                ref value,
                parameter.UnitConverter,
                parameter.SelectedPhysicalUnitDefinition,
                parameter.DataTypeDefinition,
                parameter.ParameterDefinition.AdditionalPropertyDefinitionAttributes,
                parameter?.SavedItem?.AllPossibilities,
                CultureInfo.CurrentCulture);

            // Set value
            if (valueApplied)
            {
                parameter.SavedValue = value;
                // When parsing fails, neither the value nor the raw text is written, so the
                // previous value stays. Only the return value reports the failure.
                parameter.BindableValueText = oldParameterData.Value;
            }
            return valueApplied;
        }

        /// <summary>
        /// Returns default and sets empty success and failure lists when the configuration buffer
        /// is missing or has no content; then its name is in none of the three lists.
        /// </summary>
        private static DeviceConfiguration? GetDeviceConfigurationV09(IReadOnlyList<DataContainerBuffer> dataSets,
            out IReadOnlyList<string> successfullyLoadedData, out IReadOnlyList<string> failedToLoadData, out IReadOnlyList<string> unknownData)
        {
            var successfulList = new List<string>();
            var failedList = new List<string>();

            var deviceConfigurationDataSet =
                dataSets?.FirstOrDefault(x => Equals(x.Name, DeviceConfigurationDataSetIdentifier));

            // If no configuration buffer exists, the reference is null and every buffer name lands
            // here as unknown.
            unknownData =
                dataSets?.Where(x => !Equals(x, deviceConfigurationDataSet)).Select(x => x.Name)
                    .ToList();

            var deviceConfigurationContent = deviceConfigurationDataSet?.GetContent();

            if (deviceConfigurationContent == null)
            {
                successfullyLoadedData = successfulList;
                failedToLoadData = failedList;
                return default;
            }

            DeviceConfiguration? deviceConfiguration = default;

            try
            {
                // The buffer content is decoded as UTF-8 text before it is parsed as JSON.
                var configText = Encoding.UTF8.GetString(deviceConfigurationContent);

                deviceConfiguration = JsonConvert.DeserializeObject<DeviceConfiguration>(configText);

                // The name counts as loaded once deserialization does not throw, even if the
                // parsed result has no devices.
                successfulList.Add(deviceConfigurationDataSet.Name);
            }
            catch (Exception)
            {
                // Any exception from decoding or deserializing is swallowed; the name is listed as
                // failed and default is returned.
                failedList.Add(deviceConfigurationDataSet.Name);
            }

            successfullyLoadedData = successfulList;
            failedToLoadData = failedList;
            return deviceConfiguration;
        }
    }
}
