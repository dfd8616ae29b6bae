/*
 * Runs a two-step popup wizard for picking a mounting kit: a list step that loads, searches and
 * ranks kits, and a candidate step that starts out visited and valid. The wizard holds the
 * selection, and the list step reads and writes it through its Parent. PrepareNextItem copies the
 * list step's selection over when that step moves on. Setting SearchText re-runs the list step's
 * Search, and each UpdateRecommendationsMessage from the message hub re-marks and reorders the
 * listed kits. Apply publishes the chosen kit first as a changed message and then as a configured
 * message.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Model;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Helpers;

using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{    
    public class MountingKitWizard : BaseWizard, IHaveSelectedPart
    {
        /// <summary>
        /// Wizard page that shows the selectable kits. Items is rebuilt either by Search or by a
        /// recommendation update, and both place the kit with Id 6 first, then recommended kits,
        /// then the rest.
        /// </summary>
        public class MountingKitListStep : ChildWizardViewModel
        {
            /// <summary>
            /// Cache of every kit from the service, filled on the first Search and cleared again by
            /// ResetItems.
            /// </summary>
            private ICollection<IMountingKit> _items;

            private readonly IDriveComponentService _service;

            private IMessageHub _messageHub;

            private readonly ConfiguredPartFactory _configuredPartFactory;

            public ICollection<ConfiguredMountingKit> Items { get; set; } = new ObservableCollection<ConfiguredMountingKit>();

            public MountingKitListStep(IDriveComponentService service, IMessageHub messageHub, Action<IWizardViewModel> prepareNextItemAction, ConfiguredPartFactory configuredPartFactory) : base (prepareNextItemAction)
            {
                Title = Localisation.Translation.ServoDriveListStepsTitleText;
                _service = service;

                _messageHub = messageHub;
                _configuredPartFactory = configuredPartFactory;


                // The Result call blocks until the service has returned all kits; the projection
                // into configured kits only runs when the ObservableCollection below enumerates
                // the query.
                var res = from c in _service.GetAllAsync<IMountingKit>().Result select _configuredPartFactory.NewConfiguredMountingKit(c);

                // When ApplicationDispatcher.Current is null, CheckAccess yields null and falls to
                // false, and the null-conditional Invoke then does nothing, so without a
                // dispatcher the clear is skipped.
                if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                    // We are calling the object from the UI-Thread
                    Items.Clear();
                else
                {
                    ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        Items.Clear();
                    });
                }
                Items = new ObservableCollection<ConfiguredMountingKit>(res);

                // Outside developer mode only released kits pass the filter in Search.
                ShowOnlyReleased = !service.IsDeveloperModeEnabled;

                // Recommendation updates are marshalled onto the dispatcher, so inside
                // SetRecommendedMountingKits the CheckAccess checks take the direct branch.
                _messageHub.Subscribe<UpdateRecommendationsMessage>(m =>
                {
                    ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        SetRecommendedMountingKits(m.PayLoad);
                    });
                });
            }

            /// <summary>
            /// Takes a snapshot of Items, marks recommendations on it, then refills Items from the
            /// snapshot without integrated kits and without kits whose PartNumber is "0".
            /// </summary>
            private void SetRecommendedMountingKits(DriveComponentSet components)
            {

                var list = Items.ToList();

                // With no motor or no axis in the set the list is empty, so every kit ends up not
                // recommended; otherwise the service is queried with motor, axis and gear, and the
                // call blocks on its Result.
                _recommendedIds = components.Motor == null || components.Axis == null ? new List<int>() : _service.GetSuitableMountingKitIdsAsync(components.Motor, components.Axis, components.RelevantGear).Result.ToList();

                list.ForEach(m =>
                {
                    // The kit with Id 6 is never marked recommended, even when the service returns
                    // its Id.
                    m.IsRecommended = _recommendedIds.Contains(m.MountingKit.Id) && m.MountingKit.Id != 6;
                });

                if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                    // We are calling the object from the UI-Thread
                    Items.Clear();
                else
                {
                    ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        Items.Clear();
                    });
                }

                // Sort keys: Id 6 gets 0, recommended kits 1, the rest 2. For kits with Ids 3, 6
                // and 9 where only 9 is recommended, the order is 6, 9, 3; OrderBy is stable, so
                // ties keep their order from the snapshot.
                foreach (ConfiguredMountingKit item in list.Where(x => !x.MountingKit.IsIntegrated && x.MountingKit.PartNumber != "0").OrderBy(i=> i.MountingKit.Id == 6 ? 0 : i.IsRecommended ? 1 : 2))
                {
                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                        // We are calling the object from the UI-Thread
                        Items.Add(item);
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() =>
                        {
                            Items.Add(item);
                        });
                    }
                }
            }

            public bool ShowOnlyReleased { get; set; }

            private List<int> _recommendedIds = new List<int>();

            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentMountingKit);

            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep);

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }


            /// <summary>
            /// Returns early unless the parameter is the kit that is already current; only then is
            /// the selection written and the next step invoked.
            /// </summary>
            private void SetCurrentMountingKit(object parameter)
            {
                if(parameter != CurrentMountingKit)
                    return;

                CurrentMountingKit = parameter as ConfiguredMountingKit;
                
                InvokeGoToNextStep();
            }


            public ConfiguredMountingKit CurrentMountingKit
            {
                // The selection lives on the parent wizard; with no MountingKitWizard parent the
                // getter returns null.
                get => (Parent as MountingKitWizard)?.CurrentMountingKit;
                set
                {
                    // A non-null value is swapped for the matching instance in Items by IdentCode,
                    // so the parent always holds a listed instance. When nothing matches, the
                    // parent gets null, yet IsValid and WasVisited still become true because they
                    // test value.
                    if (value == null)
                        ((MountingKitWizard)Parent).CurrentMountingKit = null;
                    else 
                        ((MountingKitWizard)Parent).CurrentMountingKit = Items?.FirstOrDefault(
                            i => value.MountingKit != null &&  i?.MountingKit != null && Equals(i.MountingKit.IdentCode,
                                value.MountingKit.IdentCode));
                    OnPropertyChanged(nameof(CurrentMountingKit));
                    WasVisited = IsValid = value != null;
                }
            }


            private readonly object _searchTextLock = new object();

            /// <summary>
            /// Rebuilds Items from the cached kits. The lock keeps two concurrent searches from
            /// interleaving their clear and add steps, and a null search text leaves Items as it
            /// was.
            /// </summary>
            public void Search(string searchText)
            {
                lock (_searchTextLock)
                {
                    if (searchText == null) 
                        return;

                    var mountingKits = _items ?? (_items = _service.GetAllAsync<IMountingKit>().Result.ToList());

                    if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                        // We are calling the object from the UI-Thread
                        Items.Clear();
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() =>
                        {
                            Items.Clear();
                        });
                    }

                    List<ConfiguredMountingKit> results = new List<ConfiguredMountingKit>();

                    // The Released test passes every kit when ShowOnlyReleased is false and only
                    // released kits when it is true; integrated kits are always dropped, and the
                    // rest are sorted by Family and then IdentCode.
                    foreach (IMountingKit mountingKit in
                        mountingKits
                            .Where(x => x.Released || x.Released == ShowOnlyReleased)
                            .Where(x => !x.IsIntegrated)
                            .OrderBy(x => x.Family)
                            .ThenBy(x => x.IdentCode))
                    {
                        if (!searchText.Equals(string.Empty))
                        {
                            int notShownId = 6;
                            // For non-empty text, kits other than Id 6 match case-insensitively on
                            // IdentCode or PartNumber.
                            if (!string.IsNullOrEmpty(mountingKit.IdentCode) && mountingKit.IdentCode.ToLower().Contains(searchText.ToLower()) && mountingKit.Id != notShownId ||
                                !string.IsNullOrEmpty(mountingKit.PartNumber) && mountingKit.PartNumber.ToLower().Contains(searchText.ToLower()) && mountingKit.Id != notShownId)
                            {
                                results.Add(_configuredPartFactory.NewConfiguredMountingKit(mountingKit));
                            }

                            // The kit with Id 6 is matched on the localised UserDefinedAxisLinear
                            // text instead of its own codes.
                            if (mountingKit.Id == notShownId && Localisation.Translation.UserDefinedAxisLinear.ToLower().Contains(searchText.ToLower()))
                            {
                                results.Add(_configuredPartFactory.NewConfiguredMountingKit(mountingKit));
                            }
                        }
                        else
                        {
                            // With empty text, Contains of an empty string is true, so every kit
                            // with a non-empty IdentCode or PartNumber is listed, Id 6 included.
                            if (!string.IsNullOrEmpty(mountingKit.IdentCode) && mountingKit.IdentCode.ToLower().Contains(searchText.ToLower()) ||
                                !string.IsNullOrEmpty(mountingKit.PartNumber) && mountingKit.PartNumber.ToLower().Contains(searchText.ToLower()))
                            {
                                results.Add(_configuredPartFactory.NewConfiguredMountingKit(mountingKit));
                            }
                        }
                    }

                    results.ForEach(i =>
                    {
                        // Recommendation marks come from the last recommendation update, so a
                        // search keeps them.
                        i.IsRecommended = _recommendedIds.Contains(i.MountingKit.Id) && i.MountingKit.Id != 6;
                    });

                    foreach (ConfiguredMountingKit item in results.OrderBy(i => i.MountingKit.Id == 6 ? 0 : i.IsRecommended ? 1 : 2))
                    {
                        if (ApplicationDispatcher.Current?.CheckAccess() ?? false)
                            // We are calling the object from the UI-Thread
                            Items.Add(item);
                        else
                        {
                            ApplicationDispatcher.Current?.Invoke(() =>
                            {
                                Items.Add(item);
                            });
                        }
                    }
                }
            }

            /// <summary>
            /// Clearing the cache makes the next Search reload all kits from the service and apply
            /// the parent's current search text.
            /// </summary>
            internal async void ResetItems()
            {
                _items = null;
                Search((Parent as MountingKitWizard)?.SearchText);
            }
        }

        public class MountingKitCandidateStep : ChildWizardViewModel
        {
            public MountingKitCandidateStep() : base(_ => { })
            {
                Title = Localisation.Translation.ServoDriveCandidateStepsTitleText;
                IsValid = true;
                WasVisited = true;
            }
        }

        public string Header => Localisation.Translation.MountingKitWizardHeaderText;

        public string ApplyText => Localisation.Translation.MountingKitWizardApplyText;

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set
            {
                // The equality check means the constructor's assignment of an empty string, which
                // differs from the initial null, is what fills the list for the first time.
                if (value == _searchText) return;
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));

                ListStepInstance?.Search(_searchText);
            }
        }

        public bool IsInListStep => CurrentWizardViewModel is MountingKitListStep;

        private IMessageHub _messageHub;

        /// <summary>
        /// Both messages carry the same kit and wizard, and the changed message is published before
        /// the configured message.
        /// </summary>
        protected override void Apply()
        {
            _messageHub.Publish(new MountingKitChangedMessage(CurrentMountingKit, this));
            _messageHub.Publish(new MountingKitConfiguredMessage(CurrentMountingKit, this));
        }


        private ConfiguredMountingKit _currentMountingKit;
        public ConfiguredMountingKit CurrentMountingKit
        {
            get => _currentMountingKit;
            set
            {
                _currentMountingKit = value;

                // A kit that is not yet loaded is replaced by the service lookup on IdentCode and
                // PartNumber; IsLoaded then stops the lookup from running again for that instance.
                if (_currentMountingKit != null && !_currentMountingKit.IsLoaded)
                {
                    _currentMountingKit.MountingKit = _service.FindById<IMountingKit>(_currentMountingKit.MountingKit.IdentCode, _currentMountingKit.MountingKit.PartNumber);

                    _currentMountingKit.IsLoaded = true;
                }

                // SelectedPart is derived from CurrentMountingKit, so it needs its own
                // notification.
                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentMountingKit));
            }
        }

        public ConfiguredDevice SelectedPart => CurrentMountingKit;

        private IDriveComponentService _service;
        private Func<IMountingKit, bool> _filter;

        public Func<IMountingKit, bool> Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                // Single throws unless exactly one list step is present in WizardViewModels.
                WizardViewModels.OfType<MountingKitListStep>().Single().ResetItems();
            }
        }

        public MountingKitWizard(IMessageHub messageHub, IDriveComponentService service, ConfiguredPartFactory configuredPartFactory)
        {
            // PrepareNextItem is handed to the list step so that the wizard takes over its
            // selection when the step advances.
            ListStepInstance = new MountingKitListStep(service, messageHub, PrepareNextItem, configuredPartFactory);
            CandidateStepInstance = new MountingKitCandidateStep();

            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ListStepInstance,
                CandidateStepInstance
            };

            _service = service;

            // Each child step gets this wizard as Parent, which the list step needs before
            // CurrentMountingKit or ResetItems can reach the wizard.
            WizardViewModels.ToList().ForEach(v => (v as ChildWizardViewModel).Parent = this);

            _messageHub = messageHub;

            // Triggers the first Search through the SearchText setter, after the steps and their
            // parents are set up.
            SearchText = string.Empty;
        }

        private void PrepareNextItem(IWizardViewModel model)
        {
            // Models other than the list step yield null, which clears the wizard's selection.
            var c = model as MountingKitListStep;

            CurrentMountingKit = c?.CurrentMountingKit;
        }


        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged(nameof(IsInListStep));
            // Entering the list step resets its visited state; entering the candidate step marks
            // the list step as visited.
            if (CurrentWizardViewModel is MountingKitListStep a)
            {
                a.WasVisited = false;
            }

            if (CurrentWizardViewModel is MountingKitCandidateStep)
            {
                ListStepInstance.WasVisited = true;
            }
        }

        public MountingKitCandidateStep CandidateStepInstance { get; set; }
        public MountingKitListStep ListStepInstance { get; set; }
    }
}
