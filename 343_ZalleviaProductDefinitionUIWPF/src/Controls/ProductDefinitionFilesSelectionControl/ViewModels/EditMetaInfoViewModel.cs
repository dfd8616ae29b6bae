/*
 * Backs an editor for a string-to-string metadata dictionary. InitializeDataAsDictionary turns
 * each pair into an editable row, the add and remove commands change that row collection, and
 * GetDataAsDictionary folds the rows back into a dictionary. Items stays null until
 * InitializeDataAsDictionary runs, so that method must be called before the commands or
 * GetDataAsDictionary are used. CloseCommand only raises Close; its subscriber decides what
 * closing means.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels
{
    public class EditMetaInfoViewModel : ViewModelBase
    {
        private ObservableCollection<MetaInfoItemViewModel> _items;
        
        public EditMetaInfoViewModel()
        {
            AddCommand = new RelayCommand(_ => Items.Add(new MetaInfoItemViewModel()));
            // A parameter that is not a row becomes null, Remove then finds nothing, and the
            // collection is left unchanged.
            RemoveCommand = new RelayCommand(o => Items.Remove(o as MetaInfoItemViewModel));
            CloseCommand = new RelayCommand(_ => Close?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler Close;

        public ObservableCollection<MetaInfoItemViewModel> Items
        {
            get => _items;
            private set
            {
                if (Equals(value, _items)) return;
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public RelayCommand AddCommand { get; }

        public RelayCommand RemoveCommand { get; }

        public RelayCommand CloseCommand { get; }

        public void InitializeDataAsDictionary(IReadOnlyDictionary<string, string> dictionary)
        {
            if (dictionary == null)
            {
                Items = new ObservableCollection<MetaInfoItemViewModel>();
            }
            else
            {
                Items = new ObservableCollection<MetaInfoItemViewModel>(dictionary.Select(x => new MetaInfoItemViewModel(x)));
            }
        }

        public IReadOnlyDictionary<string, string> GetDataAsDictionary()
        {
            // Rows are grouped by Key first so that duplicate keys do not make ToDictionary throw,
            // and the first row of each group wins; for example, rows a=1, a=2 and b=3 give {a:1,
            // b:3}.
            return Items.ToLookup(x => x.Key).ToDictionary(x => x.Key, x => x.FirstOrDefault()?.Value);
        }
    }
}
