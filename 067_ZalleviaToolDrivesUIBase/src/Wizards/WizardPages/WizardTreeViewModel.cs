using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Helpers;
using IToolParameter = Zallevia.Tool.Drives.Interfaces.DataModel.IToolParameter;


namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// Default implementation of 'BaseWizardViewModel'.
    /// Mainly serves as a simple example.
    /// </summary>
    public class WizardTreeViewModel : BaseWizardViewModel
    {
        private TreeEntry _selectedItem;
        private IReadOnlyList<TreeEntry> _items;
        private TreeEntry _lastSelectedItem;

        /// <summary>
        /// The translations the tree's entries are shown with (the wizards that place the tree hand theirs on).
        /// </summary>
        public Zallevia.Tool.Drives.Localisation.ITranslationContainer TranslationContainer { get; set; }

        /// <summary>
        /// List of items which shall be displayed as a list.
        /// </summary>
        public IReadOnlyList<TreeEntry> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Final selected item. The user can modify its value before leaving the wizard.
        /// </summary>
        public TreeEntry SelectedItem
        {
            get { return _selectedItem; }
            // Unlike the list page, picking a non-null entry here advances the wizard at once,
            // before PropertyChanged is raised.
            set
            {
                //Save old
                _lastSelectedItem = _selectedItem;

                //Changes?
                if (Equals(_selectedItem, value))
                {
                    return;
                }
                _selectedItem = value;

                //Must have an item selected to ensure valid
                IsValid = _selectedItem != null;

                if (_selectedItem != null)
                {
                    InvokeGoToNextStep();
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Muss Initial aufgegraufen werden, um Inszenzierung auf Startpunkt zurückzustellen
        /// </summary>
        protected override void Reset()
        {
            SelectedItem = null;
            // Must follow the SelectedItem assignment, which would otherwise leave the previous
            // selection in _lastSelectedItem.
            _lastSelectedItem = null;
        }

        protected override bool ShallExecuteNextItemAction()
        {
            // Wurde nur ein weiterer Knopf geklickt?
            return (!ReferenceEquals(_lastSelectedItem, _selectedItem));
        }

        public override void Dispose()
        {

        }

        /// <summary>
        /// Depth-first search returning the first entry whose own ItemsList holds a parameter equal
        /// to searchFor; a null list yields null.
        /// </summary>
        public static TreeEntry RecursiveSearch(IEnumerable<TreeEntry> list, IToolParameter searchFor)
        {
            if (list == null)
            {
                return null;
            }

            foreach (var entry in list)
            {
                // Matches are checked at this level before descending, so a parent that holds the
                // parameter wins over any child that also does.
                if (entry.ItemsList.Any(x => Equals(x.ToolParameter, searchFor)))
                {
                    return entry;
                }

                // Entries on the path to a match stay expanded, while branches searched without a
                // hit are collapsed again, so only the found path is opened.
                entry.IsExpanded = true;
                var nextLevel = RecursiveSearch(entry.Children, searchFor);
                if (nextLevel != null)
                {
                    return nextLevel;
                }

                entry.IsExpanded = false;
            }

            return null;
        }
    }
}
