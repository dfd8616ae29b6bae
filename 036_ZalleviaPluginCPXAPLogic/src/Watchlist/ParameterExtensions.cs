/*
 * Turns device parameters and process-data channels into signal group tree entries for the
 * watchlist. Parameters are first keyed by a display group name. A
 * FunctionalDescriptionDefinitionAttribute on the parameter definition picks a valve or coil label
 * with an index; otherwise the name comes from the parameter's component address, with
 * "Parameters" as the last fallback. CreateSignalGroupTreeEntry then flattens such a lookup into
 * one signal list, and each ParameterSignal carries its group key. Channels become
 * ProcessDataSignal entries, and vacuum devices get a fixed entry of seven parsed process-data
 * signals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public static class ParameterExtensions
    {
        /// <summary>
        /// A null sequence yields an empty lookup instead of throwing.
        /// </summary>
        public static ILookup<string, IParameter> GroupByGroupName(this IEnumerable<IParameter> parameters)
        {
            return parameters != null ? parameters.ToLookup(GetGroupName) : Enumerable.Empty<IParameter>().ToLookup(GetGroupName);
        }

        [SuppressMessage("Style", "IDE0010:Add missing cases")]
        [SuppressMessage("ReSharper", "CommentTypo")]
        public static string GetGroupName(this IParameter parameter)
        {
            var functionalDescriptionAttribute = GetParameterInstancesType(parameter);
            if (functionalDescriptionAttribute == null)
            {
                // With no attribute, the group comes from the component address alone.
                return GetGroupName(parameter.ParameterDefinition.ComponentAddress);
            }
            switch (functionalDescriptionAttribute.TypeId)
            {
                case 5:
                    return $"{LocalizedTexts.ParametersPage_Valve}  {functionalDescriptionAttribute.Index}";
                case 6:
                    return $"{LocalizedTexts.ParametersPage_Coil}  {functionalDescriptionAttribute.Index}";
                case 7:
                    if (functionalDescriptionAttribute.Index != 0)
                    {
                        return $"{LocalizedTexts.ParametersPage_Valve}  {functionalDescriptionAttribute.Index - 1}";
                    }
                    break;
            }
            return GetGroupName(parameter.ParameterDefinition.ComponentAddress);
        }

        /// <summary>
        /// Recognizes three address kinds. A module group gives its name. A channel group gives the
        /// channel name, instance and group name. A channel-group group gives both of its names
        /// joined by a bar. Any other type or a null address matches no case, and any exception
        /// thrown while reading the names is swallowed; both end in the fixed name "Parameters".
        /// </summary>
        private static string GetGroupName(IComponentAddress address)
        {
            try
            {
                switch (address)
                {
                    case APDDModuleParameterGroupComponentAddress moduleGroup:
                        return moduleGroup.Name.Value;
                    case APDDChannelParameterGroupComponentAddress channelGroup:
                        // Example: channel name X, instance 2 and group Y give "X 2  |  Y".
                        return $"{channelGroup.ChannelName.Value} {channelGroup.ChannelInstance}  |  {channelGroup.ParameterGroupName.Value}";
                    case APDDChannelGroupParameterGroupComponentAddress channelGroup:
                        return channelGroup.ChannelGroupName.Value + "  |  " + channelGroup.ParameterGroupName.Value;
                }
            }
            catch (Exception)
            {
                //Ignore
            }

            return "Parameters";
        }

        /// <summary>
        /// Returns the first attribute of that type, or null when there is none; other attributes
        /// are ignored.
        /// </summary>
        private static FunctionalDescriptionDefinitionAttribute GetParameterInstancesType(IParameter parameter)
        {
            return parameter.ParameterDefinition.AdditionalPropertyDefinitionAttributes.FirstOrDefault(x => x is FunctionalDescriptionDefinitionAttribute) as FunctionalDescriptionDefinitionAttribute;
        }

        /// <summary>
        /// All groups go into one flat list in lookup order rather than into separate child
        /// entries. The group key is kept on each ParameterSignal instead. The entry passes true to
        /// SignalGroupList and has null children.
        /// </summary>
        public static ISignalGroupTreeEntry CreateSignalGroupTreeEntry(this ILookup<string, IParameter> parameterLookups, IApDeviceDataModel dataModel, string nodeName)
        {
            var signals = new List<ISignal>();

            foreach (var parameters in parameterLookups)
            {
                var groupName = parameters.Key;
                var list = parameters.Select(p => new ParameterSignal(dataModel, p, groupName)).ToList();
                signals.AddRange(list);
            }

            return new SignalGroupTreeEntry(nodeName, new SignalGroupList(true, signals), null);
        }

        /// <summary>
        /// Each channel becomes a ProcessDataSignal whose group name is nodeName itself. The Select
        /// is handed to SignalGroupList without being materialized.
        /// </summary>
        public static ISignalGroupTreeEntry CreateSignalGroupTreeEntry(this IEnumerable<IProcessDataChannel> channels, IApDeviceDataModel dataModel, string nodeName)
        {
            return new SignalGroupTreeEntry(nodeName, new SignalGroupList(true, channels.Select(channel => new ProcessDataSignal(dataModel, channel, nodeName))), null);
        }

        /// <summary>
        /// Both results use the localized vacuum module text as the title. A device failing
        /// IsVacuumDevice gets an empty entry. Otherwise the entry holds the seven parsed signals
        /// in the same order in which GetParsedProcessDataSignalAddresses lists their addresses.
        /// Both results pass false to SignalGroupList and carry an empty child array.
        /// </summary>
        public static ISignalGroupTreeEntry CreateVacuumSignalGroupTreeEntry(this IEnumerable<IProcessDataChannel> channels, IApDevice device, string nodeName)
        {
            if (!device.IsVacuumDevice())
            {
                return new SignalGroupTreeEntry(LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum, new SignalGroupList(false, Array.Empty<ISignal>()), Array.Empty<ISignalGroupTreeEntry>());
            }
            
            return new SignalGroupTreeEntry(LocalizedTexts.CPX_AP_CtxParam_ModuleVacuum, new SignalGroupList(false, new ISignal[] {
                ActualPressureSignal.Create(device),
                ProcessQualitySignal.Create(device),
                ParsedBitProcessDataSignal.Create(device, ParsedBitProcessDataSignal.StatusOutADefinition),
                ParsedBitProcessDataSignal.Create(device, ParsedBitProcessDataSignal.StatusOutBDefinition),
                ParsedBitProcessDataSignal.Create(device, ParsedBitProcessDataSignal.DropOffDefinition),
                ParsedBitProcessDataSignal.Create(device, ParsedBitProcessDataSignal.TeachInRunningDefinition),
                ParsedBitProcessDataSignal.Create(device, ParsedBitProcessDataSignal.FeedbackPermanentStorageDefinition)}), Array.Empty<ISignalGroupTreeEntry>());
        }
    }
}
