/*
 * One V2 watch-list entry: the position of the signal's data model in the manager, the signal's
 * address text and its signal category.
 */
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV2
{
    public class WatchListItemExportContainerV2
    {
        public WatchListItemExportContainerV2()
        {
        }

        /// <summary>
        /// A null signal leaves the address and category null, and NullValueHandling.Ignore then
        /// omits both from the JSON.
        /// </summary>
        public WatchListItemExportContainerV2(int dataModelIndex, ISignal parameterSignal)
        {
            DataModelIndex = dataModelIndex;
            AddressString = parameterSignal?.Address?.ToString();
            SignalCategory = parameterSignal?.SignalCategory;
        }

        /// <summary>
        /// Because this is a non-nullable int, NullValueHandling has no effect and the index is
        /// always written; a file that lacks it reads back as 0.
        /// </summary>
        [JsonProperty("DataModelIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int DataModelIndex { get; set; }

        [JsonProperty("AddressString", NullValueHandling = NullValueHandling.Ignore)]
        public string AddressString { get; set; }

        [JsonProperty("SignalCategory", NullValueHandling = NullValueHandling.Ignore)]
        public string SignalCategory { get; set; }
    }
}
