/*
 * Builds the signal tree for the trace configuration wizard from the first data model and the
 * process data manager. Parameters, minus string and byte-array types, are grouped by component
 * address under a localized parameters node with one child per address. Then the first process
 * data instance with input data and the first with output data each add a flat group of
 * ProcessDataSignal entries. ProcessDataComponentAddress is a single-segment address keyed by a
 * type string, and ProcessDataSignal wraps a process data item together with its direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.TraceConfiguration;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.IOLink.UI.TraceConfigWizard
{
    public class IoLinkTraceConfigurationManager : SimpleTraceConfigurationManager, INeedProcessDataManager
    {
        /// <summary>
        /// Invoked anew at each lookup in GetSignalGroupTree rather than cached, so it must be
        /// assigned before that method runs.
        /// </summary>
        public Func<IProcessDataManager> ProcessDataManager { get; set; }

        public override IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree()
        {
            // Only the first data model is used. If DataModels is null or empty, dataModel is
            // null, the parameter branch is skipped, and process data signals still receive the
            // null model.
            IDataModel? dataModel = this.DataModels?.Invoke()?.FirstOrDefault();

            var parameters = dataModel?.GetParameters(true).Where(x =>
            {
                    // Tracing strings and byte arays is not supported by Zallevia.SMI trace api and creates an exception
                    // => filter them out for now
                    if (x.DataTypeDefinition.Type == typeof(string) || x.DataTypeDefinition.Type == typeof(byte[])) return false;
                    return true;
            });

            // Group by address
            var parametersGroups = parameters?.ToLookup(x => x.ComponentAddress);

            // Entries are appended in a fixed order: parameters, then inputs, then outputs, and
            // any of them may be absent.
            var result = new List<ISignalGroupTreeEntry>();

            if (parametersGroups is not null)
            {
                // Parameters top level group
                var parameterTopLevelGroups = new List<ISignalGroupTreeEntry>();

                foreach (var parametersGroup in parametersGroups)
                {
                    // Each lookup group becomes one child titled with its address path. For
                    // example, two parameters sharing an address yield one child holding two
                    // ParameterSignal items. That same path is also passed to each signal.
                    parameterTopLevelGroups.Add(new SignalGroupTreeEntry(parametersGroup.Key.GetPath().Value, new SignalGroupList(false, parametersGroup.Select(x => new ParameterSignal(dataModel, x, parametersGroup.Key.GetPath().Value)))));
                }

                // The parameter node carries an empty signal list of its own, and its signals live
                // only in the per-address children. It is added even when filtering leaves no
                // parameters, because the lookup is then empty but not null.
                result.Add(
                new SignalGroupTreeEntry(
                        LocalizedTexts.ParameterTitle,
                        new SignalGroupList(
                            showComponents: false,
                            signals: new List<ISignal>()
                        ),
                        parameterTopLevelGroups
                    )
                );
            }

            // Only the first instance that has input data contributes, and any others are ignored.
            var pdi = ProcessDataManager().ProcessDataInstances?.FirstOrDefault(x => x.HasInData);

            if (pdi is not null)
            {
                result.Add(
                new SignalGroupTreeEntry(
                        LocalizedTexts.ProcessDataInputName,
                        new SignalGroupList(
                            showComponents: false,
                            signals: pdi.InProcessDataItems.Select(x => new ProcessDataSignal(dataModel, x, true, LocalizedTexts.ProcessDataInputName))
                        )
                    )
                );
            }

            // The output lookup runs independently of the input one, so the same instance may
            // supply both groups.
            pdi = ProcessDataManager().ProcessDataInstances?.FirstOrDefault(x => x.HasOutData);

            if (pdi is not null)
            {
                result.Add(
                    new SignalGroupTreeEntry(
                        LocalizedTexts.ProcessDataOutputName,
                        new SignalGroupList(
                            showComponents: false,
                            signals: pdi.OutProcessDataItems.Select(x => new ProcessDataSignal(dataModel, x, false, LocalizedTexts.ProcessDataOutputName))
                        )
                    )
                );
            }

            return result;
        }
    }

    /// <summary>
    /// Rudimentary component address representing a process data input/output as signal group or a signal.
    /// </summary>
    class ProcessDataComponentAddress : BaseAddress, IComponentAddress
    {
        /// <summary>
        /// Equality, hashing and ordering all depend only on this value.
        /// </summary>
        readonly string _type;

        /// <summary>
        /// Used only for display through GetPath and never takes part in equality.
        /// </summary>
        readonly string _path;

        public ProcessDataComponentAddress(string type, string path)
        {
            _type = type;
            _path = path;
        }

        public LocalizedString GetPath() => _path;
        /// <summary>
        /// Hashes _type alone, which matches Equals comparing only _type.
        /// </summary>
        public override int GetHashCode() => Commissioning.Common.HashCode.Combine(_type);

        /// <summary>
        /// Orders by ordinal comparison of _type, and returns null when the other address is a
        /// different type.
        /// </summary>
        protected override int? CompareTo(BaseAddress baseAddress)
        {
            if (baseAddress is ProcessDataComponentAddress processDataComponentAddress)
                return string.CompareOrdinal(_type, processDataComponentAddress._type);

            return default!;
        }

        /// <summary>
        /// Only index 0 requested as string yields _type, and every other combination returns
        /// default(T).
        /// </summary>
        public override T GetSegmentAs<T>(int index)
        {
            if (typeof(T) == typeof(string) && index == 0)
                return (T)(object)_type;

            return default;
        }

        public override T GetSegmentAs<T>(string key)
        {
            if (typeof(T) == typeof(string) && key == "Id")
                return (T)(object)_type;

            return default;
        }

        public override string VisualAddressPrefix { get; }
        /// <summary>
        /// One segment, matching the single index and the "Id" key answered below.
        /// </summary>
        public override uint SegmentCount => 1;

        public override bool Equals(object? obj)
        {
            if (obj is ProcessDataComponentAddress processDataAddress)
                return Equals(_type, processDataAddress._type);

            return false;
        }
        /// <summary>
        /// Both indexers mirror the GetSegmentAs overloads and return null for anything else.
        /// </summary>
        public override string? this[int index] => index == 0 ? _type : null;

        public override string? this[string key] => key == "Id" ? _type : null;

        public override string ToString() => _type;
    }

    /// <summary>
    /// Rudimentary signal representing a process data input/output signal.
    /// </summary>
    class ProcessDataSignal : Commissioning.DataModel.Modules.Signals.SignalBase
    {
        /// <summary>
        /// The definition's address is cast to IAddress, and the cast throws InvalidCastException
        /// if the address does not implement it. Name and description are passed by value.
        /// </summary>
        public ProcessDataSignal(
            IDataModel dataModel, 
            IProcessDataItem processDataItem,
            bool inData,
            string signalCategory
            )
        : base(
              dataModel,
              (IAddress)processDataItem.ProcessDataItemDefinition.Address,
              processDataItem.ProcessDataItemDefinition.Name.Value,
              processDataItem.ProcessDataItemDefinition.Description.Value,
              signalCategory,
              false
              )
        {
            ProcessDataItem = processDataItem;
            // True marks an input item and false an output item, as the manager passes them.
            InData = inData;
        }

        public IProcessDataItem ProcessDataItem { get; }

        public bool InData { get; }
    }

}
