/*
 * Shows the custom views held by an ICustomViewManager as a list of CustomViewManagerItem entries
 * for one wizard step, and keeps that list matched to the manager's CustomViewList. The
 * constructor fills the list once. The create command and each item's delete callback call
 * RefreshCustomViews again. Entries are matched by Guid id, so items whose views still exist are
 * kept rather than rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordCustomViewManagerWizardViewModel : ViewModelBase, IWizardViewModel
    {
        private readonly ICustomViewManager _customViewManager;

        public TraceRecordCustomViewManagerWizardViewModel(
            string parentName,
            ICustomViewManager customViewManager)
        {
            Title = parentName;
            _customViewManager = customViewManager;

            // AddMissingViews appends new items at the end of CustomViews, so selecting the last
            // row of a ListView passed as the parameter selects the view just created and scrolls
            // to it.
            CreateViewCommand = new RelayCommand(
                parameter =>
                    {
                        customViewManager.AddCustomViewForSelectedParent();
                        RefreshCustomViews();
                        if (parameter is System.Windows.Controls.ListView listView)
                        {
                            listView.SelectedIndex = listView.Items.Count - 1;
                            listView.ScrollIntoView(listView.SelectedItem);
                        }
                    }, null);

            RefreshCustomViews();
        }

        public RelayCommand CreateViewCommand { get; private set; }

        public ObservableCollection<CustomViewManagerItem> CustomViews { get; } =
            new ObservableCollection<CustomViewManagerItem>();

        #region Implementation of IWizardViewModel

        public event EventHandler GoToNextStep;
        public event EventHandler IsValidChanged;
        public event EventHandler WasVisitedChanged;
        public event EventHandler ShowNextButtonChanged;

        public string Title { get; set; }

        public bool IsValid => true;

        public bool ShowNextButton { get; }

        public RelayCommand ForceNextRelayCommand { get; }

        public string Description { get; set; }

        public bool IsInEdit { get; set; }

        public bool WasVisited { get; set; }

        public bool IsActiveStep { get; set; }

        public void Dispose()
        {
            Dispose(true);
        }

        public void ResetToInitialState()
        {
        }

        #endregion

        private void CustomViewDeletedCallBack()
        {
            RefreshCustomViews();
        }

        /// <summary>
        /// Adding then removing by id leaves one item per current view. For example, items {A,B}
        /// against the list {B,C} add C and then drop A, which leaves B,C.
        /// </summary>
        private void RefreshCustomViews()
        {
            var views = _customViewManager.CustomViewList;
            
            AddMissingViews(views);
            RemoveObsoleteViews(views);
        }
        
        private void AddMissingViews(IEnumerable<ITraceRecordCustomView> views)
        {
            // The set of ids is taken before any additions, so each view found missing is added
            // once in this pass.
            var existingIds = new HashSet<Guid>(CustomViews.Select(o => o.Id));
            var missingViews = views.Where(view => !existingIds.Contains(view.Id)).ToList();

            foreach (var view in missingViews)
            {
                // Each item gets the parent name and a callback, so a deletion made from the item
                // refreshes this list.
                var viewModel = new CustomViewManagerItem(Title, _customViewManager, view)
                                    {
                                        DeleteCustomViewCallBack = CustomViewDeletedCallBack
                                    };
                CustomViews.Add(viewModel);
            }

            if (missingViews.Any())
            {
                OnPropertyChanged(nameof(CustomViews));
            }
        }

        private void RemoveObsoleteViews(IEnumerable<ITraceRecordCustomView> views)
        {
            var viewIds = new HashSet<Guid>(views.Select(v => v.Id));
            // Materialised with ToList because removing from CustomViews while enumerating it
            // would throw.
            var obsoleteViewModels = CustomViews.Where(item => !viewIds.Contains(item.Id)).ToList();

            foreach (var viewModel in obsoleteViewModels)
            {
                CustomViews.Remove(viewModel);
            }

            if (obsoleteViewModels.Count > 0)
            {
                OnPropertyChanged(nameof(CustomViews));
            }
        }
    }
}
