/*
 * Runs a multi-page popup wizard that edits a trace trigger. The user picks a trigger type and
 * then follows one of two paths: a signal path (parameter group, signal, data-trigger mode,
 * trigger event, then a bitmask or a threshold value) or a diagnosis path (diagnosis trigger
 * event, then a diagnosis item). The constructor builds a parameter tree and a diagnosis list from
 * the logic. InitWizardSteps creates every page, wires the selection callbacks and restores an
 * existing trigger from the parameters passed in. Those callbacks call the ChangeWizardPages
 * methods, which insert and remove pages in VisibleWizardViewModels so that only the pages for the
 * current choices are shown. Apply then writes the choices back into the passed-in parameters, and
 * for diagnosis triggers into parameters found through addresses that subclasses supply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.UIBase.Controls.DiagnosisListControl;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// Abstract base. Each concrete wizard supplies the enum entries that selections are compared
    /// against with Equals, and the addresses of the diagnosis trigger parameters.
    /// </summary>
    public abstract class TraceTriggerWizard : DrivesBaseWizard
    {
        /// <summary>
        /// Supplies the parameter group tree, the diagnosis list and, in ApplyDiagnosisTrigger, the
        /// parameters that receive the diagnosis identifiers.
        /// </summary>
        private readonly ILogic _logic;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Receives the chosen signal trigger event in ApplyDataTrigger. Its legal possibilities,
        /// passed separately into InitWizardSteps, become the event list.
        /// </summary>
        private readonly IToolParameter _dataTriggerEventSelection;
        /// <summary>
        /// Receives the chosen diagnosis trigger event in ApplyDiagnosisTrigger.
        /// </summary>
        private readonly IToolParameter _diagnosisTriggerEventSelection;
        /// <summary>
        /// Apply writes the chosen trigger type here and then reads it back to decide which path to
        /// apply.
        /// </summary>
        private readonly IToolParameter _triggerSelection;
        /// <summary>
        /// Holds the compare value of a data trigger. Whether it has union data type definitions
        /// decides whether ApplyDataTrigger writes it at all.
        /// </summary>
        private readonly IToolParameter _thresholdSelection;
        /// <summary>
        /// Takes the OR of the chosen bits in bitmask modes. It is reset to its default whenever a
        /// threshold or enum compare value is written instead.
        /// </summary>
        private readonly IToolParameter _bitmaskSelection;
        private readonly IToolValue _dataTriggerModeSelection;

        private WizardTreeViewModel _toolGroupSelectStep;
        private WizardDiagnosisListViewModel _selectDiagnosisItemStep;
        private WizardSelectSignalViewModel _selectSignalParameterStep;
        private IWizardViewModel _selectedWizardViewModel;

        private WizardListViewModel _selectTriggerEventForSignalStep;
        private WizardListViewModel _selectTriggerEventForDiagnosisStep;
        private WizardListViewModel _selectTriggerTypeStep;
        private IConfigureTracePageViewModel _parent;
        private WizardTriggerThresholdViewModel _editTriggerThresholdStep;
        /// <summary>
        /// Records which path (none, signal or diagnosis) is active. SearchBoxText uses it to route
        /// search text to the matching page.
        /// </summary>
        private TriggerTypeSelection _typeSelection;
        private WizardListViewModel _selectDataTriggerModeStep;
        private WizardMultiSelectListViewModel _editBitMaskStep;
        private readonly string _selectTriggerTypeDescriptionText = Translation.TraceTriggerWizardSelectTriggerTypeDescriptionText;
        private readonly string _selectTriggeringTypeDescriptionText = Translation.TraceTriggerWizardSelectTriggeringTypeDescriptionText;
        private readonly string _selectTriggerEventForSignalDescriptionText = Translation.TraceTriggerWizardSelectTriggerEventDescriptionText;
        private string _selectDiagnosisTriggerEventDescriptionText = "";
        private readonly string _selectTriggerEventForDiagnosisDescriptionText = Translation.TraceTriggerWizardSelectTriggerEventForDiagnosisDescriptionText;
        private readonly string _selectDiagnosisItemDescriptionText = Translation.TraceTriggerWizardSelectDiagnosisItemDescriptionText;
        private readonly string _selectToolGroupDescriptionText = Translation.TraceTriggerWizardSelectToolGroupDescriptionText;
        private readonly string _selectSignalDescriptionText = Translation.TraceTriggerWizardSelectSignalDescriptionText;
        private readonly string _selectBitmaskDescriptionText = Translation.TraceTriggerWizardSelectBitmaskDescriptionText;
        private readonly string _selectThresholdDescriptionText = Translation.TraceTriggerWizardSelectThresholdDescriptionText;
        /// <summary>
        /// The full event list, built once from the event selection's legal possibilities. It is
        /// kept so the signal event page can be refilled with either a filtered list (bitmask
        /// modes) or a full copy (threshold mode) each time the mode changes.
        /// </summary>
        private List<WizardListItem> _triggerEventWizardListItems;

        /// <summary>
        /// The arguments carry the trigger's current values. InitWizardSteps treats them as the old
        /// selections to restore, and Apply later writes the user's choices into the same objects.
        /// </summary>
        public TraceTriggerWizard(IConfigureTracePageViewModel parent, ILogic logic,
            IMessenger messenger, IToolParameter dataTriggerEventSelection,
            IToolValue dataTriggerModeSelection, IToolParameter triggerSelection,
            IToolParameter oldSelectedTriggerParameter, IToolParameter bitmaskSelection, IToolParameter thresholdSelection,
            IToolParameter diagnosisTriggerEventSelection,
            IDiagnosisDefinition oldSelectedDiagnosisDefinition)
        {
            Parent = parent;
            _logic = logic;
            _messenger = messenger;
            _triggerSelection = triggerSelection;
            _thresholdSelection = thresholdSelection;
            _dataTriggerModeSelection = dataTriggerModeSelection;
            _bitmaskSelection = bitmaskSelection;
            _dataTriggerEventSelection = dataTriggerEventSelection;
            _diagnosisTriggerEventSelection = diagnosisTriggerEventSelection;

            // This must be set before InitWizardSteps runs, because several pages copy
            // TranslationContainer in their object initializers.
            TranslationContainer = logic?.TranslationContainer;

            // The group tree and diagnosis list are built before the pages, because the group page
            // and the diagnosis page receive them as their Items when they are created.
            var parameterTree = logic?.GetParameterGroupDefinitionTree();
            var tree = ParameterTreeCreate(parameterTree);

            var diagnosisItems = DiagnosisTreeListCreate(logic);
            InitWizardSteps(tree, diagnosisItems, dataTriggerEventSelection,
                triggerSelection, oldSelectedTriggerParameter, dataTriggerModeSelection, bitmaskSelection, thresholdSelection, diagnosisTriggerEventSelection, oldSelectedDiagnosisDefinition);
        }

        /// <summary>
        /// Set by the mode page callback, or forced to the threshold entry when the mode page is
        /// hidden for the chosen signal. The event callback, the signal PropertyChanged handler and
        /// ApplyDataTrigger all read it to choose between threshold and bitmask handling.
        /// </summary>
        public EnumEntry SelectedDataTriggerMode { get; set; }

        /// <summary>
        /// Apply hands the chosen signal parameter or diagnosis definition to this page view model.
        /// </summary>
        public IConfigureTracePageViewModel Parent
        {
            get => _parent;
            set
            {
                _parent = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each page property raises PropertyChanged in its setter, so bindings pick up the page
        /// objects that InitWizardSteps assigns.
        /// </summary>
        public WizardListViewModel SelectTriggerEventForSignalStep
        {
            get => _selectTriggerEventForSignalStep;
            set
            {
                _selectTriggerEventForSignalStep = value;
                OnPropertyChanged();
            }
        }

        public WizardListViewModel SelectTriggerEventForDiagnosisStep
        {
            get => _selectTriggerEventForDiagnosisStep;
            set
            {
                _selectTriggerEventForDiagnosisStep = value;
                OnPropertyChanged();
            }
        }

        public WizardListViewModel SelectTriggerTypeStep
        {
            get => _selectTriggerTypeStep;
            set
            {
                _selectTriggerTypeStep = value;
                OnPropertyChanged();
            }
        }

        public WizardListViewModel SelectDataTriggerModeStep
        {
            get => _selectDataTriggerModeStep;
            set
            {
                _selectDataTriggerModeStep = value;
                OnPropertyChanged();
            }
        }

        public WizardMultiSelectListViewModel EditBitMaskStep
        {
            get => _editBitMaskStep;
            set
            {
                _editBitMaskStep = value;
                OnPropertyChanged();
            }
        }

        public WizardTreeViewModel ToolGroupSelectStep
        {
            get => _toolGroupSelectStep;
            set
            {
                _toolGroupSelectStep = value;
                OnPropertyChanged();
            }
        }

        public WizardDiagnosisListViewModel SelectDiagnosisItemStep
        {
            get => _selectDiagnosisItemStep;
            set
            {
                _selectDiagnosisItemStep = value;
                OnPropertyChanged();
            }
        }

        public WizardSelectSignalViewModel SelectSignalParameterStep
        {
            get => _selectSignalParameterStep;
            set
            {
                _selectSignalParameterStep = value;
                OnPropertyChanged();
            }
        }

        public WizardTriggerThresholdViewModel EditTriggerThresholdStep
        {
            get => _editTriggerThresholdStep;
            set
            {
                _editTriggerThresholdStep = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter also raises SearchBoxText, because that getter reads a different page
        /// depending on this value.
        /// </summary>
        public TriggerTypeSelection TypeSelection
        {
            get { return _typeSelection; }
            private set
            {
                _typeSelection = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SearchBoxText));
            }
        }

        /// <summary>
        /// Trigger type entries. The type page's list drops the no-trigger entry, and Apply and
        /// ChangeWizardPagesByType branch on all three.
        /// </summary>
        protected abstract EnumEntry TriggerTypeNoTriggerEnumEntry { get; }
        protected abstract EnumEntry TriggerTypeDataTriggerEnumEntry { get; }
        protected abstract EnumEntry TriggerTypeDiagnosisTriggerEnumEntry { get; }

        /// <summary>
        /// Addresses of the parameters that ApplyDiagnosisTrigger fills with the selected
        /// diagnosis's axis id, id and indexer, and with the chosen event entry.
        /// </summary>
        protected abstract ParameterAddress DiagnosisTriggerAxisIdSelectionParameterAddress { get; }
        protected abstract ParameterAddress DiagnosisTriggerIdSelectionParameterAddress { get; }
        protected abstract ParameterAddress DiagnosisTriggerInstanceSelectionParameterAddress { get; }
        protected abstract ParameterAddress DiagnosisTriggerSelectionParameterAddress { get; }
        /// <summary>
        /// Read in this class only by GetDataTriggerTriggeringTypeItems.
        /// </summary>
        protected abstract InternalParameterAddress DataTriggerModeInternalParameterAddress { get; }

        /// <summary>
        /// Mode and event entries. UserdefinedEnumEntry and BitmaskOrEnumEntry are left out of the
        /// mode list. ValueChanged, ValueCompare and AnyEdge are removed from the event list in
        /// bitmask modes. RisingEdge and FallingEdge choose the compare value in a bitmask-AND
        /// trigger.
        /// </summary>
        public abstract EnumEntry UserdefinedEnumEntry { get; }
        public abstract EnumEntry BitmaskAndEnumEntry { get; }
        public abstract EnumEntry BitmaskOrEnumEntry { get; }
        public abstract EnumEntry ThresholdEnumEntry { get; }
        public abstract EnumEntry FallingEdgeEnumEntry { get; }
        public abstract EnumEntry RisingEdgeEnumEntry { get; }
        public abstract EnumEntry ValueCompareEnumEntry { get; }
        public abstract EnumEntry ValueChangedEnumEntry { get; }
        public abstract EnumEntry AnyEdgeEnumEntry { get; }

        /// <summary>
        /// One search box serves two pages. With a diagnosis trigger the text goes to the diagnosis
        /// list; in every other case it goes to the signal list.
        /// </summary>
        public string SearchBoxText
        {
            get
            {
                // For example, with TypeSelection set to Diagnosis the box shows the diagnosis
                // page's SearchText, and with None or Signal it shows the signal page's.
                return Equals(TypeSelection, TriggerTypeSelection.Diagnosis) ?
                    SelectDiagnosisItemStep.SearchText : SelectSignalParameterStep.SearchText;
            }
            set
            {
                if (Equals(TypeSelection, TriggerTypeSelection.Diagnosis))
                {
                    // An unchanged value returns early, so writing the same text again neither
                    // navigates nor retitles the page.
                    if (SelectDiagnosisItemStep.SearchText == value)
                    {
                        return;
                    }

                    SelectDiagnosisItemStep.SearchText = value;
                    // Empty or whitespace text is stored without navigating.
                    // AfterCurrentWizardViewModelChanged relies on this to clear the search
                    // without leaving the page.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        SelectDiagnosisItemStep.Title = Translation.TraceTriggerWizardSearchResultsText;
                        GoToElement(SelectDiagnosisItemStep, true);
                    }
                }
                else
                {
                    if (SelectSignalParameterStep.SearchText == value)
                    {
                        return;
                    }

                    SelectSignalParameterStep.SearchText = value;
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // Selects the last top-level group before jumping to the signal page
                        // titled as search results. An empty Items list makes LastOrDefault return
                        // null. Only this branch raises the SearchBoxText change notice.
                        ToolGroupSelectStep.SelectedItem = ToolGroupSelectStep.Items.LastOrDefault();
                        SelectSignalParameterStep.Title = Translation.TraceTriggerWizardSearchResultsText;
                        GoToElement(SelectSignalParameterStep, true);
                    }
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// True while the current page is the group tree, the signal list or the diagnosis list,
        /// the three pages that can be searched.
        /// </summary>
        public bool ShowSearchField => CurrentWizardViewModel == ToolGroupSelectStep || CurrentWizardViewModel == SelectSignalParameterStep || CurrentWizardViewModel == SelectDiagnosisItemStep;

        /// <summary>
        /// Runs after each page change. Arriving on the group page clears the search text, and
        /// ShowSearchField is re-raised because it depends on the current page.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            if (CurrentWizardViewModel == ToolGroupSelectStep)
            {
                SearchBoxText = string.Empty;
            }
            OnPropertyChanged(nameof(ShowSearchField));
        }

        /// <summary>
        /// The order of the steps matters. Pages are created first, then their selection callbacks
        /// are wired, then old selections are restored into them. Only after that is the full page
        /// list assigned and trimmed to the stored trigger type.
        /// </summary>
        private void InitWizardSteps(List<TreeEntry> tree, List<DiagnosisListElementWrapper> diagnosisItems, IToolParameter oldTriggerEventSelection,
            IToolParameter oldTriggerSelection, IToolParameter oldSelectedTriggerParameter,
            IToolValue oldDataTriggerModeSelection, IToolParameter oldBitMaskSelection, IToolParameter oldThresholdSelection, IToolParameter oldTriggerDiagnosisSelection,
            IDiagnosisDefinition oldSelectedDiagnosisDefinition)
        {
            // Lists the trigger types except the no-trigger entry. Each WizardListItem keeps the
            // raw option as Parent, and that is what later comparisons use. A null selection or a
            // null set of possibilities yields a null list.
            var triggerSelectionItems = (oldTriggerSelection?.LegalPossibilities)?.Cast<object>()?.Where(item => !item.Equals(TriggerTypeNoTriggerEnumEntry))
                .Select(x => new WizardListItem(x, x.ToString())).ToList();
            // For example, legal modes {Userdefined, Threshold, BitmaskAnd, BitmaskOr} become the
            // items Threshold and BitmaskAnd.
            var triggerDataSelectionItems = (oldDataTriggerModeSelection?.LegalPossibilities)?.Cast<object>()
                .Where(item => !item.Equals(UserdefinedEnumEntry) && !item.Equals(BitmaskOrEnumEntry))
                .Select(x => new WizardListItem(x, x.ToString())).ToList();

            _triggerEventWizardListItems = (oldTriggerEventSelection?.LegalPossibilities)
                ?.Cast<object>()
                .Select(x => new WizardListItem(x, x.ToString())).ToList();
            var triggerDiagnosisSelectionItems = (oldTriggerDiagnosisSelection?.LegalPossibilities)
                ?.Cast<object>()
                .Select(x => new WizardListItem(x, x.ToString())).ToList();

            SelectTriggerTypeStep = new WizardListViewModel
            {
                Items = triggerSelectionItems,
                Title = Translation.TraceTriggerWizardTypeText,
                Description = _selectTriggerTypeDescriptionText
            };
            SelectSignalParameterStep = new WizardSelectSignalViewModel
            {
                Description = _selectSignalDescriptionText,
                TranslationContainer = TranslationContainer
            };
            ToolGroupSelectStep = new WizardTreeViewModel
            {
                Items = tree,
                Title = Translation.TraceTriggerWizardCategoryText,
                Description = _selectToolGroupDescriptionText,
                TranslationContainer = TranslationContainer
            };
            SelectDataTriggerModeStep = new WizardListViewModel
            {
                Items = triggerDataSelectionItems,
                Description = _selectTriggeringTypeDescriptionText
            };
            SelectTriggerEventForSignalStep = new WizardListViewModel
            {
                Items = _triggerEventWizardListItems,
                Description = _selectTriggerEventForSignalDescriptionText
            };
            SelectTriggerEventForDiagnosisStep = new WizardListViewModel
            {
                Items = triggerDiagnosisSelectionItems,
                Description = _selectTriggerEventForDiagnosisDescriptionText
            };
            // Starts with an empty collection so that the bits can be enumerated before the user
            // picks any.
            EditBitMaskStep = new WizardMultiSelectListViewModel
            {
                Description = _selectBitmaskDescriptionText,
                SelectedItems = new ObservableCollection<object>()
            };
            EditTriggerThresholdStep = new WizardTriggerThresholdViewModel
            {
                Description = _selectThresholdDescriptionText,
                TranslationContainer = TranslationContainer
            };
            SelectDiagnosisItemStep = new WizardDiagnosisListViewModel
            {
                Items = diagnosisItems,
                Description = _selectDiagnosisItemDescriptionText,
                TranslationContainer = TranslationContainer
            };

            // Double-clicking a diagnosis item runs the apply command directly, if one is set.
            SelectDiagnosisItemStep.OnDoubleClick += SelectDiagnosisItemStep_OnDoubleClick;

            // Changing the mode clears the chosen event and bits, because the event list and the
            // value page both depend on the mode. It then reshapes the pages for the new mode. A
            // selection whose Parent is not an EnumEntry is ignored.
            SelectDataTriggerModeStep.Initialise(model =>
            {
                var newMode = (model as WizardListViewModel)?.SelectedItem?.Parent as EnumEntry;
                if (newMode != null)
                {
                    SelectTriggerEventForSignalStep.SelectedItem = null;
                    EditBitMaskStep.SelectedItems = new ObservableCollection<object>();
                    SelectedDataTriggerMode = newMode;
                    ChangeWizardPagesByDataTriggerModeType(newMode);
                    SelectTriggerEventForSignalStep.Title = (model as WizardListViewModel)?.SelectedItem?.DisplayName;
                }
            });

            // Choosing an event retitles the value pages after it. For threshold mode it rebuilds
            // the threshold editor from the selected signal. For bitmask modes it rebuilds the bit
            // list from the signal's width; for example a ushort signal gives 16 bit items.
            SelectTriggerEventForSignalStep.Initialise(model =>
            {
                var settingsModel = model as WizardListViewModel;
                EditTriggerThresholdStep.Title = settingsModel?.SelectedItem?.DisplayName;
                EditBitMaskStep.Title = settingsModel?.SelectedItem?.DisplayName;
                if (SelectSignalParameterStep?.SelectedToolParameter != null && Equals(SelectedDataTriggerMode, ThresholdEnumEntry))
                {
                    ApplyThresholdValue(SelectSignalParameterStep.SelectedToolParameter, oldThresholdSelection);
                    EditTriggerThresholdStep.Title = settingsModel?.SelectedItem?.DisplayName;
                }
                else if (SelectSignalParameterStep?.SelectedToolParameter != null && (Equals(SelectedDataTriggerMode, BitmaskAndEnumEntry) || Equals(SelectedDataTriggerMode, BitmaskOrEnumEntry)))
                {
                    ApplyBitMaskValue(SelectSignalParameterStep.SelectedToolParameter, oldBitMaskSelection);
                    EditBitMaskStep.Items = GetBitItems(SelectSignalParameterStep.SelectedToolParameter);
                    // ComputeBitmask enumerates SelectedItems, so a null collection is replaced
                    // with an empty one.
                    if (EditBitMaskStep.SelectedItems == null)
                    {
                        EditBitMaskStep.SelectedItems = new ObservableCollection<object>();
                    }

                    EditBitMaskStep.Title = settingsModel?.SelectedItem?.DisplayName;
                }
            });

            // The nulls passed here make ChangeWizardPagesByType switch only the set of pages for
            // the trigger type. The per-signal and per-mode trimming waits until those choices are
            // made.
            SelectTriggerTypeStep.Initialise(model =>
            {
                var settingsModel = model as WizardListViewModel;
                var selectedEnumEntry = settingsModel?.SelectedItem?.Parent as EnumEntry;
                ChangeWizardPagesByType(selectedEnumEntry, null, null);
                ToolGroupSelectStep.Title = settingsModel?.SelectedItem?.DisplayName;
                SelectTriggerEventForDiagnosisStep.Title = settingsModel?.SelectedItem?.DisplayName;
            });
            // Preselects the type item whose raw entry equals the stored trigger value. It stays
            // null if none matches or the list is null.
            SelectTriggerTypeStep.SelectedItem = triggerSelectionItems?.FirstOrDefault(x => Equals(x.Parent, (oldTriggerSelection as ICalculatable)?.ObjectValue));
            SelectTriggerTypeStep.IsInEdit = true;

            // The signal page callback adjusts the pages to the chosen signal and titles the mode
            // page with the signal's name.
            SelectSignalParameterStep.Initialise(_messenger, model =>
            {
                var settingsModel = model as WizardSelectSignalViewModel;
                ChangeWizardPagesBySelectedSignalParameter(settingsModel?.SelectedToolParameter);
                SelectDataTriggerModeStep.Title = settingsModel?.SelectedToolParameter?.Name;
            });

            // Reacts when the selected signal changes, and also to an empty property name, the
            // notice that all properties changed.
            SelectSignalParameterStep.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == string.Empty || args.PropertyName == nameof(SelectSignalParameterStep.SelectedToolParameter) || args.PropertyName == nameof(SelectSignalParameterStep.SelectedToolParameters))
                {
                    var model = sender as WizardSelectSignalViewModel;
                    ChangeWizardPagesBySelectedSignalParameter(model?.SelectedToolParameter);
                    // When the chosen signal leaves no mode page visible (for example a double, or
                    // a signal with a physical unit), the mode is forced to threshold. A null
                    // visible list gives null here, which is not equal to false, so the mode is
                    // left alone.
                    if (VisibleWizardViewModels?.Contains(SelectDataTriggerModeStep) == false)
                    {
                        SelectedDataTriggerMode = ThresholdEnumEntry;
                    }
                    if (Equals(SelectedDataTriggerMode, ThresholdEnumEntry))
                    {
                        // The threshold editor is rebuilt from the new signal's parameter info,
                        // unit converter and unit. ApplyThresholdValue then copies the stored
                        // threshold into it when the types fit.
                        if (model?.SelectedToolParameter?.ParameterInfo != null)
                        {
                            EditTriggerThresholdStep.ThresholdParameter = new WritableConfigValueContainerWrapper(
                                ConfigValueContainerFactory.Create(model.SelectedToolParameter.ParameterInfo,
                                    model.SelectedToolParameter.UserUnitConverter, model.SelectedToolParameter.SelectedPhysicalUnitDefinition), TranslationContainer);
                            ApplyThresholdValue(SelectSignalParameterStep.SelectedToolParameter, oldThresholdSelection);
                        }

                        EditTriggerThresholdStep.Title = model?.SelectedToolParameter?.Name;
                    }
                    else
                    {
                        EditBitMaskStep.Title = model?.SelectedToolParameter?.Name;
                    }
                }
            };

            // Choosing a group fills the signal page with that group's parameters, name and sort
            // comparer. Headers default to shown when no group is selected.
            ToolGroupSelectStep.Initialise(model =>
            {
                var settingsModel = model as WizardTreeViewModel;
                SelectSignalParameterStep.ToolParameterWrappers = settingsModel?.SelectedItem?.ItemsList;
                SelectSignalParameterStep.Title = settingsModel?.SelectedItem?.Name;
                SelectSignalParameterStep.ShowHeaders = settingsModel?.SelectedItem?.ShowComponents ?? true;
                SelectSignalParameterStep.CustomSortComparer = settingsModel?.SelectedItem?.CustomSortComparer;
            });

            // The diagnosis event page only titles the diagnosis list page after the chosen event.
            SelectTriggerEventForDiagnosisStep.Initialise(model =>
            {
                var settingsModel = model as WizardListViewModel;
                SelectDiagnosisItemStep.Title = settingsModel?.SelectedItem?.DisplayName;
            });

            EditBitMaskStep.Initialise();
            EditTriggerThresholdStep.Initialise();
            SelectDiagnosisItemStep.Initialise();
            EditBitMaskStep.OnDoubleClick += EditBitMaskStep_OnDoubleClick;

            // Restores a stored signal trigger: the group containing the parameter
            // (RecursiveSearch expands its ancestors), the parameter itself, the mode and the
            // event. Each restored page is also retitled after the choice on the page before it.
            if (oldSelectedTriggerParameter != null)
            {
                ToolGroupSelectStep.SelectedItem = RecursiveSearch(tree, oldSelectedTriggerParameter);
                ToolGroupSelectStep.IsInEdit = true;
                SelectSignalParameterStep.SelectedToolParameter = oldSelectedTriggerParameter;
                SelectSignalParameterStep.IsInEdit = true;
                SelectDataTriggerModeStep.SelectedItem = triggerDataSelectionItems?.FirstOrDefault(x => Equals(x.Parent, oldDataTriggerModeSelection.ObjectValue));
                SelectDataTriggerModeStep.IsInEdit = true;
                SelectDataTriggerModeStep.Title = SelectSignalParameterStep?.SelectedToolParameter?.Name;
                SelectTriggerEventForSignalStep.SelectedItem = _triggerEventWizardListItems?.FirstOrDefault(x => Equals(x.Parent, oldTriggerEventSelection?.ObjectValue));
                SelectTriggerEventForSignalStep.IsInEdit = true;
                SelectTriggerEventForSignalStep.Title = SelectDataTriggerModeStep?.SelectedItem?.DisplayName;
                // Any stored mode other than threshold, including a missing one, is restored as a
                // bitmask.
                if (!Equals(oldDataTriggerModeSelection?.ObjectValue, ThresholdEnumEntry))
                {
                    // Maps the stored mask to bit items, then keeps only those that equal an entry
                    // in the bit page's current Items.
                    var oldBits = GetSelectedBitsOfBitmask(oldBitMaskSelection, oldSelectedTriggerParameter);
                    var observableCollection = new ObservableCollection<object>();
                    foreach (var wizardListItem in oldBits)
                    {
                        var wizardListItemInOptions = EditBitMaskStep.Items.FirstOrDefault(x => Equals(x, wizardListItem));
                        if (wizardListItemInOptions != null)
                        {
                            observableCollection.Add(wizardListItemInOptions);
                        }
                    }

                    // The restored bits are handed over with ForceSetSelectedItems rather than
                    // through the SelectedItems setter.
                    EditBitMaskStep.ForceSetSelectedItems(observableCollection);
                    EditBitMaskStep.Title = SelectTriggerEventForSignalStep?.SelectedItem?.DisplayName;
                    EditBitMaskStep.IsInEdit = true;
                }
                else
                {
                    // A stored threshold trigger gets a threshold editor built from the stored
                    // parameter, and the stored value is copied into it.
                    EditTriggerThresholdStep.ThresholdParameter = new WritableConfigValueContainerWrapper(
                        ConfigValueContainerFactory.Create(oldSelectedTriggerParameter.ParameterInfo,
                            oldSelectedTriggerParameter.UserUnitConverter, oldSelectedTriggerParameter.SelectedPhysicalUnitDefinition), TranslationContainer);
                    ApplyThresholdValue(oldSelectedTriggerParameter, oldThresholdSelection);
                    EditTriggerThresholdStep.IsInEdit = true;
                }
            }

            // Restores a stored diagnosis trigger: the event item whose Parent equals the stored
            // event value, and the diagnosis definition.
            if (oldSelectedDiagnosisDefinition != null)
            {
                SelectTriggerEventForDiagnosisStep.SelectedItem = triggerDiagnosisSelectionItems?.FirstOrDefault(x => Equals(x.Parent, oldTriggerDiagnosisSelection?.ObjectValue));
                SelectTriggerEventForDiagnosisStep.IsInEdit = true;
                SelectTriggerEventForDiagnosisStep.Title = SelectTriggerTypeStep?.SelectedItem?.DisplayName;
                SelectDiagnosisItemStep.SelectedDiagnosisDefinition = oldSelectedDiagnosisDefinition;
                SelectDiagnosisItemStep.IsInEdit= true;
            }

            // Lists every page in path order. The Insert positions in the ChangeWizardPages
            // methods assume the type page sits at index 0, followed by the group, signal, mode,
            // event, bitmask and threshold pages at 1 to 6, or by the diagnosis event and item
            // pages at 1 and 2.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                SelectTriggerTypeStep,
                ToolGroupSelectStep,
                SelectSignalParameterStep,
                SelectDataTriggerModeStep,
                SelectTriggerEventForSignalStep,
                EditBitMaskStep,
                EditTriggerThresholdStep,
                SelectTriggerEventForDiagnosisStep,
                SelectDiagnosisItemStep
            };
            // Trims the pages to match the stored type, parameter and mode. A stored type that is
            // not an EnumEntry gives null, which changes nothing.
            ChangeWizardPagesByType(((oldTriggerSelection as ICalculatable))?.ObjectValue as EnumEntry, oldSelectedTriggerParameter, ((oldDataTriggerModeSelection as ICalculatable))?.ObjectValue as EnumEntry);
            // When an existing trigger was restored, the wizard opens on its last page.
            if (oldSelectedTriggerParameter != null || oldSelectedDiagnosisDefinition != null)
                GoToLastElement();
        }

        /// <summary>
        /// Double-clicking a bit applies the wizard at once, but only when every visible page
        /// reports IsValid.
        /// </summary>
        private void EditBitMaskStep_OnDoubleClick(object sender, EventArgs e)
        {
            if (VisibleWizardViewModels?.All(x => x.IsValid) == true)
            {
                Apply();
            }
        }



        /// <summary>
        /// Integer-like signals without a physical unit get the mode page, so a bitmask is
        /// possible. Bool, float, double, string and enum signals, and any signal with a unit, lose
        /// it and fall back to threshold. A parameter that is not ICalculatable gives a null
        /// ValueType, which is not in the list, so it is treated as integer-like. For example, a
        /// ushort signal with no unit inserts the mode page; a double signal removes it.
        /// </summary>
        private void ChangeWizardPagesBySelectedSignalParameter(IToolParameter toolParameter)
        {
            if (toolParameter == null)
            {
                return;
            }
            var illegalTypes = new List<Type> { typeof(bool), typeof(float), typeof(double), typeof(string), typeof(EnumEntry) };
            if (!illegalTypes.Contains(((toolParameter) as ICalculatable)?.ValueType) && toolParameter.SelectedPhysicalUnitDefinition == null)
            {
                if (VisibleWizardViewModels != null)
                {
                    if (!VisibleWizardViewModels.Contains(SelectDataTriggerModeStep))
                        VisibleWizardViewModels.Insert(3, SelectDataTriggerModeStep);
                    InvokeWizardViewModelsChanged();
                }
            }
            else
            {
                if (VisibleWizardViewModels != null)
                {
                    if (VisibleWizardViewModels.Contains(SelectDataTriggerModeStep))
                    {
                        VisibleWizardViewModels.Remove(SelectDataTriggerModeStep);
                        // Leaving bitmask mode through a signal change swaps the bitmask page for
                        // the threshold page and restores the full event list, which the bitmask
                        // modes had filtered.
                        if (VisibleWizardViewModels.Contains(EditBitMaskStep))
                        {
                            VisibleWizardViewModels.Remove(EditBitMaskStep);
                            if (!VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                                VisibleWizardViewModels.Add(EditTriggerThresholdStep);
                            var newTriggeringItems = _triggerEventWizardListItems.ToList();
                            SelectTriggerEventForSignalStep.Items = newTriggeringItems;
                        }
                    }
                    // Points the now hidden mode page at the threshold entry, or at null if its
                    // items lack that entry.
                    if (SelectDataTriggerModeStep != null)
                    {
                        SelectDataTriggerModeStep.SelectedItem = SelectDataTriggerModeStep.Items.FirstOrDefault(x => Equals(x.Parent, ThresholdEnumEntry));
                    }
                    InvokeWizardViewModelsChanged();
                }
            }
        }

        /// <summary>
        /// Reads the stored mask as ulong and tests each bit below the channel width. Each set bit
        /// maps to the bit page item whose Parent is that index. For example, mask 10 (binary 1010)
        /// on a byte signal selects items 1 and 3. Set bits at or above the width, and bits with no
        /// matching item, are dropped.
        /// </summary>
        private IEnumerable<IWizardListItem> GetSelectedBitsOfBitmask(IToolParameter oldBitMaskSelection, IToolParameter oldSelectedTriggerParameter)
        {
            var numberOfBitsInChannel = GetNumberOfBitsOfSelectedChannel(oldSelectedTriggerParameter);
            var oldBits = new List<IWizardListItem>();
            var mask = oldBitMaskSelection.GetAs<ulong>();
            for (var i = 0; i < numberOfBitsInChannel; i++)
            {
                if ((mask & (1UL << i)) != 0)
                {
                    var item = EditBitMaskStep.Items?.FirstOrDefault(x => Equals(x.Parent, i));
                    if (item != null)
                    {
                        oldBits.Add(item);
                    }
                }
            }

            return oldBits;
        }

        /// <summary>
        /// Both bitmask entries show the bitmask page in place of the threshold page and filter out
        /// the value-changed, value-compare and any-edge events. Threshold shows the threshold page
        /// and restores the full event list. Both hide the diagnosis pages. Any other entry, null
        /// included, changes nothing.
        /// </summary>
        private void ChangeWizardPagesByDataTriggerModeType(EnumEntry enumEntry)
        {
            if (Equals(enumEntry, BitmaskAndEnumEntry) || Equals(enumEntry, BitmaskOrEnumEntry))
            {
                if (VisibleWizardViewModels != null)
                {
                    if (VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                    {
                        VisibleWizardViewModels.Remove(EditTriggerThresholdStep);
                    }
                    if (!VisibleWizardViewModels.Contains(EditBitMaskStep))
                        VisibleWizardViewModels.Add(EditBitMaskStep);

                    if (VisibleWizardViewModels.Contains(SelectTriggerEventForSignalStep))
                    {
                        var newTriggeringModeItems = _triggerEventWizardListItems.Where(x =>
                            !Equals(x.Parent, ValueChangedEnumEntry) && !Equals(x.Parent, ValueCompareEnumEntry) && !Equals(x.Parent, AnyEdgeEnumEntry)).ToList();
                        SelectTriggerEventForSignalStep.Items = newTriggeringModeItems;
                    }

                    if (VisibleWizardViewModels.Contains(SelectTriggerEventForDiagnosisStep))
                    {
                        VisibleWizardViewModels.Remove(SelectTriggerEventForDiagnosisStep);
                    }
                    if (VisibleWizardViewModels.Contains(SelectDiagnosisItemStep))
                    {
                        VisibleWizardViewModels.Remove(SelectDiagnosisItemStep);
                    }
                    InvokeWizardViewModelsChanged();
                }
            }
            else if (Equals(enumEntry, ThresholdEnumEntry))
            {
                if (VisibleWizardViewModels != null)
                {
                    if (VisibleWizardViewModels.Contains(EditBitMaskStep))
                    {
                        VisibleWizardViewModels.Remove(EditBitMaskStep);
                    }
                    if (!VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                        VisibleWizardViewModels.Add(EditTriggerThresholdStep);
                    if (VisibleWizardViewModels.Contains(SelectTriggerEventForSignalStep))
                    {
                        var newTriggeringModeItems = _triggerEventWizardListItems.ToList();
                        SelectTriggerEventForSignalStep.Items = newTriggeringModeItems;
                    }

                    if (VisibleWizardViewModels.Contains(SelectTriggerEventForDiagnosisStep))
                    {
                        VisibleWizardViewModels.Remove(SelectTriggerEventForDiagnosisStep);
                    }
                    if (VisibleWizardViewModels.Contains(SelectDiagnosisItemStep))
                    {
                        VisibleWizardViewModels.Remove(SelectDiagnosisItemStep);
                    }
                    InvokeWizardViewModelsChanged();
                }
            }
        }

        /// <summary>
        /// Runs the apply command with no argument, if the command is set.
        /// </summary>
        private void SelectDiagnosisItemStep_OnDoubleClick(object sender, EventArgs e)
        {
            ApplyRelayCommand?.Execute(null);
        }

        /// <summary>
        /// Searches depth-first for the first entry whose own ItemsList holds the parameter.
        /// Entries are expanded on the way down and collapsed again when their subtree has no
        /// match, so only the path to the result stays expanded. For example, with A &gt; B &gt; C
        /// where C holds it, A and B end up expanded and C is returned unchanged. A null list
        /// returns null.
        /// </summary>
        private static TreeEntry RecursiveSearch(IEnumerable<TreeEntry> list, IToolParameter searchFor)
        {
            if (list == null)
            {
                return null;
            }

            foreach (var item in list)
            {
                if (item.ItemsList.Any(x => Equals(x.ToolParameter, searchFor)))
                {
                    return item;
                }
                item.IsExpanded = true;
                var result = RecursiveSearch(item.Children, searchFor);
                if (result != null)
                {
                    return result;
                }
                item.IsExpanded = false;
            }
            return null;
        }

        /// <summary>
        /// Always rebuilds the threshold editor, or clears it when no parameter is given. The
        /// stored value is copied only when the signal page's selected parameter has the same
        /// ValueType as the stored value's runtime type, or when that parameter is an enum.
        /// </summary>
        private void ApplyThresholdValue(IToolParameter selectedToolParameter, IToolParameter oldThresholdParameter)
        {
            if (selectedToolParameter != null)
            {
                EditTriggerThresholdStep.ThresholdParameter = new WritableConfigValueContainerWrapper(
                    ConfigValueContainerFactory.Create(selectedToolParameter.ParameterInfo,
                        selectedToolParameter.UserUnitConverter, selectedToolParameter.SelectedPhysicalUnitDefinition), TranslationContainer);
            }
            else
            {
                EditTriggerThresholdStep.ThresholdParameter = null;
            }

            if (selectedToolParameter != null && (Equals(SelectSignalParameterStep?.SelectedToolParameter?.ValueType, oldThresholdParameter?.ObjectValue?.GetType()) ||
                SelectSignalParameterStep?.SelectedToolParameter?.ValueType == typeof(EnumEntry)))
            {
                // Non-enum values are copied as they are. Enum signals store the threshold as an
                // index, which is mapped back to an entry below.
                if (((ICalculatable)selectedToolParameter).ValueType != typeof(EnumEntry))
                {
                    EditTriggerThresholdStep.ThresholdParameter.ObjectValue = ((ICalculatable)oldThresholdParameter).ObjectValue;
                }
                else
                {
                    // Looks for the legal entry whose Index equals the stored value read as int.
                    // For example, a stored 2 picks the entry with Index 2.
                    var enumItem = (selectedToolParameter.LegalPossibilities?.Cast<object>())?.FirstOrDefault(x => (x as EnumEntry)?.Index ==
                                                                                                                   ((ICalculatable)oldThresholdParameter).GetAs<int>());

                    var enumEntry = enumItem as EnumEntry;
                    // If no entry has that index, the fallbacks are tried in order: the additional
                    // default if one exists, then ObjectDefault, then the first legal entry. If
                    // all of them fail, the editor keeps the value it was built with.
                    if (enumEntry == null)
                    {

                        if(selectedToolParameter.AdditionalDefaultExists)
                            enumEntry = selectedToolParameter.ObjectAdditionalDefault as EnumEntry;

                        if (enumEntry == null)
                        {
                            enumEntry = (((ICalculatable)selectedToolParameter).ObjectDefault ??
                                        ((selectedToolParameter.LegalPossibilities)?.Cast<object>())?.FirstOrDefault()) as EnumEntry;
                        }
                    }

                    if (enumEntry != null)
                    {
                        EditTriggerThresholdStep.ThresholdParameter.ObjectValue = enumEntry;
                    }
                }
            }
        }



        private void ApplyBitMaskValue(IToolParameter selectedToolParameter, IToolParameter oldThresholdParameter)
        {
        }

        /// <summary>
        /// A null entry leaves the pages unchanged. No-trigger keeps only the type page. The signal
        /// and diagnosis types each remove the other path's pages and insert their own at fixed
        /// positions.
        /// </summary>
        private void ChangeWizardPagesByType(EnumEntry enumEntry, IToolParameter oldSelectedTriggerParameter,
            EnumEntry oldDataTriggerModeSelectionEnumEntry)
        {
            if (enumEntry != null)
            {
                if (Equals(enumEntry, TriggerTypeNoTriggerEnumEntry))
                {
                    TypeSelection = TriggerTypeSelection.None;

                    if (VisibleWizardViewModels != null)
                    {
                        if (VisibleWizardViewModels.Contains(SelectDataTriggerModeStep))
                        {
                            VisibleWizardViewModels.Remove(SelectDataTriggerModeStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectTriggerEventForSignalStep))
                        {
                            VisibleWizardViewModels.Remove(SelectTriggerEventForSignalStep);
                        }

                        if (VisibleWizardViewModels.Contains(ToolGroupSelectStep))
                        {
                            VisibleWizardViewModels.Remove(ToolGroupSelectStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectSignalParameterStep))
                        {
                            VisibleWizardViewModels.Remove(SelectSignalParameterStep);
                        }
                        if (VisibleWizardViewModels.Contains(EditBitMaskStep))
                        {
                            VisibleWizardViewModels.Remove(EditBitMaskStep);
                        }

                        if (VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                        {
                            VisibleWizardViewModels.Remove(EditTriggerThresholdStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectTriggerEventForDiagnosisStep))
                        {
                            VisibleWizardViewModels.Remove(SelectTriggerEventForDiagnosisStep);
                        }
                        if (VisibleWizardViewModels.Contains(SelectDiagnosisItemStep))
                        {
                            VisibleWizardViewModels.Remove(SelectDiagnosisItemStep);
                        }
                        InvokeWizardViewModelsChanged();
                    }
                }
                else if (Equals(enumEntry, TriggerTypeDataTriggerEnumEntry))
                {
                    TypeSelection = TriggerTypeSelection.Signal;

                    if (VisibleWizardViewModels != null)
                    {
                        if (VisibleWizardViewModels.Contains(SelectTriggerEventForDiagnosisStep))
                        {
                            VisibleWizardViewModels.Remove(SelectTriggerEventForDiagnosisStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectDiagnosisItemStep))
                        {
                            VisibleWizardViewModels.Remove(SelectDiagnosisItemStep);
                        }

                        if (!VisibleWizardViewModels.Contains(ToolGroupSelectStep))
                        {
                            VisibleWizardViewModels.Insert(1, ToolGroupSelectStep);
                            // Re-shown pages are reset only when the chosen trigger type differs
                            // from the previous one, so switching back to the same type keeps
                            // earlier choices.
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                ToolGroupSelectStep.ResetToInitialState();
                            }
                        }

                        if (!VisibleWizardViewModels.Contains(SelectSignalParameterStep))
                        {
                            VisibleWizardViewModels.Insert(2, SelectSignalParameterStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                SelectSignalParameterStep.ResetToInitialState();
                            }
                        }

                        if (!VisibleWizardViewModels.Contains(SelectDataTriggerModeStep))
                        {
                            VisibleWizardViewModels.Insert(3, SelectDataTriggerModeStep);
                            // The mode page compares its own last and current selection here,
                            // unlike the other pages, which compare the type page's.
                            if (!ReferenceEquals(SelectDataTriggerModeStep.LastSelectedItem, SelectDataTriggerModeStep.SelectedItem))
                            {
                                SelectDataTriggerModeStep.ResetToInitialState();
                            }
                        }

                        if (!VisibleWizardViewModels.Contains(SelectTriggerEventForSignalStep))
                        {
                            VisibleWizardViewModels.Insert(4, SelectTriggerEventForSignalStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                SelectTriggerEventForSignalStep.ResetToInitialState();
                            }
                        }

                        if (!VisibleWizardViewModels.Contains(EditBitMaskStep))
                        {
                            VisibleWizardViewModels.Insert(5, EditBitMaskStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                EditBitMaskStep.ResetToInitialState();
                            }
                        }

                        if (!VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                        {
                            VisibleWizardViewModels.Insert(6, EditTriggerThresholdStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                EditTriggerThresholdStep.ResetToInitialState();
                            }
                        }

                        // With the nulls passed from the type page's callback, the first call
                        // returns at once and the second matches no branch (for non-null abstract
                        // entries), so every signal page stays visible until a signal and a mode
                        // are chosen.
                        ChangeWizardPagesBySelectedSignalParameter(oldSelectedTriggerParameter);
                        ChangeWizardPagesByDataTriggerModeType(oldDataTriggerModeSelectionEnumEntry);
                        InvokeWizardViewModelsChanged();
                    }
                }
                else if (Equals(enumEntry, TriggerTypeDiagnosisTriggerEnumEntry))
                {
                    TypeSelection = TriggerTypeSelection.Diagnosis;

                    if (VisibleWizardViewModels != null)
                    {
                        if (VisibleWizardViewModels.Contains(SelectDataTriggerModeStep))
                        {
                            VisibleWizardViewModels.Remove(SelectDataTriggerModeStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectTriggerEventForSignalStep))
                        {
                            VisibleWizardViewModels.Remove(SelectTriggerEventForSignalStep);
                        }

                        if (VisibleWizardViewModels.Contains(ToolGroupSelectStep))
                        {
                            VisibleWizardViewModels.Remove(ToolGroupSelectStep);
                        }

                        if (VisibleWizardViewModels.Contains(SelectSignalParameterStep))
                        {
                            VisibleWizardViewModels.Remove(SelectSignalParameterStep);
                        }
                        if (VisibleWizardViewModels.Contains(EditBitMaskStep))
                        {
                            VisibleWizardViewModels.Remove(EditBitMaskStep);
                        }

                        if (VisibleWizardViewModels.Contains(EditTriggerThresholdStep))
                        {
                            VisibleWizardViewModels.Remove(EditTriggerThresholdStep);
                        }

                        if (!VisibleWizardViewModels.Contains(SelectTriggerEventForDiagnosisStep))
                        {
                            // The diagnosis pages go to positions 1 and 2, right after the type
                            // page.
                            VisibleWizardViewModels.Insert(1, SelectTriggerEventForDiagnosisStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                SelectTriggerEventForDiagnosisStep.ResetToInitialState();
                            }
                        }
                        if (!VisibleWizardViewModels.Contains(SelectDiagnosisItemStep))
                        {
                            VisibleWizardViewModels.Insert(2, SelectDiagnosisItemStep);
                            if (!ReferenceEquals(SelectTriggerTypeStep.LastSelectedItem, SelectTriggerTypeStep.SelectedItem))
                            {
                                SelectDiagnosisItemStep.ResetToInitialState();
                            }
                        }
                        InvokeWizardViewModelsChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the trigger type first; the no-trigger type stops there. The data and diagnosis
        /// types each hand off to their own writer. The type page must have a selection, because
        /// its Parent is read without a null check.
        /// </summary>
        protected override void Apply()
        {
            _triggerSelection.ObjectValue = SelectTriggerTypeStep.SelectedItem.Parent;

            if (!Equals((_triggerSelection.ObjectValue as EnumEntry), TriggerTypeNoTriggerEnumEntry))
            {
                if (Equals((_triggerSelection.ObjectValue as EnumEntry), TriggerTypeDataTriggerEnumEntry))
                {
                    ApplyDataTrigger();
                }
                else if (Equals((_triggerSelection.ObjectValue as EnumEntry), TriggerTypeDiagnosisTriggerEnumEntry))
                {
                    ApplyDiagnosisTrigger();
                }
            }
        }

        /// <summary>
        /// Nothing is written without a chosen event. With an event but no diagnosis, only the
        /// event selection is written.
        /// </summary>
        private void ApplyDiagnosisTrigger()
        {
            var selectedEvent = SelectTriggerEventForDiagnosisStep?.SelectedItem;
            if (selectedEvent != null)
            {
                _diagnosisTriggerEventSelection.ObjectValue = selectedEvent.Parent;
                var selectedDiagnosis = SelectDiagnosisItemStep?.SelectedDiagnosisDefinition;
                if (selectedDiagnosis != null)
                {
                    Parent.SelectedTriggerDiagnosisDefinition = selectedDiagnosis;
                    // Each of the four target parameters is looked up by its subclass address and
                    // set only if the lookup returns one.
                    var diagnosisAxisId = _logic?.GetToolParameter(DiagnosisTriggerAxisIdSelectionParameterAddress);
                    if (diagnosisAxisId != null)
                    {
                        diagnosisAxisId.SetAs(selectedDiagnosis.DiagnosisIdentifier.AxisId);
                    }
                    var diagnosisId = _logic?.GetToolParameter(DiagnosisTriggerIdSelectionParameterAddress);
                    if (diagnosisId != null)
                    {
                        diagnosisId.SetAs(selectedDiagnosis.DiagnosisIdentifier.Id);
                    }
                    var instanceId = _logic?.GetToolParameter(DiagnosisTriggerInstanceSelectionParameterAddress);
                    if (instanceId != null)
                    {
                        instanceId.SetAs(selectedDiagnosis.DiagnosisIdentifier.Indexer);
                    }

                    var enumItem = _logic?.GetToolParameter(DiagnosisTriggerSelectionParameterAddress);
                    if (enumItem != null)
                    {
                        enumItem.SetAs(selectedEvent.Parent as EnumEntry);
                    }
                }
            }
        }

        /// <summary>
        /// The event is written only if it is an EnumEntry. Everything else requires a selected
        /// signal, and the compare value and bitmask are written only when the threshold parameter
        /// carries union data type definitions.
        /// </summary>
        private void ApplyDataTrigger()
        {
            var dataTriggerEvent = SelectTriggerEventForSignalStep?.SelectedItem?.Parent as EnumEntry;
            if (dataTriggerEvent != null)
            {
                _dataTriggerEventSelection.SetAs(dataTriggerEvent);
            }

            var parameter = SelectSignalParameterStep.SelectedToolParameter;
            if (parameter != null)
            {
                Parent.SelectedTriggerToolParameter = parameter;
                if (_thresholdSelection.UnionDataTypeDefinitions != null)
                {
                    var valueEvent = _thresholdSelection as IToolParameter<object>;
                    // Looks for the union definition whose Id matches the signal's data type Id.
                    // That match selects which branch below writes the compare value.
                    var dataTypeDefinition =
                        valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x?.Id == parameter?.DataTypeDefinition?.Id);

                    if (dataTypeDefinition == null) // Parameter, no Trace-Signal (signed or unsigned), Threshold is still in UnionDefinitions
                    {
                        // An enum signal's threshold is stored as its entry index, narrowed to the
                        // integer type that matches the enum's byte size and sign. For example, a
                        // 2-byte unsigned enum whose entry has Index 5 writes ushort 5 and selects
                        // the ushort union definition. Other sizes match no branch, so no value is
                        // written.
                        if (((SelectSignalParameterStep.SelectedToolParameter as ICalculatable))?.ValueType == typeof(EnumEntry)
                            && EditTriggerThresholdStep?.ThresholdParameter?.ObjectValue != null && _thresholdSelection != null)
                        {
                            var value = ((EnumEntry)EditTriggerThresholdStep.ThresholdParameter.ObjectValue).Index;
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 1 && !SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(byte));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (byte)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 1 && SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(sbyte));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (sbyte)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 2 && !SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ushort));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (ushort)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 2 && SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(short));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (short)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 4 && !SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(uint));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (uint)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 4 && SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(int));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 8 && !SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(ulong));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (ulong)value;
                            }
                            if (SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumByteSize == 8 && SelectSignalParameterStep.SelectedToolParameter.ParameterIdentifier.EnumDefinition.EnumValueSigned)
                            {
                                dataTypeDefinition = valueEvent?.UnionDataTypeDefinitions.FirstOrDefault(x => x.Type == typeof(long));
                                if (dataTypeDefinition != null)
                                {
                                    valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;
                                }
                                _thresholdSelection.ObjectValue = (long)value;
                            }
                            // An enum compare is a value comparison, so the bitmask goes back to
                            // its default.
                            _bitmaskSelection.ResetValueToDefault(false);
                        }
                        else if (Equals(SelectedDataTriggerMode, ThresholdEnumEntry))
                        {
                            var newValue = EditTriggerThresholdStep?.ThresholdParameter?.ObjectValue;
                            if (newValue != null)
                            {
                                _thresholdSelection.ObjectValue = newValue;
                                _bitmaskSelection.ResetValueToDefault(false);
                            }
                        }
                        else
                        {
                            _bitmaskSelection.ObjectValue = ComputeBitmask();
                            if (Equals(SelectedDataTriggerMode, BitmaskAndEnumEntry))
                            {
                                var convertedValue = Calculator.ConvertTo(typeof(UInt64), _bitmaskSelection.ObjectValue);
                                // The conversion returns the value in Key and a success flag in
                                // Value; the threshold is written only when the flag is set.
                                if (convertedValue.Value)
                                {
                                    _thresholdSelection.ObjectValue = convertedValue.Key;
                                }
                            }
                            else
                            {
                                var convertedValue = Calculator.ConvertTo(typeof(UInt64), 1);
                                if (convertedValue.Value)
                                {
                                    _thresholdSelection.ObjectValue = convertedValue.Key;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A matching union definition is selected first, so the value written next
                        // is stored in the signal's own type.
                        valueEvent.SelectedUnionDataTypeDefinition = dataTypeDefinition;

                        if (Equals(SelectedDataTriggerMode, ThresholdEnumEntry))
                        {
                            var newValue = EditTriggerThresholdStep?.ThresholdParameter?.ObjectValue;
                            if (newValue != null)
                            {

                                valueEvent.ObjectValue = newValue;
                                _bitmaskSelection.ResetValueToDefault(false);
                            }
                        }
                        else
                        {
                            _bitmaskSelection.ObjectValue = ComputeBitmask();
                            // For bitmask-AND, a rising edge compares against the mask and a
                            // falling edge against 0. For example, mask 5 with a rising edge
                            // writes 5 and with a falling edge writes 0. Any other event leaves
                            // the compare value as it was.
                            if (Equals(SelectedDataTriggerMode, BitmaskAndEnumEntry))
                            {
                                if (Equals(dataTriggerEvent, RisingEdgeEnumEntry))
                                {
                                    var convertedValue = Calculator.ConvertTo(dataTypeDefinition.Type, _bitmaskSelection.ObjectValue);
                                    if (convertedValue.Value)
                                    {
                                        valueEvent.ObjectValue = convertedValue.Key;
                                    }
                                }
                                else if (Equals(dataTriggerEvent, FallingEdgeEnumEntry))
                                {
                                    var convertedValue = Calculator.ConvertTo(dataTypeDefinition.Type, 0);
                                    if (convertedValue.Value)
                                    {
                                        valueEvent.ObjectValue = convertedValue.Key;
                                    }
                                }
                            }
                            else
                            {
                                // Any mode other than threshold or bitmask-AND writes 1 in the
                                // signal's type.
                                var convertedValue = Calculator.ConvertTo(dataTypeDefinition.Type, 1);
                                if (convertedValue.Value)
                                {
                                    valueEvent.ObjectValue = convertedValue.Key;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ORs together one bit for each selected item, using its Parent as the bit index and the
        /// bitmask parameter's data type to build the bit. Items that are not IWizardListItem, and
        /// bits that the calculator fails to build, are skipped. For example, items 0 and 3 give 1
        /// | 8 = 9. An empty selection gives 0.
        /// </summary>
        private ulong ComputeBitmask()
        {
            ulong mask = 0;
            foreach (var item in EditBitMaskStep.SelectedItems)
            {
                if (item is IWizardListItem wizardItem)
                {
                    // The cast requires Parent to hold a boxed int, which is what GetBitItems
                    // stores.
                    var bitPosition = (int)wizardItem.Parent;
                    var bitToAdd = Calculator.CreateBitmask(_bitmaskSelection.DataTypeDefinition.Type, bitPosition);
                    if (bitToAdd.Value)
                    {
                        mask |= (UInt64)bitToAdd.Key;
                    }
                }
            }

            return mask;
        }

        /// <summary>
        /// Converts the logic's group tree recursively, building each group's children first with a
        /// fresh list. A group keeps only parameters that are not strings, are user-readable and
        /// whose data type is not a union definition. Each entry also gets a sorter keyed on its
        /// group key.
        /// </summary>
        private List<TreeEntry> ParameterTreeCreate(IEnumerable<IParameterGroupTreeEntry> treelist, List<TreeEntry> list = null)
        {
            if (list == null)
            {
                list = new List<TreeEntry>();
            }

            foreach (var item in treelist)
            {
                var tempchild = new List<TreeEntry>();
                if (item.Children != null)
                {
                    tempchild.AddRange(ParameterTreeCreate(item.Children));
                }
                var parameterToAdd = new List<IToolParameter>();
                foreach (var parameter in item.ParameterGroupDefinition.ParameterItems.Where(x =>
                    ((ICalculatable)x).ValueType != typeof(string)  && x.IsUserReadable && !(x.DataTypeDefinition is UnionDefinition)))
                {
                    parameterToAdd.Add(parameter);
                }

                TreeEntry newItem = new TreeEntry(item.ParameterGroupDefinition.GroupName, item.ParameterGroupDefinition.ShowComponents, true, parameterToAdd, tempchild, _messenger,
                    TraceSignalsCategoriesSorterFactory.Create(_logic, item.ParameterGroupDefinition.ParameterGroupKey));
                list.Add(newItem);
            }

            return list;
        }

        /// <summary>
        /// Wraps each diagnosis from the logic in a flat list, passing null for both of the
        /// wrapper's extra arguments.
        /// </summary>
        private List<DiagnosisListElementWrapper> DiagnosisTreeListCreate(ILogic logic)
        {
            var list = new List<DiagnosisListElementWrapper>();
            foreach (var item in logic.GetDiagnosisList())
            {
                list.Add(new DiagnosisListElementWrapper(item, null, null));
            }

            return list;
        }

        /// <summary>
        /// Builds items from the legal possibilities of the data-trigger mode value. A missing
        /// value or missing possibilities yields an empty list, never null.
        /// </summary>
        private IReadOnlyList<IWizardListItem> GetDataTriggerTriggeringTypeItems()
        {
            var parameterValue = _logic?.GetToolValue(DataTriggerModeInternalParameterAddress);
            var list = (parameterValue?.LegalPossibilities)
                ?.Cast<object>()
                .Select(x => new WizardListItem(x, x.ToString())).ToList();
            if (list == null)
            {
                list = new List<WizardListItem>();
            }
            return list;
        }

        /// <summary>
        /// Makes one item per bit of the signal. Parent holds the bit index as an int, and the
        /// display text is the translated bit label plus the index. For example, a byte signal
        /// gives eight items, 0 to 7. Types with width 0 give an empty list.
        /// </summary>
        private IReadOnlyList<IWizardListItem> GetBitItems(IToolParameter toolParameter)
        {
            var numberOfBitsInChannel = GetNumberOfBitsOfSelectedChannel(toolParameter);
            var oldBits = new List<WizardListItem>();
            for (var i = 0; i < numberOfBitsInChannel; i++)
            {
                oldBits.Add(new WizardListItem(i, Translation.TraceComputedChannelBitText + string.Format(" {0}", i)));
            }

            return new ReadOnlyCollection<WizardListItem>(oldBits);
        }

        /// <summary>
        /// Gives the bit width of the parameter's ValueType: bool 1, 8-bit types 8, 16-bit 16,
        /// 32-bit 32, 64-bit 64. Every other type, and a null parameter, gives 0.
        /// </summary>
        private int GetNumberOfBitsOfSelectedChannel(IToolParameter toolParameter)
        {
            var type = toolParameter?.ValueType;

            if (type == typeof(bool))
            {
                return 1;
            }

            if (type == typeof(byte) || type == typeof(sbyte))
            {
                return 8;
            }

            if (type == typeof(short) || type == typeof(ushort))
            {
                return 16;
            }

            if (type == typeof(int) || type == typeof(uint))
            {
                return 32;
            }

            if (type == typeof(long) || type == typeof(ulong))
            {
                return 64;
            }

            return 0;
        }

        /// <summary>
        /// Keeps channels whose value type is not bool, float, double, string or enum, and that
        /// either have no physical quantity or have no unit selected.
        /// </summary>
        private IEnumerable<SignalSelectToolParameterWrapper> GetChannelsForBitmask(List<SignalSelectToolParameterWrapper> channels)
        {
            var illegalTypes = new List<Type> { typeof(bool), typeof(float), typeof(double), typeof(string), typeof(EnumEntry) };
            return channels.Where(x => !illegalTypes.Contains(x.ValueType) && (x.ToolParameter.PhysicalQuantity == null || x.ToolParameter.SelectedPhysicalUnitDefinition == null)).ToList();
        }
    }
}
