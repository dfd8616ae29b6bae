/*
 * Runs a two-step popup wizard for picking an axis. The first step is a list step that searches
 * and selects axes; the second is a candidate step whose validity follows the chosen axis. The
 * wizard owns the current axis, and the list step reads and writes it through its Parent
 * reference, which the constructor sets on both steps. Assigning the current axis loads its full
 * data from the component service the first time and keeps the candidate step's IsValid in sync
 * through a PropertyChanged subscription. Search text set on the wizard refilters the list step's
 * Items, and Apply publishes the chosen axis on the message hub.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.DriveConfiguration.Messaging;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards;
using Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public class AxisWizard : BaseWizard, IHaveSelectedPart
    {
        #region private fields

        private string _searchText;
        private IMessageHub _messageHub;
        private ConfiguredAxis _currentAxis;
        private IDriveComponentService _service;

        #endregion

        #region constructors

        public AxisWizard(IMessageHub messageHub,
            IDriveComponentService service, ConfiguredPartFactory configuredPartFactory)
        {
            // The list step runs this action when it advances. The step's CurrentAxis reads this
            // wizard's CurrentAxis, so the assignment below re-runs the CurrentAxis setter: it
            // re-attaches the handler, raises the change notifications and recomputes the
            // candidate step's validity.
            AxisListStepInstance = new AxisListStep(service, messageHub, model =>
            {
                AxisListStep step = model as AxisListStep;
                if (CurrentAxis != step?.CurrentAxis)
                {
                    step?.CurrentAxis.ResetToDefault();
                }

                CurrentAxis = step?.CurrentAxis;
            }, configuredPartFactory);
            CandidateStepInstance = new CandidateStep();

            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                AxisListStepInstance,
                CandidateStepInstance
            };
            _service = service;
            // Both steps are built before Parent is assigned here, so anything a step reads from
            // Parent inside its own constructor sees null. The cast expects every step to derive
            // from ChildWizardViewModel.
            WizardViewModels.ToList().ForEach(v => (v as ChildWizardViewModel).Parent = this);

            _messageHub = messageHub;
            // _searchText starts as null, so this assignment passes the equality check and runs
            // the first Search with empty text. That Search replaces the unfiltered Items built by
            // the list step's constructor with the filtered, sorted list.
            SearchText = string.Empty;
        }

        #endregion

        #region IWizard implementation

        public new string Header => Translation.AxisWizardHeaderText;

        public string ApplyText => Translation.AxisWizardApplyText;

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Assigning the same text again skips both the notification and the re-search.
                if (value == _searchText)
                {
                    return;
                }
                _searchText = value;
                OnPropertyChanged();
                AxisListStepInstance?.Search(_searchText);
            }
        }

        public bool IsInListStep => CurrentWizardViewModel is AxisListStep;

        public ConfiguredAxis CurrentAxis
        {
            get => _currentAxis;
            set
            {
                // The handler is moved from the old axis to the new one, so only the current axis
                // can change the candidate step's validity.
                if (_currentAxis != null)
                {
                    _currentAxis.PropertyChanged -= CurrentAxisOnPropertyChanged;
                }

                _currentAxis = value;

                if (_currentAxis != null)
                {
                    _currentAxis.PropertyChanged += CurrentAxisOnPropertyChanged;
                }

                // A ConfiguredAxis is loaded only once: IsLoaded stays true on that instance, so
                // selecting it again does not call the service.
                if (_currentAxis != null && !_currentAxis.IsLoaded)
                {
                    // The Axis on the instance is replaced with the one FindById returns for the
                    // existing Axis's TypeCode and PartNumber.
                    _currentAxis.Axis = _service.FindById<IAxis>(_currentAxis.Axis.TypeCode, _currentAxis.Axis.PartNumber);
                    _currentAxis.IsLoaded = true;
                }

                OnPropertyChanged(nameof(SelectedPart));
                OnPropertyChanged(nameof(CurrentAxis));
                // The handler treats an empty property name like a change to every property. So
                // IsValid on the candidate step is recomputed even when the new axis is null or
                // has raised no event itself.
                CurrentAxisOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        public ConfiguredDevice SelectedPart => CurrentAxis;

        private void CurrentAxisOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a change to every property (empty name) or to IsValid matters here. A null
            // CurrentAxis gives false, because null == true is false.
            if (Equals(propertyChangedEventArgs.PropertyName, string.Empty) || Equals(propertyChangedEventArgs.PropertyName, nameof(CurrentAxis.IsValid)))
            {
                if (CandidateStepInstance != null)
                {
                    CandidateStepInstance.IsValid = CurrentAxis?.IsValid == true;
                }
            }
        }

        /// <summary>
        /// Publishes the result of Clone() rather than CurrentAxis itself. The same cloned instance
        /// goes into both messages, AxisChangedMessage first.
        /// </summary>
        protected override void Apply()
        {
            var axis = CurrentAxis.Clone() as ConfiguredAxis;

            _messageHub.Publish(new AxisChangedMessage(axis));
            _messageHub.Publish(new AxisConfiguredMessage(axis));
        }

        /// <summary>
        /// WasVisited is false while the list step is shown and set to true once the candidate step
        /// is reached. IsInListStep is re-raised because it is computed from
        /// CurrentWizardViewModel.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            OnPropertyChanged(nameof(IsInListStep));
            if (CurrentWizardViewModel is AxisListStep)
            {
                (CurrentWizardViewModel as AxisListStep).WasVisited = false;
            }

            if (CurrentWizardViewModel is CandidateStep)
            {
                AxisListStepInstance.WasVisited = true;
            }
        }

        public AxisListStep AxisListStepInstance { get; set; }

        public CandidateStep CandidateStepInstance { get; set; }

        /// <summary>
        /// Holds the displayed Items and rebuilds them on Search. When an axis is chosen, it maps
        /// it onto the matching Items entry, which then becomes the parent wizard's CurrentAxis.
        /// </summary>
        public class AxisListStep : ChildWizardViewModel
        {
            #region private fields

            /// <summary>
            /// Full axis list fetched on the first Search and reused by every later Search, so the
            /// service is queried only once for searching.
            /// </summary>
            private ICollection<IAxis> _items;
            private IDriveComponentService _service;
            private readonly ConfiguredPartFactory _configuredPartFactory;
            /// <summary>
            /// Serialises Search calls so that two searches cannot clear and refill Items at the
            /// same time.
            /// </summary>
            private readonly object _searchTextAxisLock = new object();
            private IMessageHub _messageHub;

            #endregion

            #region constructors
            public AxisListStep(IDriveComponentService service, IMessageHub messageHub, Action<IWizardViewModel> prepareNextItemAction, ConfiguredPartFactory configuredPartFactory) : base(prepareNextItemAction)
            {
                Title = Translation.ServoDriveListStepsTitleText;

                _service = service;
                _messageHub = messageHub;
                _configuredPartFactory = configuredPartFactory;

                // Blocks on GetAllAsync through Result and fills Items with every axis,
                // unfiltered; the wizard's first SearchText assignment then rebuilds this list.
                Items = new ObservableCollection<ConfiguredAxis>(_service.GetAllAsync<IAxis>().Result.Select(c => _configuredPartFactory.NewConfiguredAxis(c)));
                // Unreleased axes are hidden by default and shown only when the service reports
                // developer mode.
                ShowOnlyReleased = !service.IsDeveloperModeEnabled;
            }
            #endregion

            #region configurationSetter
            private void SetRecommendedMountingKits()
            {

            }
            #endregion

            public bool ShowOnlyReleased { get; set; }

            public ICollection<ConfiguredAxis> Items { get; set; } = new ObservableCollection<ConfiguredAxis>();
            public ICommand ItemSelectCommand => new RelayCommand(SetCurrentAxis);
            public ICommand InvokeNextStepCommand => new RelayCommand(InvokeNextStep);

            private void InvokeNextStep(object parameter)
            {
                InvokeGoToNextStep();
            }

            private void SetCurrentAxis(object parameter)
            {
                // The parameter is typed object, so this is a reference comparison. Only an item
                // that is already the wizard's current axis gets past it.
                if (parameter != CurrentAxis)
                {
                    return;
                }
                // Assigning a clone goes through the setter below. The setter looks up the Items
                // entry with the same IdentCode and PartNumber and copies the clone's settings
                // onto that entry.
                CurrentAxis = (parameter as ConfiguredAxis)?.Clone() as ConfiguredAxis;
                InvokeGoToNextStep();
            }

            public override void SelectionChanged(object selectedObject)
            {
                // Only ConfiguredAxis selections publish AxisSelectedMessage; null or other
                // objects are ignored.
                var axis = selectedObject as ConfiguredAxis;
                if (axis != null)
                {
                    _messageHub.Publish(new AxisSelectedMessage(axis));
                }
            }

            public ConfiguredAxis CurrentAxis
            {
                get => (Parent as AxisWizard)?.CurrentAxis;
                set
                {

                    // A null value clears the wizard's axis. Because value is null, WasVisited and
                    // IsValid also become false below.
                    if (value == null)
                    {
                        (Parent as AxisWizard).CurrentAxis = null;
                    }
                    else
                    {
                        // The first Items entry whose Axis IdentCode and PartNumber both equal
                        // those of value is used. If nothing in the current, possibly filtered,
                        // Items matches, the wizard's CurrentAxis becomes null.
                        ConfiguredAxis newAxis = null;
                        foreach (var axis in Items)
                        {
                            if (axis.Axis?.IdentCode == value.Axis?.IdentCode)
                            {
                                if (axis.Axis?.PartNumber == value.Axis?.PartNumber)
                                {
                                    newAxis = axis;
                                    break;
                                }
                            }
                        }
                        (Parent as AxisWizard).CurrentAxis = newAxis;
                        // The wizard setter has already run its one-time load for the entry. The
                        // settings of value (setup, units, stroke, feed constant, ident code,
                        // unlimited flag) are then copied over the loaded entry.
                        if (newAxis != null)
                        {
                            (Parent as AxisWizard).CurrentAxis.Setup = value.Setup;
                            (Parent as AxisWizard).CurrentAxis.UserUnit = value.UserUnit;
                            (Parent as AxisWizard).CurrentAxis.WorkingStrokeWrapper = value.WorkingStrokeWrapper;
                            (Parent as AxisWizard).CurrentAxis.WorkingStrokeMM = value.WorkingStrokeMM;
                            (Parent as AxisWizard).CurrentAxis.WorkingStrokeU = value.WorkingStrokeU;
                            (Parent as AxisWizard).CurrentAxis.FeedConstant = value.FeedConstant;
                            (Parent as AxisWizard).CurrentAxis.AxisIdentCode = value.AxisIdentCode;
                            (Parent as AxisWizard).CurrentAxis.Unlimited = value.Unlimited;
                        }
                    }
                    OnPropertyChanged(nameof(CurrentAxis));
                    // Both flags follow whether value is non-null, not whether a matching entry
                    // was found.
                    WasVisited = IsValid = value != null;
                }
            }

            /// <summary>
            /// Rebuilds Items from the cached axis list for the given text. A null text leaves
            /// Items unchanged.
            /// </summary>
            public void Search(string searchText)
            {
                lock (_searchTextAxisLock)
                {
                    if (searchText == null)
                    {
                        return;
                    }
                    var list = _items ?? (_items = _service.GetAllAsync<IAxis>().Result.ToList());

                    // Items is changed directly when the caller is already on the dispatcher's
                    // thread, and through Invoke otherwise. Each Add below repeats this pattern.
                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                    {
                        Items.Clear();
                    }
                    else
                    {
                        ApplicationDispatcher.Current?.Invoke(() =>
                    {
                        Items.Clear();
                    });
                    }

                    // Released axes always pass. Unreleased ones pass only when ShowOnlyReleased
                    // is false. The order puts user-defined axes first, because false sorts before
                    // true for !IsUserDefinedAxis, then sorts by Family and then by Size.
                    foreach (var axis in list
                        .Where(x => x.Released || x.Released == ShowOnlyReleased)
                        .OrderBy(x => !x.IsUserDefinedAxis)
                        .ThenBy(x => x.Family)
                        .ThenBy(x => x.Size))
                    {
                        var configAxis = _configuredPartFactory.NewConfiguredAxis(axis);

                        // Matching is case-insensitive because both sides are lowercased. An axis
                        // is listed if its IdentCode matches under IdentCodeContains or its
                        // PartNumber contains the text.
                        if (!searchText.Equals(string.Empty))
                        {
                            if (!string.IsNullOrEmpty(axis.IdentCode) && IdentCodeContains(axis.IdentCode.ToLower(), searchText.ToLower())
                                || (!string.IsNullOrEmpty(axis.PartNumber) && axis.PartNumber.ToLower().Contains(searchText.ToLower())))
                            {
                                if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                {
                                    Items.Add(configAxis);
                                }
                                else
                                {
                                    ApplicationDispatcher.Current?.Invoke(() =>
                                {
                                    Items.Add(configAxis);
                                });
                                }
                            }
                            else if (axis.Id == 6)
                            {
                                // The axis with Id 6 that did not match by code is matched instead
                                // against the translated UserDefinedAxisLinear text.
                                if (Translation.UserDefinedAxisLinear.ToLower().Contains(searchText.ToLower()))
                                {
                                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                    {
                                        Items.Add(configAxis);
                                    }
                                    else
                                    {
                                        ApplicationDispatcher.Current?.Invoke(() =>
                                    {
                                        Items.Add(configAxis);
                                    });
                                    }
                                }
                            }
                            else if (axis.Id == 46)
                            {
                                // Likewise, the axis with Id 46 is matched against the translated
                                // UserDefinedAxisRotative text.
                                if (Translation.UserDefinedAxisRotative.ToLower().Contains(searchText.ToLower()))
                                {
                                    if (ApplicationDispatcher.Current?.CheckAccess() == true)
                                    {
                                        Items.Add(configAxis);
                                    }
                                    else
                                    {
                                        ApplicationDispatcher.Current?.Invoke(() =>
                                    {
                                        Items.Add(configAxis);
                                    });
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(axis.IdentCode) || !string.IsNullOrEmpty(axis.PartNumber))
                        {
                            // With empty search text, every axis that has an IdentCode or a
                            // PartNumber is listed; axes with neither are dropped.
                            if (ApplicationDispatcher.Current?.CheckAccess() == true)
                            {
                                Items.Add(configAxis);
                            }
                            else
                            {
                                ApplicationDispatcher.Current?.Invoke(() =>
                                {
                                    Items.Add(configAxis);
                                });
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Codes without "%%" use a plain substring test. Codes with "%%" are compared segment
            /// by segment on '-', and a "%%" segment accepts any search segment. Example: code
            /// "abc-%%-12" and text "abc-x" give lists [abc, %%, 12] and [abc, x]; the start index
            /// is 0, "abc" contains "abc", and "%%" accepts "x", so the result is true.
            /// </summary>
            private bool IdentCodeContains(string identCode, string searchText)
            {
                if (identCode?.Contains("%%") == true)
                {
                    var identCodeList = identCode.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    var searchTextList = searchText?.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (searchTextList != null)
                    {
                        // The first search segment must equal a whole code segment. With "ab-x"
                        // against "abc-%%-12", IndexOf returns -1 and the result is false,
                        // although "ab" is a substring of "abc".
                        var restBeginIndex = identCodeList.IndexOf(searchTextList.FirstOrDefault() ?? string.Empty);
                        if (restBeginIndex < 0)
                        {
                            return false;
                        }

                        // The search may not have more segments than remain after the start.
                        // Against a three-segment code starting at index 1, only two search
                        // segments fit.
                        if (searchTextList.Count > identCodeList.Count - restBeginIndex)
                        {
                            return false;
                        }

                        // From the start index onward, each code segment must contain its search
                        // segment or be exactly "%%".
                        for (int i = restBeginIndex, j = 0; i < identCodeList.Count && j < searchTextList.Count; i++, j++)
                        {
                            if (!identCodeList[i].Contains(searchTextList[j]) && !Equals(identCodeList[i], "%%"))
                            {
                                return false;
                            }
                        }

                        return true;
                    }
                }
                // A null search text counts as a match.
                if (searchText == null)
                {
                    return true;
                }
                
                return identCode?.Contains(searchText) == true;
            }
            #endregion
        }

        /// <summary>
        /// Second page of the wizard. It carries no selection logic: its IsValid is driven by the
        /// wizard's CurrentAxis handler.
        /// </summary>
        public class CandidateStep : ChildWizardViewModel
        {
            /// <summary>
            /// The next-item action does nothing, so advancing from this step has no side effect of
            /// its own.
            /// </summary>
            public CandidateStep() : base(_ => { })
            {
                Title = Translation.ServoDriveCandidateStepsTitleText;
                // Parent is assigned only after construction, so this evaluates to false; the
                // wizard's handler sets the real value later.
                IsValid = ((AxisWizard)Parent)?.CurrentAxis?.IsValid == true;
                WasVisited = true;
            }
        }
    }
}
