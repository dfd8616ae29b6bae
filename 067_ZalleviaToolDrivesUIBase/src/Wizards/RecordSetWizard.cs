/*
 * Drives a popup wizard that creates a new record set in the logic's record table or edits an
 * existing one. The constructor sets up the logic, which builds the record-number and description
 * wrappers, then builds a parameter tree and wires five pages: group, record type, parameter tree,
 * parameter list and method/association parameters. Each page's callback fills the next page from
 * the current selection. Choosing a record type creates or copies the record set in edit, and the
 * two parameter pages are shown only when that set has exactly one address selector. A duplicate
 * record number blocks applying, and Apply writes the number and description into the record set
 * before adding or updating it in the table.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class RecordSetWizard : DrivesBaseWizard
    {
        #region Fields

        private readonly IMessenger _messenger;
        /// <summary>
        /// Applied to the record-number container as its additional bounds, so the number must lie
        /// in the range 1 to 999.
        /// </summary>
        private const int RecordSetAdditionalMinimum = 1;
        private const int RecordSetAdditionMaximum = 999;
        private ConfigValueContainerWrapper _recordSetNumberContainerWrapper;
        /// <summary>
        /// Mirrored into ApplySettingsBlocked by the IsRecordSetIdDuplicate setter, so a duplicate
        /// number keeps the wizard from applying.
        /// </summary>
        private bool _isRecordSetIdDuplicate;
        private ILogic _logic;
        private IEnumerable<IRecordSetGroupContainer> _groups;
        /// <summary>
        /// Replaced each time a record type is chosen, either with a copy of the edited set or with
        /// a newly created one.
        /// </summary>
        private IRecordSet _recordSetInEdit;
        private InternalConfigValueContainerWrapper _recordSetDescriptionContainerWrapper;

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters: the Logic setter builds its wrappers with
        /// TranslationContainer, and ParameterTreeCreate passes _logic to the sorter factory, so
        /// both must be set before the tree and pages are built.
        /// </summary>
        public RecordSetWizard(ILogic logic, IMessenger messenger, RecordSetWrapper recordSetWrapper = null)
        {
            _messenger = messenger;
            TranslationContainer = logic?.TranslationContainer;
            Logic = logic;
            var tree = ParameterTreeCreate(logic?.GetParameterGroupDefinitionTree());
            InitWizardSteps(tree, recordSetWrapper);
        }

        #endregion

        #region Properties

        public WizardMethodParameterViewModel ChangeParametersStep { get; set; }

        public WizardSelectSignalViewModel SelectParametersListStep { get; set; }

        public WizardTreeViewModel SelectParametersTreeStep { get; set; }

        public WizardListViewModel SelectRecordSetTypeStep { get; set; }

        public WizardListViewModel SelectGroupStep { get; set; }

        public IRecordSet RecordSetInEdit
        {
            get => _recordSetInEdit;
            set
            {
                _recordSetInEdit = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old wrapper to the new one,
        /// so only the current wrapper triggers duplicate checks. It then checks the new value at
        /// once.
        /// </summary>
        public ConfigValueContainerWrapper RecordSetNumberContainerWrapper
        {
            get => _recordSetNumberContainerWrapper;
            private set
            {
                if (_recordSetNumberContainerWrapper != null)
                {
                    _recordSetNumberContainerWrapper.PropertyChanged -= OnRecordSetNumberContainerWrapperChanged;
                }

                _recordSetNumberContainerWrapper = value;

                if (_recordSetNumberContainerWrapper != null)
                {
                    _recordSetNumberContainerWrapper.PropertyChanged += OnRecordSetNumberContainerWrapperChanged;
                }

                // During construction RecordSetInEdit is still null, so this first check passes a
                // null record table id.
                CheckIsRecordSetIdDuplicate(RecordSetNumberContainerWrapper);
                OnPropertyChanged();
            }
        }

        public bool IsRecordSetIdDuplicate
        {
            get => _isRecordSetIdDuplicate;
            set
            {
                _isRecordSetIdDuplicate = value;
                ApplySettingsBlocked = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Assigning a non-null logic rebuilds the groups and both value wrappers. Assigning null
        /// only stores it and leaves the previous wrappers in place.
        /// </summary>
        public ILogic Logic
        {
            get => _logic;
            set
            {
                _logic = value;
                OnPropertyChanged();

                if (value != null)
                {
                    Groups = value.GetRecordTypeGroupingInformation()?.ToList();

                    // The record-number container is built from the table's record index parameter
                    // info, with the unit taken from that parameter's physical quantity.
                    var recordSetNumberConfigValueContainer = ConfigValueContainerFactory.Create(
                        value.RecordTable?.RecordIndexParameterInfo,
                        null,
                        value?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(value.RecordTable?.RecordIndexParameterInfo?.PhysicalQuantity));

                    recordSetNumberConfigValueContainer?.SetAdditionalMinimumAs(RecordSetAdditionalMinimum);
                    recordSetNumberConfigValueContainer?.SetAdditionalMaximumAs(RecordSetAdditionMaximum);

                    if (value.RecordTable != null && recordSetNumberConfigValueContainer != null)
                    {
                        // Prefills the number with the next user index reported by the table, so a
                        // new record set starts with a proposed number.
                        recordSetNumberConfigValueContainer.SetAs(value.RecordTable.GetNextRecordSetUserIndex());
                    }

                    // Assigning through the property subscribes to changes and runs the first
                    // duplicate check.
                    RecordSetNumberContainerWrapper = new ConfigValueContainerWrapper(recordSetNumberConfigValueContainer, TranslationContainer);

                    var recordSetDescriptionInternalConfigValueContainer = ConfigValueContainerFactory.Create(
                        value.RecordTable?.RecordDescriptionParameterInfo,
                        null,
                        value?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(value.RecordTable?.RecordDescriptionParameterInfo?.PhysicalQuantity));

                    RecordSetDescriptionContainerWrapper = new InternalConfigValueContainerWrapper(
                        recordSetDescriptionInternalConfigValueContainer,
                        TranslationContainer);
                }
            }
        }

        public InternalConfigValueContainerWrapper RecordSetDescriptionContainerWrapper
        {
            get => _recordSetDescriptionContainerWrapper;
            set
            {
                _recordSetDescriptionContainerWrapper = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<IRecordSetGroupContainer> Groups
        {
            get => _groups;
            set
            {
                _groups = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// No extra work is needed after the current page changes.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        /// <summary>
        /// RecordSetInEdit must already exist, which happens once a record type has been chosen or
        /// preselected. Copying the wizard's values into its containers has to come before the
        /// table call, so the table receives the final number and description.
        /// </summary>
        protected override void Apply()
        {
            RecordSetInEdit.RecordIndexContainer.SetValueOf(RecordSetNumberContainerWrapper);
            RecordSetInEdit.RecordDescriptionContainer.SetValueOf(RecordSetDescriptionContainerWrapper);
            Logic?.RecordTable?.AddOrUpdateRecordSet(RecordSetInEdit);
        }

        private void InitWizardSteps(List<TreeEntry> tree, RecordSetWrapper oldRecordSetWrapper)
        {
            RecordSetInEdit = null;
            // Each list item keeps its group container as Parent, and the group page callback
            // casts it back from there.
            var groups = Groups?.Select(x => new WizardListItem(x, x.Name)).ToList();

            ChangeParametersStep = new WizardMethodParameterViewModel
            {
                TranslationContainer = TranslationContainer
            };

            // The parameter page takes no selection callback.
            ChangeParametersStep.Initialise(null);

            SelectParametersListStep = new WizardSelectSignalViewModel { TranslationContainer = TranslationContainer };
            // When the chosen tool parameter differs from the one on the single address selector,
            // it is stored there and every association value is reset. A value is reset to its
            // additional default when it has one, otherwise to its default. Re-selecting the same
            // parameter keeps values the user already changed.
            SelectParametersListStep.Initialise(_messenger, wizardViewModel =>
            {
                var selectListModel = wizardViewModel as WizardSelectSignalViewModel;
                // SingleOrDefault throws if there is more than one selector. The list page is only
                // visible when exactly one exists, as arranged by ChangeWizardPagesByRecordSet.
                var addressSelector = RecordSetInEdit.ParameterAddressSelectorList.SingleOrDefault();

                if (addressSelector != null)
                {
                    if (!Equals(addressSelector.SelectedParameter, selectListModel?.SelectedToolParameter))
                    {
                        addressSelector.SelectedParameter = selectListModel?.SelectedToolParameter;

                        foreach (var associationVarValueContainer in RecordSetInEdit.AssociationVarValueContainerList)
                        {
                            if (associationVarValueContainer is IParameterValueBase parameterValueBase
                                && parameterValueBase.AdditionalDefaultExists)
                            {
                                parameterValueBase.ResetValueToAdditionalDefault(false);
                            }
                            else if (associationVarValueContainer != null)
                            {
                                ((IParameterValueBase)associationVarValueContainer).ResetValueToDefault(false);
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

            // Copies the selected tree node's parameter list, name, header flag and sorter into
            // the list page. With no node selected, ShowHeaders falls back to true.
            SelectParametersTreeStep.Initialise(model =>
            {
                var treeModel = model as WizardTreeViewModel;
                SelectParametersListStep.ToolParameterWrappers = treeModel?.SelectedItem?.ItemsList;
                SelectParametersListStep.Title = treeModel?.SelectedItem?.Name;
                SelectParametersListStep.ShowHeaders = treeModel?.SelectedItem?.ShowComponents ?? true;
                SelectParametersListStep.CustomSortComparer = treeModel?.SelectedItem?.CustomSortComparer;
            });

            SelectRecordSetTypeStep = new WizardListViewModel();
            // Acts only when the selected item wraps an EnumEntry. InitChangeParametersStep must
            // run first, because it sets RecordSetInEdit, which the page check and the titles read
            // next.
            SelectRecordSetTypeStep.Initialise(wizardViewModel =>
            {
                if ((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent is EnumEntry entry)
                {
                    InitChangeParametersStep(oldRecordSetWrapper, entry);
                    ChangeWizardPagesByRecordSet(RecordSetInEdit);
                    SelectParametersTreeStep.Title = RecordSetInEdit?.ParameterAddressSelectorList?.FirstOrDefault()?.Name;
                    SelectParametersTreeStep.Description = RecordSetInEdit?.ParameterAddressSelectorList?.FirstOrDefault()?.Description;
                    SelectParametersListStep.Description = RecordSetInEdit?.ParameterAddressSelectorList?.FirstOrDefault()?.Description;
                    ChangeParametersStep.Title = entry.Name;
                }
            });

            SelectGroupStep = new WizardListViewModel
            {
                Title = Translation.RecordSetWizardRecordTypeText,
                Items = groups
            };

            // Fills the type page with the chosen group's enum entries. With no group selected,
            // the type items become null.
            SelectGroupStep.Initialise(wizardViewModel =>
            {
                var container = (wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent as IRecordSetGroupContainer;
                SelectRecordSetTypeStep.Items = container?.EnumEntries?.Select(x =>
                    new WizardListItem(x, x?.ToString())).ToList();
                SelectRecordSetTypeStep.Title = container?.Name;
            });

            // Gives a new record set its default untitled description. In edit mode the old
            // description overwrites it further down.
            RecordSetDescriptionContainerWrapper?.SetAs(Translation.RecordSetWizardUntitledText);

            // In edit mode this replays what the page callbacks would do, preselecting every page
            // from the old record set and marking each page as in edit.
            if (oldRecordSetWrapper != null)
            {
                // Finds the group whose enum entries contain the old record type, then the list
                // item that wraps that group.
                var selectedGroup = SelectGroupStep.Items.FirstOrDefault(x => Equals(x.Parent,
                    Groups?.FirstOrDefault(y => y.EnumEntries.Contains(oldRecordSetWrapper.RecordType))));

                SelectGroupStep.SelectedItem = selectedGroup;
                SelectGroupStep.IsInEdit = true;

                SelectRecordSetTypeStep.Items = (selectedGroup?.Parent as IRecordSetGroupContainer)?.EnumEntries
                    ?.Select(x => new WizardListItem(x, x.ToString())).ToList();
                SelectRecordSetTypeStep.Title = (selectedGroup?.Parent as IRecordSetGroupContainer)?.Name;

                SelectRecordSetTypeStep.SelectedItem = SelectRecordSetTypeStep.Items?.FirstOrDefault(x => Equals(x.Parent,
                    oldRecordSetWrapper.RecordType));
                SelectRecordSetTypeStep.IsInEdit = true;

                SelectParametersTreeStep.Title = oldRecordSetWrapper.RecordSet?.ParameterAddressSelectorList?.FirstOrDefault()?.Name;
                SelectParametersTreeStep.Description = oldRecordSetWrapper.RecordSet?.ParameterAddressSelectorList?.FirstOrDefault()?.Description;

                // The tree node found by RecursiveSearch for the old selector's parameter becomes
                // the selected node, and its parameter list feeds the list page below.
                SelectParametersTreeStep.SelectedItem = WizardTreeViewModel.RecursiveSearch(SelectParametersTreeStep.Items,
                    oldRecordSetWrapper?.RecordSet?.ParameterAddressSelectorList?.FirstOrDefault()?.SelectedParameter);
                SelectParametersTreeStep.IsInEdit = true;

                SelectParametersListStep.Description = oldRecordSetWrapper.RecordSet?.ParameterAddressSelectorList?.FirstOrDefault()?.Description;
                SelectParametersListStep.ToolParameterWrappers = SelectParametersTreeStep?.SelectedItem?.ItemsList;
                SelectParametersListStep.SelectedToolParameter = oldRecordSetWrapper
                    ?.RecordSet
                    ?.ParameterAddressSelectorList?.FirstOrDefault()?.SelectedParameter;
                SelectParametersListStep.Title = SelectParametersTreeStep?.SelectedItem?.Name;
                SelectParametersListStep.ShowHeaders = SelectParametersTreeStep?.SelectedItem?.ShowComponents ?? true;
                SelectParametersListStep.CustomSortComparer = SelectParametersTreeStep?.SelectedItem?.CustomSortComparer;
                SelectParametersListStep.IsInEdit = true;
                ChangeParametersStep.Title = SelectRecordSetTypeStep.SelectedItem?.DisplayName;
                // Passing the old record type makes SetRecordSetInEdit take a copy of the existing
                // set when it has a table id.
                InitChangeParametersStep(oldRecordSetWrapper, oldRecordSetWrapper?.RecordType);
                ChangeParametersStep.IsInEdit = true;
                // Runs after the record set is built, so the old number and description replace
                // the prefilled next index and the untitled text.
                RecordSetNumberContainerWrapper?.SetValueOf(oldRecordSetWrapper.RecordIndexContainerWrapper);
                RecordSetDescriptionContainerWrapper?.SetValueOf(oldRecordSetWrapper.RecordDescriptionContainerWrapper);
            }

            // ChangeWizardPagesByRecordSet relies on this order: it reinserts the tree page at
            // index 2 and the list page at index 3, after the group and type pages.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                SelectGroupStep,
                SelectRecordSetTypeStep,
                SelectParametersTreeStep,
                SelectParametersListStep,
                ChangeParametersStep
            };

            // Uses the old record set rather than the copy to decide which parameter pages stay
            // visible, and is only called once the page collection exists.
            if (oldRecordSetWrapper != null)
            {
                ChangeWizardPagesByRecordSet(oldRecordSetWrapper.RecordSet);
                GoToLastElement();
            }
        }

        /// <summary>
        /// Hides both parameter pages when the address selector list is null or does not hold
        /// exactly one entry, for example zero or two. Otherwise it reinserts any missing page at
        /// its fixed index and resets it. When VisibleWizardViewModels is null nothing is changed,
        /// but the change event is still raised.
        /// </summary>
        private void ChangeWizardPagesByRecordSet(IRecordSet recordSetInEdit)
        {
            if (recordSetInEdit?.ParameterAddressSelectorList == null || recordSetInEdit.ParameterAddressSelectorList.Count != 1)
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
                        // Index 2 assumes the group and type pages are always visible at positions
                        // 0 and 1.
                        VisibleWizardViewModels.Insert(2, SelectParametersTreeStep);
                        SelectParametersTreeStep.ResetToInitialState();
                    }

                    if (!VisibleWizardViewModels.Contains(SelectParametersListStep))
                    {
                        VisibleWizardViewModels.Insert(3, SelectParametersListStep);
                        SelectParametersListStep.ResetToInitialState();
                    }
                }
            }

            InvokeWizardViewModelsChanged();
        }

        /// <summary>
        /// Recursive: each group entry becomes a TreeEntry holding its filtered parameters and the
        /// children built from its sub-entries. A recursive call omits the list argument, so it
        /// fills a fresh list that the parent adds as children.
        /// </summary>
        private List<TreeEntry> ParameterTreeCreate(IEnumerable<IParameterGroupTreeEntry> treelist, List<TreeEntry> list = null)
        {
            if (list == null)
            {
                list = new List<TreeEntry>();
            }

            foreach (var item in treelist)
            {
                var children = new List<TreeEntry>();

                if (item.Children != null)
                {
                    children.AddRange(ParameterTreeCreate(item.Children));
                }

                var newtree = new List<IToolParameter>();

                // Leaves out string-valued parameters and those the user cannot read.
                foreach (var parameter in item.ParameterGroupDefinition.ParameterItems.Where(x => x.ValueType != typeof(string) && x.IsUserReadable))
                {
                    newtree.Add(parameter);
                }

                // The sorter is created per group key from _logic, which is why Logic has to be
                // set before this method runs.
                var tree = new TreeEntry(
                    item.ParameterGroupDefinition.GroupName,
                    item.ParameterGroupDefinition.ShowComponents,
                    true,
                    newtree,
                    children,
                    _messenger,
                    TraceSignalsCategoriesSorterFactory.Create(_logic, item.ParameterGroupDefinition.ParameterGroupKey));

                list.Add(tree);
            }

            return list;
        }

        /// <summary>
        /// Rebuilds the parameter page from the record set in edit, with method wrappers first and
        /// association wrappers after them. Null lists add nothing, so with no record set the page
        /// gets an empty list.
        /// </summary>
        private void InitChangeParametersStep(RecordSetWrapper oldRecordSetWrapper, EnumEntry entry)
        {
            SetRecordSetInEdit(oldRecordSetWrapper, entry);
            var parameters = new List<ParameterValueBaseWrapper>();

            var methods = RecordSetInEdit?.MethodVarValueContainerList
                ?.Select(x => new MethodVarValueContainerWrapper(x, TranslationContainer)).ToList();

            if (methods != null)
            {
                parameters.AddRange(methods);
            }

            var associations = RecordSetInEdit?.AssociationVarValueContainerList
                ?.Select(x => new AssociationVarValueContainerWrapper(x, TranslationContainer))
                .ToList();

            if (associations != null)
            {
                parameters.AddRange(associations);
            }

            ChangeParametersStep.ParameterWrappers = parameters;
        }

        /// <summary>
        /// An existing set is copied only when it has a table id and the chosen type equals its old
        /// type. Otherwise a new set of the chosen type is created. On a type change the old index
        /// and table id are still passed: for example, an old set of type A with id 7 switched to
        /// type B calls CreateNewRecordSet(B, oldIndex, 7).
        /// </summary>
        private void SetRecordSetInEdit(RecordSetWrapper oldRecordSetWrapper, EnumEntry entry)
        {
            if (oldRecordSetWrapper != null
                && oldRecordSetWrapper.RecordTableId.HasValue
                && Equals(oldRecordSetWrapper.RecordType, entry))
            {
                RecordSetInEdit = Logic?.RecordTable?.GetCopyOfRecordSet(oldRecordSetWrapper.RecordTableId.Value);
                return;
            }

            RecordSetInEdit = Logic?.RecordTable?.CreateNewRecordSet(
                entry,
                oldRecordSetWrapper?.RecordIndexContainerWrapper?.GetAs<int>(),
                oldRecordSetWrapper?.RecordTableId);
        }

        /// <summary>
        /// Reacts only to a full refresh, signalled by an empty property name, or to changes of the
        /// value text or object value, and only for the current wrapper. Events from a replaced
        /// wrapper are ignored.
        /// </summary>
        private void OnRecordSetNumberContainerWrapperChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == nameof(ConfigValueContainerWrapper.BindableValueText) ||
                e.PropertyName == nameof(ConfigValueContainerWrapper.ObjectValue))
            {
                if (sender == RecordSetNumberContainerWrapper)
                {
                    CheckIsRecordSetIdDuplicate(RecordSetNumberContainerWrapper);
                }
            }
        }

        /// <summary>
        /// A null wrapper skips the check and leaves the flag as it was. The record set's own table
        /// id is passed along with the parsed number.
        /// </summary>
        private void CheckIsRecordSetIdDuplicate(ConfigValueContainerWrapper configValueContainerWrapper)
        {
            if (configValueContainerWrapper != null)
            {
                // Text that does not parse leaves id as 0, which falls below the allowed minimum
                // of 1.
                int.TryParse(configValueContainerWrapper.BindableValueText, out var id);
                var recordSetId = RecordSetInEdit?.RecordTableId;
                IsRecordSetIdDuplicate = Logic.RecordTable.IsRecordSetDuplicate(id, recordSetId);
            }
        }

        #endregion
    }
}
