/*
 * Holds one field-bus technology key together with the address segments a user can filter on,
 * building one item view model per (segment key, value type, prefix text, format string) tuple.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    public class AdornerFilterFieldbusAddressMappingViewModel : ViewModelBase
    {
        public AdornerFilterFieldbusAddressMappingViewModel(
            string fieldbusKey,
            IEnumerable<(string, Type, string, string)> addressFormatInformation)
        {
            FieldbusKey = fieldbusKey;
            // The null-conditional leaves the property null when no format information is given.
            // ToList builds the items once, so text a user enters on them is still there when the
            // sequence is enumerated again.
            FieldbusAddressFormatInformation = addressFormatInformation
                ?.Select(x => new FieldbusAddressFormatInformationItemViewModel(x.Item1, x.Item2, x.Item3, x.Item4))
                .ToList();
        }

        public string FieldbusKey { get; }

        public IEnumerable<FieldbusAddressFormatInformationItemViewModel> FieldbusAddressFormatInformation { get; }
    }
}
