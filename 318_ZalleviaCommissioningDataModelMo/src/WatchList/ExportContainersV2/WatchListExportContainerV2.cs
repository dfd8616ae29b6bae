/*
 * Describes the V2 watch-list JSON: an object with a version string and a list of items, each
 * recording which data model its signal came from along with its address.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV2
{
    public class WatchListExportContainerV2
    {
        /// <summary>
        /// Required.Always makes reading fail when Version is absent. The default "2.0" is also the
        /// value the V2 serializer compares against in Supports, so changing it changes which files
        /// are accepted.
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = "2.0";

        public WatchListExportContainerV2(IDataModelManager dataModelManager, IEnumerable<ISignal> signals)
        {
            Items = signals?.Select(x => new WatchListItemExportContainerV2(dataModelManager.IndexOf(x.DataModel), x)).ToList();
        }

        public WatchListExportContainerV2()
        {
        }

        public WatchListExportContainerV2(IEnumerable<WatchListItemExportContainerV2> collection)
        {
            Items = collection != null ? collection.ToList() : null;
        }

        [JsonProperty("Items", Required = Required.Always)]
        public List<WatchListItemExportContainerV2> Items { get; set; }
    }
}
