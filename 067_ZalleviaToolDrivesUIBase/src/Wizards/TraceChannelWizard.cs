/*
 * Builds a two-page wizard that adds new trace channels to the trace configuration, or replaces
 * the parameter of one existing channel. The constructor collects the parameters already traced,
 * builds a group tree that leaves them out, and then sets up the pages. The first page picks a
 * parameter group, and its callback copies that group's parameters and display settings to the
 * second page. Typing into the search box jumps straight to the second page. Apply reads the
 * selection on the second page and writes one channel per chosen parameter through the trace
 * configuration.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    /// <summary>
    /// This is a the wizard for adding a trace channel
    /// </summary>
    public class TraceChannelWizard : DrivesBaseWizard
    {
        #region Private Fields
        /// <summary>
        /// the logic
        /// </summary>
        private readonly ILogic _logic = null;

        /// <summary>
        /// the messenger
        /// </summary>
        private readonly IMessenger _messenger = null;

        /// <summary>
        /// the _traceConfiguration
        /// </summary>
        private readonly ITraceConfiguration _traceConfiguration = null;

        /// <summary>
        /// First page, the parameter group tree; it must stay ahead of the signal page in
        /// WizardViewModels because search and edit navigation depend on that order.
        /// </summary>
        private WizardTreeViewModel _toolGroupSelectStep = null;

        /// <summary>
        /// Second page; its SelectionMode decides which branch Apply takes: Single in edit,
        /// Extended when adding.
        /// </summary>
        private WizardSelectSignalViewModel _selectSignalParameterStep = null;

        /// <summary>
        /// the _traceChannelRowInEdit
        /// </summary>
        private ITraceChannelRow _traceChannelRowInEdit = null;

        /// <summary>
        /// the _selectedWizardViewModel
        /// </summary>
        private CommonUIComponents.PopupWizard.WizardPages.IWizardViewModel _selectedWizardViewModel = null;

        /// <summary>
        /// Null when adding channels; Apply uses this to decide whether a single row gets IsChecked
        /// forced to true.
        /// </summary>
        private readonly ITraceChannelRow _oldTraceChannelRow = null;

        private string _selectSignalDescriptionText = Zallevia.Tool.Drives.Localisation.Translation.TraceChannelWizardSelectSignalDescriptionText;
        private string _selectToolGroupDescriptionText = Zallevia.Tool.Drives.Localisation.Translation.TraceChannelWizardSelectCategoryDescriptionText;
        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelWizard" /> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        /// <param name="messenger">The messenger.</param>
        /// <param name="oldTraceChannelRow">The trace channel row to edit, or null to add new channels.</param>
        public TraceChannelWizard(ILogic logic, IMessenger messenger, ITraceChannelRow oldTraceChannelRow=null)
        {
            // Editing is signalled only by a non-null oldTraceChannelRow; InitWizardSteps and
            // Apply both branch on it.
            _logic = logic;
            _messenger = messenger;
            _traceConfiguration = logic.TraceConfiguration;
            _oldTraceChannelRow = oldTraceChannelRow;

            TranslationContainer = logic?.TranslationContainer;

            //Parameters already shown in the trace configuration are filtered out of the tree.
            //Note: The parameter of the channel in edit stays selectable.
            var toolParamList = logic?.TraceConfiguration.TraceChannelsList.Select(x => x.Parameter).ToList();
            // When editing, the edited channel's own parameter is removed from the exclusion list
            // so the tree can still show and preselect it; object equality is used, matching the
            // Contains check in ParameterTreeCreate.
            var oldToolParameter = oldTraceChannelRow != null ? oldTraceChannelRow.Parameter : null;
            if (oldToolParameter != null && toolParamList?.Contains(oldToolParameter) == true)
            {
                toolParamList = toolParamList.Where(x => !Object.Equals(x, oldToolParameter)).ToList();
            }
            // The group tree comes from the logic on each construction, so it reflects the trace
            // channels present right now.
            var listIGroup = logic.GetParameterGroupDefinitionTree();
            var list = ParameterTreeCreate(listIGroup, toolParamList);

            // Must run after the tree is built, since RecursiveSearch needs the finished list to
            // locate the edited parameter.
            InitWizardSteps(list, oldTraceChannelRow);
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the trace channel row in edit.
        /// </summary>
        /// <value>
        /// The trace channel row in edit.
        /// </value>
        public ITraceChannelRow TraceChannelRowInEdit
        {
            get => _traceChannelRowInEdit;
            set
            {
                _traceChannelRowInEdit = value;
                OnPropertyChanged(nameof(TraceChannelRowInEdit));
            }
        }

        public WizardSelectSignalViewModel SelectSignalParameterStep
        {
            get => _selectSignalParameterStep;
            set
            {
                _selectSignalParameterStep = value;
                OnPropertyChanged(nameof(SelectSignalParameterStep));
            }
        }

        public WizardTreeViewModel ToolGroupSelectStep
        {
            get => _toolGroupSelectStep;
            set
            {
                _toolGroupSelectStep = value;
                OnPropertyChanged(nameof(ToolGroupSelectStep));
            }
        }

        /// <summary>
        /// SearchBoxText reads and writes the signal page's SearchText directly, so
        /// SelectSignalParameterStep must already exist before the property is used.
        /// </summary>
        public string SearchBoxText
        {
            get => SelectSignalParameterStep.SearchText;
            set
            {
                // The early return stops repeated setting of the same text from re-running the
                // navigation below or raising PropertyChanged again.
                if (SelectSignalParameterStep.SearchText == value)
                {
                    return;
                }

                SelectSignalParameterStep.SearchText = value;

                // Only non-blank text triggers navigation; clearing to empty or whitespace just
                // resets the filter and stays on the current page.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Selects the last top-level group before jumping, giving the search results a
                    // group context on the first page.
                    ToolGroupSelectStep.SelectedItem = ToolGroupSelectStep.Items.LastOrDefault();
                    SelectSignalParameterStep.Title = Zallevia.Tool.Drives.Localisation.Translation.TraceChannelWizardSearchResultsText;
                    base.GoToElement(SelectSignalParameterStep, applyCommandAllowed: true);
                }

                OnPropertyChanged(nameof(SearchBoxText));
            }
        }

        /// <summary>
        /// Going back to the group page clears the search, so the next group choice shows that
        /// group's parameters unfiltered instead of search results.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            if (CurrentWizardViewModel == ToolGroupSelectStep)
            {
                SearchBoxText = string.Empty;
            }
        }

        #endregion Public Properties
        #region Private Methods

        /// <summary>
        /// Initializes the wizard steps.
        /// </summary>
        private void InitWizardSteps(List<TreeEntry> list, ITraceChannelRow oldTraceChannelRow)
        {
            // A fresh row is created even when editing, carrying the old ChannelId, so changes go
            // to this copy and reach the configuration only in Apply through
            // AddOrUpdateTraceChannel; when adding, the id is null.
            TraceChannelRowInEdit = _traceConfiguration.CreateNewTraceChannel(oldTraceChannelRow?.ChannelId);
            this.SelectSignalParameterStep = new WizardSelectSignalViewModel
            {
                Description = this._selectSignalDescriptionText,
                TranslationContainer = TranslationContainer,
                SelectionMode = SelectionMode.Extended
            };

            // Double-clicking a signal finishes the wizard at once through the same path as the
            // apply button.
            this.SelectSignalParameterStep.OnDoubleClick += this.SelectSignalParameterStep_OnDoubleClick;

            SelectSignalParameterStep.Initialise(_messenger);

            ToolGroupSelectStep = new WizardTreeViewModel()
            {
                Items = list,
                Title = Zallevia.Tool.Drives.Localisation.Translation.TraceChannelWizardCategorieText,
                Description = _selectToolGroupDescriptionText,
                TranslationContainer = TranslationContainer
            };

            // The callback runs with the tree page model and copies the chosen group's parameter
            // list, name, header visibility and sort comparer to the signal page; ShowHeaders
            // defaults to true when no group is available.
            ToolGroupSelectStep.Initialise(model =>
            {
                WizardTreeViewModel  treeModel = model as WizardTreeViewModel;
                SelectSignalParameterStep.ToolParameterWrappers = treeModel?.SelectedItem.ItemsList;
                SelectSignalParameterStep.Title = treeModel?.SelectedItem?.Name;
                SelectSignalParameterStep.ShowHeaders = treeModel?.SelectedItem?.ShowComponents ?? true;
                SelectSignalParameterStep.CustomSortComparer = treeModel?.SelectedItem?.CustomSortComparer;
            });

            // In edit mode, only one parameter can be chosen, the current one is preselected, and
            // the tree jumps to the group containing it.
            if (oldTraceChannelRow != null)
            {
                SelectSignalParameterStep.SelectionMode = SelectionMode.Single;
                SelectSignalParameterStep.SelectedToolParameter = oldTraceChannelRow.Parameter;
                SelectSignalParameterStep.IsInEdit = true;

                ToolGroupSelectStep.SelectedItem = WizardTreeViewModel.RecursiveSearch(list, oldTraceChannelRow.Parameter);
                ToolGroupSelectStep.IsInEdit = true;
            }

            // The page order here defines navigation: index 0 is the group tree and index 1 the
            // signal list.
            WizardViewModels = new ObservableCollection<CommonUIComponents.PopupWizard.WizardPages.IWizardViewModel>
            {
                ToolGroupSelectStep,
                SelectSignalParameterStep
            };

            // Edit opens directly on the signal page, because the group is already known from
            // RecursiveSearch.
            if (oldTraceChannelRow != null)
            {
                GoToLastElement(); //opens the last page in the edit case
            }
        }

        /// <summary>
        /// The null-conditional call skips the apply when no ApplyRelayCommand is set.
        /// </summary>
        private void SelectSignalParameterStep_OnDoubleClick(object sender, EventArgs e)
        {
            ApplyRelayCommand?.Execute(null);
        }

        /// <summary>
        /// This method will be called if the finish button is pressed
        /// </summary>
        protected override void Apply()
        {
            // Single mode occurs only in edit: the old parameter is replaced in place under the
            // same ChannelId, and an existing channel's IsChecked is left untouched.
            if(SelectSignalParameterStep.SelectionMode == SelectionMode.Single)
            {
                TraceChannelRowInEdit.Parameter = SelectSignalParameterStep?.SelectedToolParameter;
                if (_oldTraceChannelRow == null)
                {
                    TraceChannelRowInEdit.IsChecked = true;
                }
                _traceConfiguration.AddOrUpdateTraceChannel(TraceChannelRowInEdit);

            }
            else
            {
                // Extended mode adds one channel per selected parameter, always checked; null
                // entries are skipped.
                IEnumerable<IToolParameter> selectedToolParameters = SelectSignalParameterStep?.SelectedToolParameters;
                if (selectedToolParameters != null)
                {
                    foreach (var toolParam in selectedToolParameters)
                    {
                        if (toolParam != null && TraceChannelRowInEdit != null)
                        {
                            TraceChannelRowInEdit.Parameter = toolParam;
                            TraceChannelRowInEdit.IsChecked = true;
                            _traceConfiguration.AddOrUpdateTraceChannel(TraceChannelRowInEdit);
                            // A new row is created after each add so the next parameter does not
                            // overwrite the one just stored. With three selected parameters,
                            // AddOrUpdateTraceChannel runs three times on three different rows,
                            // and a fourth unused row is left in TraceChannelRowInEdit.
                            TraceChannelRowInEdit = _traceConfiguration.CreateNewTraceChannel();
                        }

                    }
                }
            }
            
        }

        /// <summary>
        /// Parameters the tree create.
        /// </summary>
        /// <param name="treelist">The treelist.</param>
        /// <param name="containingParameters">The parameters to leave out.</param>
        /// <param name="list">The list.</param>
        private List<TreeEntry> ParameterTreeCreate(IEnumerable<IParameterGroupTreeEntry> treelist, IEnumerable<IToolParameter> containingParameters, List<TreeEntry> list = null)
        {
            // Callers at the top and recursive calls both pass no list, so each level builds and
            // returns its own list.
            if (list == null)
            {
                list = new List<TreeEntry>();
            }

            foreach (var element in treelist)
            {
                var childList = new List<TreeEntry>();

                if (element.Children != null)
                {
                    // Children are converted first, so each TreeEntry receives its complete
                    // subtree; a group without children gets an empty list rather than null.
                    childList.AddRange(ParameterTreeCreate(element.Children, containingParameters));
                }

                var pglist = new List<IToolParameter>();
                // Only user-readable parameters that are not strings and not union types are
                // offered. Any parameter already in containingParameters is also skipped. A group
                // can end up with no parameters and still appear as an entry so its children stay
                // reachable.
                foreach (var toolElement in element.ParameterGroupDefinition.ParameterItems.Where(x => x.ValueType != typeof(string) && x.IsUserReadable && !(x.DataTypeDefinition is XMLHandler.XMLInterpreterBase.Data.UnionDefinition)))
                {
                    if (containingParameters == null || !containingParameters.Contains(toolElement))
                    {
                        pglist.Add(toolElement);
                    }
                }

                // Each entry also gets a sorter built from the group key, which the tree callback
                // later passes to the signal page as CustomSortComparer.
                var newEntry = new TreeEntry
                    (
                        element.ParameterGroupDefinition.GroupName,
                        element.ParameterGroupDefinition.ShowComponents,
                        true,
                        pglist,
                        childList,
                        _messenger,
                        TraceSignalsCategoriesSorterFactory.Create(_logic, element.ParameterGroupDefinition.ParameterGroupKey)
                    );

                list.Add(newEntry);
            }

            return list;
        }
        #endregion Private Methods
    }
}
