/*
 * One V1 watch-list entry that keeps only the text form of a signal address; the parameterless
 * constructor lets Json.NET create it when reading.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV1
{
    public class WatchListItemExportContainerV1
    {
        public WatchListItemExportContainerV1()
        {
        }

        public WatchListItemExportContainerV1(IAddress address)
        {
            AddressString = address.ToString();
        }

        [JsonProperty("AddressString", NullValueHandling = NullValueHandling.Ignore)]
        public string AddressString { get; set; }
    }
}
