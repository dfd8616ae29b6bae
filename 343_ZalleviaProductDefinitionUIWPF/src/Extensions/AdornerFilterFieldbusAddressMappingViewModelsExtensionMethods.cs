/*
 * Snapshots and restores the text the user typed into address segments across fieldbus mapping
 * view models. CreateRecoverData copies each mapping's fieldbus key together with its segment
 * key/text pairs into plain tuples. That makes it a detached copy of strings that later edits to
 * the view models do not change. RecoverData writes the texts back, matching first by fieldbus key
 * and then by segment key.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Extensions
{
    public static class AdornerFilterFieldbusAddressMappingViewModelsExtensionMethods
    {
        public static IList<(string FieldbusKey, IList<(string Key, string Value)> AddressPreviewData)> CreateRecoverData(this IEnumerable<AdornerFilterFieldbusAddressMappingViewModel> fieldbusAddressTypes)
        {
            if (fieldbusAddressTypes == null)
            {
                // A null sequence gives a null snapshot, and RecoverData accepts a null snapshot
                // without doing anything.
                return null;
            }

            return fieldbusAddressTypes.Select(x => (x.FieldbusKey, addressPreviewData: (IList<(string Key, string Value)>)x.FieldbusAddressFormatInformation.Select(y => (y.AddressSegmentKey, y.BindableValueText)).ToList())).ToList<(string FieldbusKey, IList<(string Key, string Value)> AddressPreviewData)>();
        }

        public static void RecoverData(this IEnumerable<AdornerFilterFieldbusAddressMappingViewModel> fieldbusAddressTypes, IList<(string FieldbusKey, IList<(string Key, string Value)> AddressPreviewData)> recoveredFieldbusAddressFormatInformation)
        {
            if (fieldbusAddressTypes != null)
            {
                foreach (var fieldbusAddressMapping in fieldbusAddressTypes)
                {
                    if (fieldbusAddressMapping != null)
                    {
                        // If several entries share a fieldbus key, only the first is used. The ?.
                        // makes the result a nullable tuple, which is null when the snapshot list
                        // itself is null.
                        var data = recoveredFieldbusAddressFormatInformation?.FirstOrDefault(x => x.FieldbusKey == fieldbusAddressMapping.FieldbusKey);

                        // This skips three cases: no snapshot, no matching key (FirstOrDefault
                        // gives a default tuple whose key is null), and a stored entry with a null
                        // key.
                        if (data?.FieldbusKey != null)
                        {
                            foreach (var itemViewModel in fieldbusAddressMapping.FieldbusAddressFormatInformation)
                            {
                                // A segment key missing from the snapshot yields the default
                                // tuple, so the text below becomes null and the segment is
                                // cleared.
                                var item = data.Value.AddressPreviewData.FirstOrDefault(x => x.Key == itemViewModel.AddressSegmentKey);
                                itemViewModel.BindableValueText = item.Value;
                            }
                        }
                    }
                }
            }
        }
    }
}
