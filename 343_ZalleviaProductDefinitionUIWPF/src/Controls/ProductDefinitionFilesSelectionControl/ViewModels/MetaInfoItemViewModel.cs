/*
 * Holds one editable key/value row of the metadata editor and raises PropertyChanged only when the
 * key or value actually changes.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels
{
    public class MetaInfoItemViewModel : ViewModelBase
    {
        private string _key;
        private string _value;
        
        /// <summary>
        /// New rows created by the add command start with empty strings rather than null.
        /// </summary>
        public MetaInfoItemViewModel()
        {
            Key = string.Empty;
            Value = string.Empty;
        }

        /// <summary>
        /// Copies the pair as it is, so a null value in the source dictionary stays null here.
        /// </summary>
        public MetaInfoItemViewModel(KeyValuePair<string, string> pair)
        {
            Key = pair.Key;
            Value = pair.Value;
        }

        public string Key
        {
            get => _key;
            set
            {
                if (value == _key) return;
                _key = value;
                OnPropertyChanged(nameof(Key));
            }
        }

        public string Value
        {
            get => _value;
            set
            {
                if (value == _value) return;
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
    }
}
