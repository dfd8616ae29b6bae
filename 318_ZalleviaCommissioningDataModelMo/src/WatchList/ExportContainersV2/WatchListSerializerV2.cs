/*
 * Writes and reads the V2 watch-list format as indented UTF-8 JSON. Writing records each selected
 * signal together with its data model's index from the manager. Reading resolves each item back
 * through that index and the watch list's signal group tree, then updates the watched signals.
 * Supports accepts only a JSON object whose Version matches the container's default.
 */
using System.Linq;
using System.Text;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Extensions;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV2
{
    public class WatchListSerializerV2 : IConcreteWatchListSerializer
    {
        public byte[] Serialize(IDataModelManager dataModelManager, IWatchListManager watchListManager)
        {
            // Items refer to data models by index, so a file maps back correctly only against a
            // manager that orders its data models the same way.
            var exportContainer = new WatchListExportContainerV2(dataModelManager, watchListManager.SelectedSignals);
            var jsonString = JsonConvert.SerializeObject(exportContainer, Formatting.Indented);
            return Encoding.UTF8.GetBytes(jsonString);
        }

        public bool Deserialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, byte[] serializedDataBytes)
        {
            var stringData = Encoding.UTF8.GetString(serializedDataBytes);
            var importContainer = JsonConvert.DeserializeObject<WatchListExportContainerV2>(stringData);
            var importedItems = importContainer.Items;

            // Map all ParameterSignals that can be mapped
            var importedParameterSignals = importedItems
                .Select(x => watchListManager.GetSignalGroupTree()?
                    .FindSignal(dataModelManager.GetDataModel(x.DataModelIndex), x.AddressString).Item2 as IValueSignal)
                .ToList();

            watchListManager.UpdateWatchedSignals(importedParameterSignals);

            return true;
        }

        public bool Supports(byte[] serializedDataBytes)
        {
            if (serializedDataBytes == null)
            {
                return false;
            }

            try
            {
                var jsonString = Encoding.UTF8.GetString(serializedDataBytes);
                // A V1 file is a JSON array, so JObject.Parse throws and the catch returns false.
                // A missing Version gives null, which fails the check.
                var savedDataVersion = JObject.Parse(jsonString)["Version"]?.Value<string>();
                if (!CheckVersionText(savedDataVersion))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private static bool CheckVersionText(string savedDataVersion)
        {
            return savedDataVersion == new WatchListExportContainerV2().Version;
        }
    }
}
