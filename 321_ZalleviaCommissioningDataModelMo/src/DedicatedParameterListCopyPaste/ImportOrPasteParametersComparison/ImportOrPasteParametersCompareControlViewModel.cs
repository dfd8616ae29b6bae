/*
 * Backs a checklist that compares imported or pasted parameters, keeping a tri-state header
 * checkbox and an IsAnyChecked flag in step with the per-entry check boxes. Assigning
 * ParameterComparisonEntries hooks each entry's IsCheckedChanged. A check change copies the new
 * state to the entries whose parameters the copy-paste manager reports as related, then recomputes
 * the header state. Setting AreAllChecked to true or false pushes that value to every non-null
 * entry, and two re-entrancy flags stop these two paths from feeding back into each other. Callers
 * read the result through GetCheckedEntries or its address set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison
{
    public class ImportOrPasteParametersCompareControlViewModel : ViewModelBase, INeedDedicatedParameterListCopyPasteManager
    {
        /// <summary>
        /// Tri-state header value: true when every entry is checked, false when none is, and null
        /// when the checks are mixed or the list is empty.
        /// </summary>
        private bool? _areAllChecked;
        private bool _isAnyChecked;
        /// <summary>
        /// Set while AreAllChecked pushes its value into the entries, so a header recomputation
        /// triggered by those entries cannot overwrite the value being applied.
        /// </summary>
        private bool _isInAllCheckedListApply;
        private bool _isMouseOverAdorner;
        private ObservableCollection<IImportOrPasteParameterComparisonEntry> _parameterComparisonEntries;
        /// <summary>
        /// Guards related-entry propagation, because entries checked by the handler itself re-enter
        /// it and must not start another round.
        /// </summary>
        private bool _isInParameterComparisonEntryIsCheckedChanged;

        public ImportOrPasteParametersCompareControlViewModel()
        {
            _isMouseOverAdorner = false;

            // Both commands ignore their parameter and only toggle IsMouseOverAdorner.
            MouseEnterAdornerCommand = new RelayCommand(_ => IsMouseOverAdorner = true);
            MouseLeaveAdornerCommand = new RelayCommand(_ => IsMouseOverAdorner = false);
        }

        public bool? AreAllChecked
        {
            get => _areAllChecked;
            set
            {
                // Drops writes made during the push loop below: if an entry raises
                // IsCheckedChanged there, the handler's UpdateAreAllChecked reaches this setter
                // and returns here.
                if (_isInAllCheckedListApply)
                {
                    return;
                }

                if (value == _areAllChecked)
                {
                    return;
                }

                _areAllChecked = value;

                // A null (mixed) value is only stored and notified; it is never pushed to the
                // entries.
                if (value.HasValue && ParameterComparisonEntries != null)
                {
                    _isInAllCheckedListApply = true;

                    foreach (IImportOrPasteParameterComparisonEntry parameterComparisonEntry in ParameterComparisonEntries)
                    {
                        if (parameterComparisonEntry != null) 
                        {
                            parameterComparisonEntry.IsChecked = value.Value;
                        }
                    }

                    _isInAllCheckedListApply = false;
                }

                OnPropertyChanged();
            }
        }

        public bool IsAnyChecked
        {
            get => _isAnyChecked;
            private set
            {
                if (value == _isAnyChecked)
                {
                    return;
                }

                _isAnyChecked = value;
                OnPropertyChanged();
            }
        }

        public bool IsMouseOverAdorner
        {
            get => _isMouseOverAdorner;
            private set
            {
                if (value == _isMouseOverAdorner)
                {
                    return;
                }

                _isMouseOverAdorner = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<IImportOrPasteParameterComparisonEntry> ParameterComparisonEntries
        {
            get => _parameterComparisonEntries;
            set
            {
                // Re-assigning the same collection instance does nothing, which avoids subscribing
                // its entries twice.
                if (Equals(value, _parameterComparisonEntries))
                {
                    return;
                }

                // The old entries are unhooked first so a replaced list no longer drives this view
                // model. Only entries present at assignment are hooked; the collection's own
                // change notifications are not observed.
                if (_parameterComparisonEntries != null)
                {
                    foreach (IImportOrPasteParameterComparisonEntry parameterComparisonEntry in _parameterComparisonEntries)
                    {
                        if (parameterComparisonEntry != null)
                        {
                            parameterComparisonEntry.IsCheckedChanged -= ParameterComparisonEntryIsCheckedChanged;
                        }
                    }
                }

                _parameterComparisonEntries = value;

                if (_parameterComparisonEntries != null)
                {
                    foreach (IImportOrPasteParameterComparisonEntry parameterComparisonEntry in _parameterComparisonEntries)
                    {
                        if (parameterComparisonEntry != null)
                        {
                            parameterComparisonEntry.IsCheckedChanged += ParameterComparisonEntryIsCheckedChanged;
                        }
                    }

                }

                // Recomputes the header state from the new list's current checks before the
                // property notification goes out.
                UpdateAreAllChecked();

                OnPropertyChanged();
            }
        }

        public RelayCommand MouseEnterAdornerCommand { get; }

        public RelayCommand MouseLeaveAdornerCommand { get; }

        private void ParameterComparisonEntryIsCheckedChanged(object sender, Common.EventArgs.DataEventArgs<bool> e)
        {
            // A sender that is not an entry skips propagation but still reaches the header update
            // at the end.
            if (sender is IImportOrPasteParameterComparisonEntry importOrPasteParameterComparisonEntry)
            {
                if (_isInParameterComparisonEntryIsCheckedChanged)
                {
                    // Nested calls return here without updating the header; the outermost call
                    // does that once after all related entries are set.
                    return;
                }

                _isInParameterComparisonEntryIsCheckedChanged = true;
                // The entry's wrapper is hard-cast to ParameterWrapper, so another wrapper type
                // throws. A null manager factory or manager short-circuits the chain to null and
                // skips propagation; Item2 of the returned tuple holds the related parameters.
                IEnumerable<IParameter> relatedParameters = DedicatedParameterListCopyPasteManager?.Invoke()?.GetRelatedParameters(((ParameterWrapper)importOrPasteParameterComparisonEntry.ParameterWrapper)?.Parameter).Item2;

                if (relatedParameters != null)
                {
                    foreach (IParameter parameter in relatedParameters)
                    {
                        // Entries are matched to each related parameter by reference, and only the
                        // first matching entry takes the sender's new state.
                        IImportOrPasteParameterComparisonEntry relatedEntry = ParameterComparisonEntries?.FirstOrDefault(x => (((ParameterWrapper)x?.ParameterWrapper)?.Parameter) == parameter);

                        if (relatedEntry != null)
                        {
                            relatedEntry.IsChecked = e.Data;
                        }
                    }
                }

                _isInParameterComparisonEntryIsCheckedChanged = false;
            }

            UpdateAreAllChecked();
        }

        private void UpdateAreAllChecked()
        {
            // An empty or missing list shows the header box as unset (null), and IsAnyChecked is
            // cleared.
            if (ParameterComparisonEntries == null || !ParameterComparisonEntries.Any())
            {
                AreAllChecked = null;
                IsAnyChecked = false;
                return;
            }

            // Example: three entries with one checked give All false and Any true, so
            // AreAllChecked becomes null; with none checked it becomes false. When the result is
            // true or false, the setter pushes a value that every entry already holds.
            bool areAllChecked = ParameterComparisonEntries.All(entry => entry.IsChecked);
            bool isAnyChecked = ParameterComparisonEntries.Any(entry => entry.IsChecked);

            AreAllChecked = areAllChecked ? true : (isAnyChecked ? default(bool?) : false);
            IsAnyChecked = isAnyChecked;
        }

        public IEnumerable<IImportOrPasteParameterComparisonEntry> GetCheckedEntries()
        {
            // Deferred query over the live collection: it throws if ParameterComparisonEntries is
            // null and reflects the check states at enumeration time.
            return ParameterComparisonEntries.Where(entry => entry.IsChecked);
        }

        public HashSet<IParameterAddress> GetCheckedEntriesAdresses()
        {
            // Materialises the checked addresses; entries with equal addresses collapse into one
            // set element.
            return GetCheckedEntries().Select(entry => entry.Address).ToHashSet();
        }

        /// <summary>
        /// Invoked on each check change, so the manager is resolved at that moment rather than when
        /// the factory is assigned.
        /// </summary>
        public Func<IDedicatedParameterListCopyPasteManager> DedicatedParameterListCopyPasteManager { get; set; }
    }
}
