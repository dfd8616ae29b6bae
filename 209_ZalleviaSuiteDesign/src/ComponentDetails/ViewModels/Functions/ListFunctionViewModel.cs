/*
 * Holds a list of child function view models that are navigated like a menu. Activating the list
 * shows it in the function host and records it as its parent list's SelectedFunction. Children
 * must name this list as their previous function, which lets NavigateBackCommand return to the
 * parent. On the first IsActive change with items present, the first filtered item is selected.
 * Reset and ClearItems undo that, so a later change selects again. Focus is requested by pulsing
 * SetFocusToList on the UI dispatcher.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions
{
    public class ListFunctionViewModel : BaseListItemFunctionViewModel
    {
        private BaseListItemFunctionViewModel _selectedItem;
        private bool _setFocusToList;
        /// <summary>
        /// Captured at construction, so the instance must be created on the UI thread whose
        /// dispatcher later runs the focus pulses and item clearing.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public ListFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, string title, string automationId)
            : base(functionHost, previousFunctionViewModel, automationId)
        {
            Items = new ObservableCollection<BaseListItemFunctionViewModel>();
            FilteredItems = new ListCollectionView(Items);

            InitialSelection = true;
            ActivateOnSelection = false;

            Title = !string.IsNullOrEmpty(title) ? title : "BaseList";
            
            ActivateSelectedItemCommand = new RelayCommand(ActivateSelectedItemAction);
            FocusSelectedItemCommand = new RelayCommand(FocusSelectedItemAction);
            NavigateBackCommand = new RelayCommand(NavigateBackAction);
        }

        public bool ActivateOnSelection { get; set; }

        protected bool Initialized { get; private set; }

        /// <summary>
        /// Sets SetFocusToList to true and then to false in two queued Input-priority dispatcher
        /// calls. A view watching the property therefore sees a change on every call, even if focus
        /// was requested before. Because this is async void, callers do not wait for either step.
        /// </summary>
        public override async void SetFocus()
        {
            await _uiContext.Dispatcher.InvokeAsync(() => SetFocusToList = true, System.Windows.Threading.DispatcherPriority.Input);
            await _uiContext.Dispatcher.InvokeAsync(() => SetFocusToList = false, System.Windows.Threading.DispatcherPriority.Input);
        }

        public ICommand ActivateSelectedItemCommand { get; }

        public ICommand FocusSelectedItemCommand { get; }

        public ICommand NavigateBackCommand { get; }

        public ObservableCollection<BaseListItemFunctionViewModel> Items { get; }

        public ListCollectionView FilteredItems { get; }

        public bool InitialSelection { get; set; }

        public BaseListItemFunctionViewModel SelectedFunction
        {
            get => _selectedItem;
            set
            {
                // Reassigning the same item returns early, so activation on selection does not
                // repeat.
                if (_selectedItem == value)
                    return;

                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedFunction));

                if (ActivateOnSelection)
                {
                    // With ActivateOnSelection on, choosing an item runs its ActivateCommand
                    // straight away.
                    ActivateSelectedItemCommand.Execute(null);
                }
            }
        }

        public void SetInitialSelection()
        {
            // Picks the first item in the view's current filter and sort order, not the first in
            // Items. Nothing happens when the view is empty or InitialSelection is false.
            if (FilteredItems.Count > 0 && InitialSelection)
                SelectedFunction = FilteredItems.Cast<BaseListItemFunctionViewModel>().First();
        }
        
        public override void Reset()
        {
            base.Reset();
            Initialized = false;
        }
        
        public bool SetFocusToList
        {
            get => _setFocusToList;
            set => SetProperty(ref _setFocusToList, value);
        }

        public void AddItem(BaseListItemFunctionViewModel item)
        {
            // A null item also fails this test and throws ArgumentException.
            if (item?.PreviousFunctionViewModel != this)
                throw new System.ArgumentException("The ItemsList only accepts IFunctionViewModels that have this instance as the PreviousFunctionViewModel");

            Items.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            ClearItems();
            base.Dispose(disposing);
        }
        
        public virtual void ClearItems()
        {
            // When called from another thread, this reruns itself synchronously on the captured UI
            // dispatcher, because Items is viewed through a ListCollectionView.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(ClearItems);
                return;
            }

            if (Items != null)
            {     
                // Each child is disposed before the collection is cleared.
                foreach (var item in Items)
                    item.Dispose();
                Items.Clear();
            }

            Initialized = false;
        }

        private void FocusSelectedItemAction(object o)
        {
            if (SelectedFunction != null)
                SetFocus();
        }

        private void ActivateSelectedItemAction(object o)
        {
            if (SelectedFunction != null)
                SelectedFunction.ActivateCommand.Execute(null);
        }

        private void NavigateBackAction(object obj)
        {
            _functionHost.SetContent(PreviousFunctionViewModel, true);
            SetFocus();
        }

        /// <summary>
        /// This list is marked as its parent's selection before it is shown, so navigating back to
        /// the parent finds it selected.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);

            if (PreviousFunctionViewModel is ListFunctionViewModel parent)
                parent.SelectedFunction = this;

            _functionHost.SetContent(this, true);
        }

        protected override void IsActiveChanged()
        {
            // Initialization waits until the view has items. An IsActive change on an empty list
            // leaves Initialized false, so the first selection happens on a later change once
            // items exist.
            if (!Initialized)
            {
                if (FilteredItems.Count > 0)
                {
                    SetInitialSelection();
                    Initialized = true;
                }
            }

            if (IsActive)
                SetFocus();

            base.IsActiveChanged();
        }
    }
}
