/*
 * Builds a five-page wizard for creating or editing one transition of a record set. The pages are
 * transition type, parameter group tree, parameter list, changed parameters and next record set,
 * and callbacks link them together. Choosing a type rebuilds TransitionInEdit, which all later
 * pages read and edit. ChangeWizardPagesByRecordTransition then shows or hides the selector and
 * parameter pages to match the new transition. When an existing transition is passed in, every
 * page is prefilled from it and the wizard jumps to the last page. Apply writes the parent record
 * set index and the description into TransitionInEdit and hands it to the transition table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.SuiteUI.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// Holds the transition wizard steps
    /// </summary>
    public class TransitionWizard : DrivesBaseWizard
    {
        /// <summary>
        /// Taken from logic once at construction; every later use is null-conditional, so a null
        /// logic leaves the wizard without a table instead of throwing.
        /// </summary>
        private readonly ITransitionTable _transitionTable;
        private readonly ILogic _logic;
        private readonly IMessenger _messenger;
        private readonly IEnumerable<RecordSetWrapper> _recordSetWrapperList;
        private readonly RecordSetWrapper _parentRecordSetWrapper;
        /// <summary>
        /// Set only when editing; it holds the type the wizard was opened with and stays null for a
        /// new transition.
        /// </summary>
        private EnumEntry _oldEntry;
        /// <summary>
        /// Field initialisers run before the constructor body, so both descriptions are ready when
        /// InitWizardSteps reads them.
        /// </summary>
        private string _selectTransitionStepDescription = Translation.TransitionWizardSelectTransitionStepDescriptionText;
        private string _changedParametersStepDescription = Translation.TransitionWizardChangedParametersStepDescriptionText;

        /// <summary>
        /// Constructor
        /// </summary>
        public TransitionWizard(ILogic logic,
            IMessenger messenger,
            IEnumerable<RecordSetWrapper> recordSetWrapperList,
            RecordSetWrapper parentRecordSetWrapper,
            RecordTransitionWrapper oldTransitionWrapper = null)
        {
            _transitionTable = logic?.TransitionTable;
            _logic = logic;
            _messenger = messenger;
            _recordSetWrapperList = recordSetWrapperList;
            _parentRecordSetWrapper = parentRecordSetWrapper;
            TranslationContainer = logic?.TranslationContainer;

            // The description container uses the physical unit of the description quantity. Every
            // null check on logic is carried through, so a missing logic gives null inputs instead
            // of an exception.
            var internalConfigContainer = ConfigValueContainerFactory.Create(
                logic?.TransitionTable?.TransitionDescriptionParameterInfo,
                null,
                logic?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(logic.TransitionTable?.TransitionDescriptionParameterInfo
                    ?.PhysicalQuantity));

            // This wrapper is what Apply copies into the transition description; InitWizardSteps
            // first sets it to the untitled text and, when editing, replaces that with the old
            // description.
            TransitionDescriptionContainerWrapper =
                new InternalConfigValueContainerWrapper(internalConfigContainer, TranslationContainer);

            // The group definition tree is converted into tree entries for the tree page before
            // the steps are built, because InitWizardSteps assigns it as the tree page items.
            var list = logic?.GetParameterGroupDefinitionTree();
            var tree = ParameterTreeCreate(list);

            // Must run after TranslationContainer and TransitionDescriptionContainerWrapper are
            // assigned above, since the steps read both.
            InitWizardSteps(tree, oldTransitionWrapper);
            InitCommands();
        }

        /// <summary>
        /// The transition to edit
        /// </summary>
        public ITransition TransitionInEdit { get; set; }

        /// <summary>
        /// The first wizard step, shows transition type selection
        /// </summary>
        public WizardListViewModel SelectTransitionStep { get; set; }

        /// <summary>
        /// The second wizard step, selects the signal to create a transition over
        /// </summary>
        public WizardSelectSignalViewModel SelectParametersListStep { get; set; }

        /// <summary>
        /// The tree view to find the signals
        /// </summary>
        public WizardTreeViewModel SelectParametersTreeStep { get; set; }

        /// <summary>
        /// The third wizard step, provides possible changes of parameters with the transition
        /// </summary>
        public WizardAssociationParameterViewModel ChangedParametersStep { get; set; }

        /// <summary>
        /// The fourth step, selects the next record set
        /// </summary>
        public WizardRecordSetListViewModel SelectNextRecordSetStep { get; set; }

        private void InitCommands()
        {
            // Closing only hides the wizard; Apply is not called, so nothing reaches the
            // transition table.
            CloseRelayCommand = new RelayCommand(a => { ShowWizard = false; });
        }


        /// <inheritdoc />
        protected override void Apply()
        {
            // The transition is tied to the parent record set by copying that record set's index
            // into it, then the description is copied, and only then is the transition given to
            // the table.
            TransitionInEdit
                ?.TransitionIndexContainer
                .SetValueOf(_parentRecordSetWrapper.RecordIndexContainerWrapper);

            TransitionInEdit
                ?.TransitionDescriptionContainer
                .SetValueOf(TransitionDescriptionContainerWrapper);

            _transitionTable?.AddOrUpdateTransition(TransitionInEdit);
        }

        private void InitWizardSteps(List<TreeEntry> tree, RecordTransitionWrapper oldTransitionWrapper)
        {
            // Each legal transition type becomes a list item whose Parent is the enum entry and
            // whose display text is its ToString; the type selection callback reads Parent back as
            // an EnumEntry.
            var list = _transitionTable
                ?.LegalTransitionEnumPosibilities
                ?.Select(x => new WizardListItem(x, x.ToString())).ToList();

            // Cleared here and created again only through SetTransitionInEdit, either by a type
            // selection or by the edit prefill below.
            TransitionInEdit = null;

            // Record sets are offered in ascending SortIndex order; the deferred OrderBy is
            // evaluated when Initialise enumerates it.
            var sortedList = _recordSetWrapperList?.OrderBy(x => x.SortIndex);

            SelectNextRecordSetStep = new WizardRecordSetListViewModel
            {
                Title = Translation.TransitionWizardTargetRecordSet,
                TranslationContainer = TranslationContainer
            };
            // A double-click on a record set runs the apply command, so the user can finish the
            // wizard from this page in one action.
            SelectNextRecordSetStep.OnDoubleClick += SelectNextRecordSetStepOnOnDoubleClick;

            SelectNextRecordSetStep.Initialise(sortedList);

            ChangedParametersStep = new WizardAssociationParameterViewModel
            {
                Description = _changedParametersStepDescription,
                Title = Translation.TransitionWizardParametersText,
                TranslationContainer = TranslationContainer
            };

            ChangedParametersStep.Initialise();


            // When a signal is picked, it is stored in the transition's only address selector;
            // this page is visible only when the transition has exactly one selector, which
            // SingleOrDefault relies on.
            SelectParametersListStep = new WizardSelectSignalViewModel
            {
                TranslationContainer = TranslationContainer
            };
            SelectParametersListStep.Initialise(_messenger,
                wizardViewModel =>
                {
                    var model = wizardViewModel as WizardSelectSignalViewModel;
                    // Relies on TransitionInEdit having been created by a type selection or the
                    // edit prefill before the list page can report a selection.
                    var temp = TransitionInEdit.ParameterAddressSelectorList.SingleOrDefault();
                    if (temp != null)
                    {
                        // Re-selecting the same signal keeps the values already entered; only a
                        // different signal resets them.
                        if (!Equals(temp.SelectedParameter, model?.SelectedToolParameter))
                        {
                            temp.SelectedParameter = model?.SelectedToolParameter;
                            foreach (var containerWrapper in TransitionInEdit.TransitionVarValueContainerList)
                            {
                                // A container with an additional default goes back to it, others
                                // go back to their normal default, so values typed for the
                                // previous signal are not carried over.
                                if (containerWrapper?.AdditionalDefaultExists ?? false)
                                {
                                    containerWrapper.ResetValueToAdditionalDefault();
                                }
                                else
                                {
                                    containerWrapper?.ResetValueToDefault();
                                }
                            }
                        }
                    }
                });

            SelectParametersTreeStep = new WizardTreeViewModel
            {
                TranslationContainer = TranslationContainer,
                Items = tree
            };
            // Selecting a group fills the list page with that group's parameters, name, sort
            // comparer and header setting, and headers default to shown when nothing is selected.
            SelectParametersTreeStep.Initialise(model =>
            {
                var treeModel = model as WizardTreeViewModel;

                SelectParametersListStep.ToolParameterWrappers = treeModel?.SelectedItem?.ItemsList;
                SelectParametersListStep.Title = treeModel?.SelectedItem?.Name;
                SelectParametersListStep.ShowHeaders = treeModel?.SelectedItem?.ShowComponents ?? true;
                SelectParametersListStep.CustomSortComparer = treeModel?.SelectedItem?.CustomSortComparer;

            });


            SelectTransitionStep = new WizardListViewModel
            {
                Description = _selectTransitionStepDescription,
                Title = Translation.TransitionWizardConditionText,
                Items = list
            };
            SelectTransitionStep.Initialise(wizardViewModel =>
            {
                var model = wizardViewModel as WizardListViewModel;
                // If nothing is selected or the item's Parent is not an EnumEntry, the callback
                // does nothing and the current transition stays as it is.
                var entry = model?.SelectedItem?.Parent as EnumEntry;

                if (entry != null)
                {
                    // The comparison is with the type the wizard was opened with, not with the
                    // previous selection; for a new transition _oldEntry is null, so every
                    // selection marks the later pages as unvisited.
                    if (!Equals(_oldEntry, entry))
                    {
                        ChangedParametersStep.WasVisited = false;
                        SelectNextRecordSetStep.WasVisited = false;
                    }

                    // InitChangedParametersStep creates the new TransitionInEdit, so it must come
                    // before the next-record-set setup and the title reads below, which all use
                    // that transition.
                    InitChangedParametersStep(oldTransitionWrapper, entry);

                    InitSelectNextRecordSetStep(oldTransitionWrapper, entry);

                    SelectParametersTreeStep.Title = TransitionInEdit?.ParameterAddressSelectorList
                            ?.FirstOrDefault()?.Name;

                    SelectParametersTreeStep.Description = TransitionInEdit?.ParameterAddressSelectorList
                            ?.FirstOrDefault()?.Description;

                    SelectParametersListStep.Description = TransitionInEdit?.ParameterAddressSelectorList
                            ?.FirstOrDefault()?.Description;
                    ChangedParametersStep.Title = model?.SelectedItem?.DisplayName;

                    // The page set is adjusted last, after the changed-parameters page has its
                    // wrappers, because its visibility depends on them.
                    ChangeWizardPagesByRecordTransition(TransitionInEdit);
                }
            });

            // Default description for a new transition; the edit branch overwrites it with the
            // stored one.
            TransitionDescriptionContainerWrapper?.SetAs(Translation.TransitionWizardUntitledText);

            // Edit mode: every page is prefilled from the existing transition and marked as in
            // edit.
            if (oldTransitionWrapper != null)
            {
                _oldEntry = oldTransitionWrapper.RecordTransition.TransitionTypeEnumEntry;
                WizardListItem wizardListItem = null;
                if (_oldEntry != null)
                {
                    // Finds the list item for the old type; it stays null when the old type is not
                    // among the legal types, leaving the type page without a selection.
                    wizardListItem = list?.FirstOrDefault(x => Equals(x.Parent, _oldEntry));
                }

                ChangedParametersStep.Title = wizardListItem?.DisplayName;

                SelectTransitionStep.SelectedItem = wizardListItem;
                SelectTransitionStep.IsInEdit = true;

                SelectParametersTreeStep.Title = oldTransitionWrapper.RecordTransition?.ParameterAddressSelectorList
                    ?.FirstOrDefault()?.Name;

                SelectParametersTreeStep.Description = oldTransitionWrapper.RecordTransition?.ParameterAddressSelectorList
                    ?.FirstOrDefault()?.Description;

                // The tree items are searched for the entry matching the old selected parameter,
                // so the tree page opens on the group the old signal came from.
                SelectParametersTreeStep.SelectedItem = WizardTreeViewModel.RecursiveSearch(SelectParametersTreeStep.Items,
                    oldTransitionWrapper
                        .RecordTransition?.ParameterAddressSelectorList
                        ?.FirstOrDefault()
                        ?.SelectedParameter);

                SelectParametersTreeStep.IsInEdit = true;

                SelectParametersListStep.Description = oldTransitionWrapper.RecordTransition?.ParameterAddressSelectorList
                    ?.FirstOrDefault()?.Description;

                // Mirrors the tree page callback, because that callback is not triggered by
                // setting SelectedItem here.
                SelectParametersListStep.ToolParameterWrappers = SelectParametersTreeStep?.SelectedItem?.ItemsList;
                SelectParametersListStep.SelectedToolParameter =
                    oldTransitionWrapper.RecordTransition?.ParameterAddressSelectorList
                        ?.FirstOrDefault()
                        ?.SelectedParameter;

                SelectParametersListStep.Title = SelectParametersTreeStep?.SelectedItem?.Name;
                SelectParametersListStep.ShowHeaders = SelectParametersTreeStep?.SelectedItem?.ShowComponents ?? true;
                SelectParametersListStep.CustomSortComparer = SelectParametersTreeStep?.SelectedItem?.CustomSortComparer;
                SelectParametersListStep.IsInEdit = true;

                ChangedParametersStep.Title = SelectTransitionStep.SelectedItem?.DisplayName;
                // With the old type as entry and an existing table id, SetTransitionInEdit fetches
                // the stored transition by id instead of creating a new one.
                InitChangedParametersStep(oldTransitionWrapper, _oldEntry);
                ChangedParametersStep.IsInEdit = true;

                InitSelectNextRecordSetStep(oldTransitionWrapper, _oldEntry);

                // Built now because edit mode jumps straight to the last page, and this
                // description must already show the old values.
                SetSelectNextRecordSetStepDescription(SelectTransitionStep, ChangedParametersStep);
                SelectNextRecordSetStep.IsInEdit = true;

                TransitionDescriptionContainerWrapper?.SetValueOf(oldTransitionWrapper?.RecordTransition
                    ?.TransitionDescriptionContainer);
            }

            // Full page order; ChangeWizardPagesByRecordTransition edits VisibleWizardViewModels
            // and inserts the pages by position in this same order.
            WizardViewModels = new System.Collections.ObjectModel.ObservableCollection<IWizardViewModel>
            {
                SelectTransitionStep,
                SelectParametersTreeStep,
                SelectParametersListStep,
                ChangedParametersStep,
                SelectNextRecordSetStep
            };

            // Runs only after WizardViewModels is assigned, since the page adjustment works on the
            // visible pages, and then opens the last page for editing.
            if (oldTransitionWrapper != null)
            {
                ChangeWizardPagesByRecordTransition(oldTransitionWrapper.RecordTransition);
                GoToLastElement();
            }
        }

        private void SelectNextRecordSetStepOnOnDoubleClick(object sender, EventArgs e)
        {
            // Does nothing when no apply command is set.
            ApplyRelayCommand?.Execute(null);
        }

        private void InitSelectNextRecordSetStep(RecordTransitionWrapper oldTransitionWrapper, EnumEntry initialEntry)
        {
            // A fresh wrapper over the current TransitionInEdit's next-index container, so the
            // page edits the same transition that Apply saves; it is rebuilt on every type
            // selection because that selection replaces TransitionInEdit.
            var toWrapper = new ConfigValueContainerWrapper(TransitionInEdit?.TransitionNextIndexContainer, TranslationContainer);
            SelectNextRecordSetStep.TransitionNextIndexContainerWrapper = toWrapper;
        }

        /// <summary>
        /// The Description wrapper
        /// </summary>
        public InternalConfigValueContainerWrapper TransitionDescriptionContainerWrapper { get; set; }

        private void ChangeWizardPagesByRecordTransition(ITransition transitionInEdit)
        {
            // The selector pages appear only when the transition has exactly one address selector;
            // with none, several, or no transition at all, both pages are removed.
            if (transitionInEdit?.ParameterAddressSelectorList == null || transitionInEdit.ParameterAddressSelectorList.Count != 1)
            {
                if (VisibleWizardViewModels != null)
                {
                    if (VisibleWizardViewModels.Contains(SelectParametersListStep))
                    {
                        VisibleWizardViewModels.Remove(SelectParametersListStep);
                    }

                    if (VisibleWizardViewModels.Contains(SelectParametersTreeStep))
                    {
                        VisibleWizardViewModels.Remove(SelectParametersTreeStep);
                    }
                }
            }
            else
            {
                if (VisibleWizardViewModels != null)
                {
                    if (!VisibleWizardViewModels.Contains(SelectParametersTreeStep))
                    {
                        // Inserted at fixed positions 1 and 2, directly after the type page, which
                        // is assumed to stay at position 0.
                        VisibleWizardViewModels.Insert(1, SelectParametersTreeStep);
                        // Reset so that a page coming back does not show a selection made for an
                        // earlier transition type.
                        SelectParametersTreeStep.ResetToInitialState();
                    }

                    if (!VisibleWizardViewModels.Contains(SelectParametersListStep))
                    {
                        VisibleWizardViewModels.Insert(2, SelectParametersListStep);
                        SelectParametersListStep.ResetToInitialState();
                    }
                }
            }

            // The changed-parameters page is hidden when the transition has neither a time
            // container nor any variable value wrappers, because it would have nothing to edit.
            if (transitionInEdit?.TransitionTimeContainer == null &&
                (ChangedParametersStep.ParameterWrappers == null ||
                 !ChangedParametersStep.ParameterWrappers.Any()))
            {
                VisibleWizardViewModels?.Remove(ChangedParametersStep);
            }
            else if (VisibleWizardViewModels?.Contains(ChangedParametersStep) == false)
            {
                // Counts the visible selector pages to place the page after them: with both
                // visible it goes to index 3, with none to index 1.
                var indexAfterSelectorPages = VisibleWizardViewModels.Count(x =>
                    Equals(x, SelectParametersTreeStep) || Equals(x, SelectParametersListStep));

                VisibleWizardViewModels?.Insert(1 + indexAfterSelectorPages, ChangedParametersStep);
            }

            // Notifies listeners once after all insertions and removals.
            InvokeWizardViewModelsChanged();
        }

        /// <summary>
        /// Builds a description such as prefix, then type name, then a bracketed list; for type X
        /// with parameter A = 3 in s it gives "prefix X (A: 3 s)".
        /// </summary>
        private void SetSelectNextRecordSetStepDescription(WizardListViewModel selectTransitionStep,
            WizardAssociationParameterViewModel changedParametersStep)
        {
            // The trailing space separates the prefix from the type name or the bracket that
            // follows.
            var description = $"{Translation.TransitionWizardConditionDescriptionText} ";

            if (selectTransitionStep != null)
            {
                if (selectTransitionStep.SelectedItem?.DisplayName != null)
                {
                    description += $"{selectTransitionStep.SelectedItem.DisplayName} ";
                }
            }

            if (changedParametersStep != null)
            {
                // Brackets are opened only when at least one entry will be appended, which
                // guarantees a trailing ", " for the Substring below to remove.
                if ((changedParametersStep.ParameterWrappers != null &&
                     changedParametersStep.ParameterWrappers.Any()) ||
                    changedParametersStep.TimeParameter != null)
                {
                    description += "(";


                    if (changedParametersStep.ParameterWrappers != null)
                    {
                        foreach (var wrapper in changedParametersStep.ParameterWrappers)
                        {
                            // A blank or whitespace unit is left out, so a value without a unit
                            // reads "Name: value" with no trailing space.
                            if (string.IsNullOrWhiteSpace(wrapper.Unit))
                            {
                                description += $"{wrapper.Name}: {wrapper.BindableValueText}, ";
                            }
                            else
                            {
                                description += $"{wrapper.Name}: {wrapper.BindableValueText} {wrapper.Unit}, ";
                            }
                        }
                    }

                    if (changedParametersStep.TimeParameter != null)
                    {
                        if (string.IsNullOrWhiteSpace(changedParametersStep.TimeParameter.Unit))
                        {
                            description +=
                                $"{changedParametersStep.TimeParameter.Name}: {changedParametersStep.TimeParameter.BindableValueText}, ";
                        }
                        else
                        {
                            description +=
                                $"{changedParametersStep.TimeParameter.Name}: {changedParametersStep.TimeParameter.BindableValueText} {changedParametersStep.TimeParameter.Unit}, ";
                        }
                    }

                    // Drops the final ", " left by the last entry before closing the bracket.
                    description = description.Substring(0, description.Length - 2);
                    description += ")";
                }
            }

            SelectNextRecordSetStep.Description = description;
        }


        /// <summary>
        /// Converts each group into a tree entry recursively; each nested call starts its own list
        /// because no list is passed down, so children never land in the parent's list.
        /// </summary>
        private List<TreeEntry> ParameterTreeCreate(IEnumerable<IParameterGroupTreeEntry> treelist, List<TreeEntry> list = null)
        {
            if (list == null)
            {
                list = new List<TreeEntry>();
            }

            foreach (IParameterGroupTreeEntry groupTreeEntry in treelist)
            {
                List<TreeEntry> childrenList = new List<TreeEntry>();
                if (groupTreeEntry.Children != null)
                {
                    childrenList.AddRange(ParameterTreeCreate(groupTreeEntry.Children));
                }

                List<IToolParameter> itemsList = new List<IToolParameter>();
                // Only parameters whose value type is not string and whose IsUserReadable is true
                // are offered; a null IsUserReadable also excludes the parameter.
                foreach (IToolParameter value in groupTreeEntry.ParameterGroupDefinition.ParameterItems.Where(x =>
                    x.ValueType != typeof(string) && x.IsUserReadable == true))
                {
                    itemsList.Add(value);
                }

                var treeentry = new TreeEntry(groupTreeEntry.ParameterGroupDefinition.GroupName,
                    groupTreeEntry.ParameterGroupDefinition.ShowComponents,
                    true, itemsList, childrenList,
                    _messenger, TraceSignalsCategoriesSorterFactory.Create(_logic, groupTreeEntry.ParameterGroupDefinition.ParameterGroupKey));
                list.Add(treeentry);
            }

            return list;
        }

        private void InitChangedParametersStep(RecordTransitionWrapper oldTransitionWrapper, EnumEntry entry)
        {
            // TransitionInEdit is replaced first, so the wrappers below are built over the new
            // transition's containers.
            SetTransitionInEdit(oldTransitionWrapper, entry);

            // One association wrapper per variable value container; a missing list gives null
            // wrappers, and that hides this page.
            var varList = TransitionInEdit?.TransitionVarValueContainerList?.Select(x => new AssociationVarValueContainerWrapper(x, TranslationContainer)).ToList();

            ChangedParametersStep.ParameterWrappers = varList;
            if (TransitionInEdit?.TransitionTimeContainer != null)
            {
                ChangedParametersStep.TimeParameter =
                    new ConfigValueContainerWrapper(TransitionInEdit?.TransitionTimeContainer, TranslationContainer);
            }
            else
            {
                // Cleared explicitly so that a time parameter from a previously chosen type does
                // not stay in the page or in the description.
                ChangedParametersStep.TimeParameter = null;
            }
        }

        private void SetTransitionInEdit(RecordTransitionWrapper oldTransitionWrapper, EnumEntry entry)
        {
            // Three cases: an existing id with the same type fetches that transition by id, an
            // existing id with another type starts a new transition that keeps the id, and no id
            // starts a new transition.
            if (oldTransitionWrapper?.RecordTransition?.TransitionTableId != null)
            {
                if (Equals(oldTransitionWrapper.RecordTransition.TransitionTypeEnumEntry, entry)) // The transition type was not changed
                {
                    TransitionInEdit =
                        _transitionTable?.GetCopyOfTransition(
                            oldTransitionWrapper.RecordTransition.TransitionTableId);
                }
                else // Start a new transition with given entry but keep the id
                {
                    TransitionInEdit =
                        _transitionTable?.CreateNewTransition(entry, oldTransitionWrapper?.RecordTransition
                            ?.TransitionTableId);
                }
            }
            else // must create a new uninitialised transition
            {
                // Here the id argument is null, either because there is no old transition or
                // because it has no table id.
                TransitionInEdit = _transitionTable?.CreateNewTransition(entry, oldTransitionWrapper?.RecordTransition
                    ?.TransitionTableId);
            }
        }

        /// <inheritdoc />
        protected override void AfterCurrentWizardViewModelChanged()
        {
            // The summary is rebuilt each time the last page becomes current, since the type or
            // values on earlier pages may have changed since it was last built.
            if (CurrentWizardViewModel == SelectNextRecordSetStep)
            {
                SetSelectNextRecordSetStepDescription(SelectTransitionStep, ChangedParametersStep);
            }
        }
    }
}
