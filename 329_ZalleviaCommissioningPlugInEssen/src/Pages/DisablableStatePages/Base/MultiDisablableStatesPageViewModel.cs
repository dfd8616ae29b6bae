/*
 * Keeps one DisablableStateControlViewModel for each named disablable item in an observable
 * collection and offers a page-wide manual disable/enable over all of the items. Changes to the
 * item collection flow through one handler, which tears down the view models of removed items and
 * creates, injects and, if the page is inactive, suspends view models for added ones. The handler
 * changes the view model list on the main thread. Replacing the whole collection is fed into the
 * same handler as a synthetic Replace, so old and new items are reconciled in one place.
 * Subclasses decide how the items are disabled and enabled by returning and accepting (item,
 * token) pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisablableStateControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Helpers = Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base
{
    public abstract class MultiDisablableStatesPageViewModel : PageViewModelBase, INeedResolveNeedsMethod
    {
        protected ObservableCollection<(string,IDisablable)> DisablableItems { get => _disablableItems; 
            set
            {
                if (Equals(value, _disablableItems))
                {
                    return;
                }

                // The old collection is captured before the field changes, so its handler can be
                // detached and its items reported as removed.
                var oldItems = DisablableItems;
                if (oldItems is {})
                {
                    oldItems.CollectionChanged -= HandleDisablableItemsCollectionChanged;
                }


                _disablableItems = value;

                if (value is {})
                {
                    value.CollectionChanged += HandleDisablableItemsCollectionChanged;
                }
                OnPropertyChanged();

                // A Replace event carries both the new tuples and the old tuples. A null
                // collection on either side becomes an empty list, so the handler sees nothing to
                // add or remove on that side.
                HandleDisablableItemsCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, (IList)(value?.ToList()) ?? Array.Empty<IDisablable>(),
                                   (IList)(oldItems?.ToList()) ?? Array.Empty<IDisablable>()));
            } }

        /// <summary>
        /// This list is bound to the UI and only changes on the main thread, through the
        /// dispatcher.
        /// </summary>
        public ObservableCollection<DisablableStateControlViewModel> DisablableStateControlViewModels { get; } = new();

        protected MultiDisablableStatesPageViewModel(bool showManualDisableEnableButtons)
        {
            ShowManualDisableEnableButtons = showManualDisableEnableButtons;
            DisableCommand = new Common.UI.WPF.Helpers.RelayCommand(o => DisableCommandExecute(), () => !IsManuallyDisabledByPage);
            EnableCommand = new Common.UI.WPF.Helpers.RelayCommand(o => EnableCommandExecute(), () => IsManuallyDisabledByPage);
        }

        public bool                                                        ShowManualDisableEnableButtons { get; }
        /// <summary>
        /// As in the single-item page, a null token list means the page has not disabled anything.
        /// </summary>
        private bool IsManuallyDisabledByPage => _disableTokens != null;

        public Action<object>        ResolveNeeds   { get; set; }
        public Common.UI.WPF.Helpers.RelayCommand  DisableCommand { get; }
        public Common.UI.WPF.Helpers.RelayCommand  EnableCommand  { get; }

        private void EnableCommandExecute()
        {
            if (_disableTokens == null)
            {
                return;
            }

            // The exact pairs returned by DisableMultiItems are passed back, so the subclass can
            // enable each item with its own token.
            EnableMultiItems(_disableTokens);
            _disableTokens = null;
            OnPropertyChanged(nameof(IsManuallyDisabledByPage));
            DisableCommand?.InvalidateCanExecuteAsync();
            EnableCommand?.InvalidateCanExecuteAsync();
        }

        private void DisableCommandExecute()
        {
            if (_disableTokens != null)
            {
                return;
            }

            // The returned sequence is stored as is. Whether it is re-evaluated when
            // EnableMultiItems enumerates it depends on what the subclass returns.
            _disableTokens = DisableMultiItems();
            OnPropertyChanged(nameof(IsManuallyDisabledByPage));
            DisableCommand?.InvalidateCanExecuteAsync();
            EnableCommand?.InvalidateCanExecuteAsync();
        }

        private void HandleDisablableItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset (from Clear) carries no old items, so every current view model is torn down.
            if ((e.Action == NotifyCollectionChangedAction.Reset
                     ? DisablableStateControlViewModels.Select(x => (IDisablable)x.DisablableItem).ToList()
                     : e.OldItems?.Cast<(string,IDisablable)>().Select(x => x.Item2)) is {} oldItems)
            {

                foreach (var oldItem in oldItems)
                {
                    // The view model is matched with == against the item, and only the first match
                    // is torn down.
                    if (DisablableStateControlViewModels?.FirstOrDefault(x => x.DisablableItem == oldItem) is {} disablableManagerControlViewModel)
                    {
                        // A view model that is still running is suspended before disposal. One
                        // that is already suspended is not suspended a second time.
                        if (!disablableManagerControlViewModel.IsSuspended)
                        {
                            disablableManagerControlViewModel.SuspendAsync();
                        }

                        disablableManagerControlViewModel.Dispose();

                        // The view model is disposed at once, but it is only removed from the
                        // bound list when the dispatcher runs.
                        ApplicationDispatcher.InvokeOnMainThread(() => DisablableStateControlViewModels.Remove(disablableManagerControlViewModel));
                    }
                }
            }

            if (e.NewItems?.Cast<(string, IDisablable)>() is { } newItems)
            {
                foreach (var newItem in newItems)
                {
                    // An item that already has a view model is skipped, so re-adding an item does
                    // not create a second control.
                    if (DisablableStateControlViewModels?.FirstOrDefault(x => x.DisablableItem == newItem.Item2) is null)
                    {
                        var disablableManagerControlViewModel = new DisablableStateControlViewModel
                                           { DisablableItem = newItem.Item2, DisplayName = newItem.Item1 };
                        ResolveNeeds?.Invoke(disablableManagerControlViewModel);

                        // Controls added while the page is inactive start suspended, so they match
                        // the rest of the page until Resume.
                        if (!IsActivated && !disablableManagerControlViewModel.IsSuspended)
                        {
                            disablableManagerControlViewModel.SuspendAsync();
                        }

                        ApplicationDispatcher.InvokeOnMainThread(() => DisablableStateControlViewModels?.Add(disablableManagerControlViewModel));
                    }
                }
            }
        }

        protected override void Resume()
        {
            base.Resume();
            // Resume and Suspend simply forward to every current control view model, and skip null
            // entries.
            if (DisablableStateControlViewModels is { } vms)
            {
                foreach (var vm in vms)
                {
                    vm?.ResumeAsync();
                }
            }
        }

        protected override void Suspend()
        {
            base.Suspend();
            if (DisablableStateControlViewModels is { } vms)
            {
                foreach (var vm in vms)
                {
                    vm?.SuspendAsync();
                }
            }
        }
        /// <summary>
        /// Receives the (item, token) pairs that DisableMultiItems produced earlier.
        /// </summary>
        protected abstract void EnableMultiItems(IEnumerable<(IDisablable disableObj, DisableToken disableToken)> disableTokens);

        /// <summary>
        /// Each returned pair records which item was disabled with which token. The page keeps this
        /// sequence until Enable hands it back.
        /// </summary>
        protected abstract IEnumerable<(IDisablable disableObj, DisableToken disableToken)> DisableMultiItems();

        private IEnumerable<(IDisablable, DisableToken)> _disableTokens;
        private ObservableCollection<(string,IDisablable)> _disablableItems;
    }
}
