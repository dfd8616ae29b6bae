/*
 * Writes and reads the V1 watch-list format, an indented UTF-8 JSON array of address strings.
 * Reading looks each address up in the data models to rebuild a parameter signal, then hands the
 * signals it found to the watch-list manager. Supports only checks that the bytes parse as that
 * array.
 */
using System.Linq;
using System.Text;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList.ExportContainersV1
{
    public class WatchListSerializerV1 : IConcreteWatchListSerializer
    {
        public byte[] Serialize(IDataModelManager dataModelManager, IWatchListManager watchListManager)
        {
            var exportContainer = new WatchListExportContainerV1(watchListManager.SelectedSignals);
            var jsonString = JsonConvert.SerializeObject(exportContainer, Formatting.Indented);
            return Encoding.UTF8.GetBytes(jsonString);
        }

        public bool Deserialize(IDataModelManager dataModelManager, IWatchListManager watchListManager, byte[] serializedDataBytes)
        {
            var stringData = Encoding.UTF8.GetString(serializedDataBytes);
            var watchListExportContainerV1 = JsonConvert.DeserializeObject<WatchListExportContainerV1>(stringData);

            // Map all ParameterSignals that can be mapped
            var parameterSignals = watchListExportContainerV1
                .Select(x => dataModelManager.DataModels?
                    .Select(dm =>
                    {
                        // V1 stores no data-model reference, so data models are tried in order and
                        // the first one that knows the address wins; if two models hold the same
                        // address, the earlier one is used. A null DataModels collection also
                        // yields null for the item.
                        var parameter = dm.Value.GetParameter(x.AddressString, true);
                        // An unknown address produces a null element, which is skipped below.
                        return parameter == null ? null : new ParameterSignal(dm.Value, parameter, parameter.ComponentAddress?.GetPath().Value);
                    })
                    .FirstOrDefault(s => s != null))
                .Where(s => s != null)
                .ToList();

            watchListManager.UpdateWatchedSignals(parameterSignals);
            return true;
        }

        public bool Supports(byte[] serializedDataBytes)
        {
            try
            {
                // A V2 file is a JSON object, which Json.NET will not read into this list type, so
                // it throws here; null input also throws in GetString. Either way the catch
                // returns false.
                JsonConvert.DeserializeObject<WatchListExportContainerV1>(Encoding.UTF8.GetString(serializedDataBytes));
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
