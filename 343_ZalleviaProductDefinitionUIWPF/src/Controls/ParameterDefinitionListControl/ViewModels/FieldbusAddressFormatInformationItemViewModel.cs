/*
 * Describes one filterable segment of a field-bus address. It holds the key used to read the
 * segment from an address, the type the segment is read and parsed as, a label prefix, and a
 * format string that picks the parse style. It also carries the text the user enters, which raises
 * change notifications.
 */
using System;

using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels
{
    public class FieldbusAddressFormatInformationItemViewModel : ViewModelBase
    {
        #region Constructors

        public FieldbusAddressFormatInformationItemViewModel(
            string addressSegmentKey,
            Type valueType,
            string prefixText,
            string stringFormat)
        {
            AddressSegmentKey = addressSegmentKey;
            ValueType = valueType;
            PrefixText = prefixText;
            StringFormat = stringFormat;
        }

        #endregion

        #region Public properties

        public string AddressSegmentKey { get; }

        public Type ValueType { get; }

        public string PrefixText { get; }

        public string StringFormat { get; }

        public string BindableValueText
        {
            get => _bindableValueText;
            set
            {
                // Equal values return early, so no change notification is raised. Readers of this
                // property treat null or empty text as no filter on this segment.
                if (value == _bindableValueText)
                {
                    return;
                }

                _bindableValueText = value;
                OnPropertyChanged();
            }
        }
        private string _bindableValueText;

        #endregion
    }
}
