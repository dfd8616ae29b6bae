/*
 * Runs a two-page wizard that adds process channels of one direction, sent or received, or edits
 * one existing channel. The constructor works out which parameters may be offered: it asks the
 * configuration for the remaining byte size, gathers the parameters that channels of the same
 * direction already use, and builds a filtered tree of parameter groups. InitWizardSteps creates
 * the group tree page and the signal list page. Choosing a group fills the signal page through
 * OnToolGroupSelected, and Apply writes the chosen parameters into rows that it adds to the
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class ProcessChannelWizard : DrivesBaseWizard
    {
        #region "    Fields    "
        private readonly ILogic _logic;
        private readonly IMessenger _messenger;

        private WizardTreeViewModel _toolGroupSelectStep;
        private WizardSelectSignalViewModel _selectSignalParameterStep;
        private IProcessChannelRow _traceChannelRowInEdit;
        private IWizardViewModel _selectedWizardViewModel;

        private string _selectSignalDescriptionText = Translation.ProcessChannelWizardSelectParameterDescriptionText;
        private string _selectToolGroupDescriptionText = Translation.ProcessChannelWizardSelectCategoryDescriptionText;
        private readonly IProcessChannelRow _oldProcessChannelRow;
        private readonly ProcessChannelType _processChannelType;

        #endregion "    Fields    "

        #region "    Construction    "

        /// <summary>
        /// A null oldProcessChannelRow means new channels are created. A row means that row is
        /// edited, which switches the signal page to single selection and opens the wizard on it.
        /// </summary>
        public ProcessChannelWizard(ILogic logic, IMessenger messenger, ProcessChannelType processChannelType, IProcessChannelRow oldProcessChannelRow = null)
        {
            _logic = logic;
            _messenger = messenger;
            _processChannelType = processChannelType;
            _oldProcessChannelRow = oldProcessChannelRow;

            TranslationContainer = logic?.TranslationContainer;

            // Calculate remaining byte size of data field
            var remainingByteSize = logic?.ProcessChannelConfiguration?.GetRemainingByteSize(processChannelType, oldProcessChannelRow?.ToolParameter);

            // Get already selected Signals
            var containingParameters = new List<IToolParameter>();

            // Only Sent and Received replace the empty list, so for any other type nothing is
            // excluded. Both branches give null when the logic or its configuration is missing,
            // and the later null checks then treat every parameter as unused.
            if (processChannelType == ProcessChannelType.Sent)
            {
                containingParameters = logic?.ProcessChannelConfiguration?.SentDataProcessChannelsList
                    ?.Select(x => x.ToolParameter).ToList();
            }
            else if (processChannelType == ProcessChannelType.Received)
            {
                containingParameters = logic?.ProcessChannelConfiguration?.ReceivedDataProcessChannelsList
                    ?.Select(x => x.ToolParameter).ToList();
            }

            // The edited row's own parameter is taken out of the used list so that
            // ParameterTreeCreate still lists it. For example, editing a sent channel bound to
            // parameter P keeps P in the tree, while other parameters that sent channels already
            // use stay hidden.
            var oldToolParameter = oldProcessChannelRow?.ToolParameter;
            if (oldToolParameter != null && containingParameters?.Contains(oldToolParameter) == true)
                containingParameters = containingParameters.Where(x => !Equals(x, oldToolParameter)).ToList();

            // Get Tree list of all available parameter groups
            var treelist = logic?.GetParameterGroupDefinitionTree();

            // Create the Tree items from available parameter groups
            var list = ParameterTreeCreate(treelist, remainingByteSize ?? 0, containingParameters?.ToList());


            // Initialise all wizard steps
            InitWizardSteps(list, oldProcessChannelRow);

        }

        /// <summary>
        /// In multiple selection, Apply replaces this with a fresh row from the configuration after
        /// each added parameter, so after Apply it holds an unused row.
        /// </summary>
        public IProcessChannelRow ProcessChannelRowInEdit
        {
            get => _traceChannelRowInEdit;
            set
            {
                _traceChannelRowInEdit = value;
                OnPropertyChanged(nameof(ProcessChannelRowInEdit));
            }
        }

        #endregion "    Construction    "

        #region "    Properties    "

        /// <summary>
        /// This is the viewmodel of the data selection wizard step
        /// </summary>
        public WizardSelectSignalViewModel SelectSignalParameterStep
        {
            get => _selectSignalParameterStep;
            set
            {
                _selectSignalParameterStep = value;
                OnPropertyChanged(nameof(SelectSignalParameterStep));
            }
        }

        /// <summary>
        /// This viewmodel contains a tree of all parameter groups
        /// </summary>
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
        /// Reads and writes the signal page's search text, so it needs the page that
        /// InitWizardSteps creates. Non-blank text selects the last top-level tree entry, retitles
        /// the signal page as search results and moves to it. Blank text only updates the search.
        /// </summary>
        public string SearchBoxText
        {
            get => SelectSignalParameterStep.SearchText;
            set
            {
                if (SelectSignalParameterStep.SearchText == value)
                    return;

                SelectSignalParameterStep.SearchText = value;

                if(!string.IsNullOrWhiteSpace(value))
                {
                    ToolGroupSelectStep.SelectedItem = ToolGroupSelectStep.Items.LastOrDefault();
                    SelectSignalParameterStep.Title = Translation.ProcessChannelWizardSearchResultsText;
                    GoToElement(SelectSignalParameterStep, true);
                }

                OnPropertyChanged(nameof(SearchBoxText));
            }
        }

        #endregion "    Properties    "

        #region "    Methods    "

        /// <summary>
        /// Handles updates in the current wizard view model
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            // Going back to the group page clears any search text. A blank value skips the jump in
            // SearchBoxText, so clearing the text does not navigate again.
            if (CurrentWizardViewModel == ToolGroupSelectStep)
                SearchBoxText = string.Empty;
        }

        /// <summary>
        /// This method initializes all wizard steps
        /// </summary>
        private void InitWizardSteps(List<TreeEntry> list, IProcessChannelRow oldprocessChannelRow)
        {
            // Create the tree entry lists
            ProcessChannelRowInEdit = _logic?.ProcessChannelConfiguration?.CreateNewProcessChannel(_processChannelType, oldprocessChannelRow?.ChannelId);
            // New channels allow extended selection so that one Apply can add several parameters.
            // Edit mode narrows this to single selection below.
            SelectSignalParameterStep = new WizardSelectSignalViewModel
            {
                Description = _selectSignalDescriptionText,
                TranslationContainer = TranslationContainer,
                SelectionMode = SelectionMode.Extended
            };
            SelectSignalParameterStep.OnDoubleClick += SelectSignalParameterStep_OnDoubleClick;
            SelectSignalParameterStep.Initialise(_messenger);
            ToolGroupSelectStep = new WizardTreeViewModel
            {
                Items = list,
                Title = Translation.ProcessChannelWizardCategorieText,
                Description = _selectToolGroupDescriptionText,
                TranslationContainer = TranslationContainer
            };
            // The tree page reports group selections through OnToolGroupSelected, which copies the
            // group's parameters onto the signal page.
            ToolGroupSelectStep.Initialise(new Action<IWizardViewModel>(OnToolGroupSelected));

            //in case we are editing...
            //lock the select part box to single select only and select the selected item
            if (oldprocessChannelRow != null)
            {
                // Editing binds one row to one parameter, so selection is single and the current
                // parameter is preselected. The tree selects the entry that the search finds for
                // that parameter.
                SelectSignalParameterStep.SelectionMode = SelectionMode.Single;
                SelectSignalParameterStep.SelectedToolParameter = oldprocessChannelRow.ToolParameter;
                SelectSignalParameterStep.IsInEdit = true;

                // search the tree for the selected parameter
                ToolGroupSelectStep.SelectedItem = WizardTreeViewModel.RecursiveSearch(list, oldprocessChannelRow.ToolParameter);
                ToolGroupSelectStep.IsInEdit = true;
            }

            // Set the wizard pages that we want this graphic wizard to show
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ToolGroupSelectStep,
                SelectSignalParameterStep
            };

            // When editing, the wizard opens on the signal page, the last of the two, instead of
            // on the group tree.
            if (oldprocessChannelRow != null)
                GoToLastElement();
        }

        private void SelectSignalParameterStep_OnDoubleClick(object sender, EventArgs e)
        {
            ApplyRelayCommand?.Execute(null);
        }


        /// <summary>
        /// Executes the select action: Creates a new trace channel and adds it to the logics trace configuration
        /// </summary>
        protected override void Apply()
        {
            // Single selection, which InitWizardSteps sets only for editing, writes the one
            // selected parameter into the row being edited and adds or updates that row.
            if (SelectSignalParameterStep.SelectionMode == SelectionMode.Single)
            {
                ProcessChannelRowInEdit.ToolParameter = SelectSignalParameterStep?.SelectedToolParameter;
                _logic?.ProcessChannelConfiguration?.AddOrUpdateProcessChannel(_processChannelType, ProcessChannelRowInEdit);
            }
            else
            {
                if (SelectSignalParameterStep?.SelectedToolParameters != null)
                {
                    foreach (var toolParameter in SelectSignalParameterStep?.SelectedToolParameters)
                    {
                        if (toolParameter != null && ProcessChannelRowInEdit != null)
                        {
                            // The current row takes the parameter and is added, and then a new row
                            // replaces it so that the next parameter does not overwrite it. For
                            // example, selecting P1 and P2 adds row R1 with P1 and row R2 with P2,
                            // and leaves an unused third row. Null parameters are skipped, and a
                            // null row stops further additions.
                            ProcessChannelRowInEdit.ToolParameter = toolParameter;
                            _logic?.ProcessChannelConfiguration?.AddOrUpdateProcessChannel(_processChannelType, ProcessChannelRowInEdit);
                            ProcessChannelRowInEdit = _logic?.ProcessChannelConfiguration?.CreateNewProcessChannel(_processChannelType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method creates the tree item entries for the group selection wizard step from the available parameter groups
        /// </summary>
        private List<TreeEntry> ParameterTreeCreate(IEnumerable<IParameterGroupTreeEntry> treelist, int remainingByteSize, List<IToolParameter> containingParameters, List<TreeEntry> list = null)
        {
            // Only the top-level call starts with an empty list. Recursive calls for child groups
            // leave list null, so each child level builds its own list, which becomes the parent's
            // childList.
            if (list == null)
                list = new List<TreeEntry>();

            // Iterate all parameter groups
            foreach (var treeEntryBase in treelist)
            {
                var childList = new List<TreeEntry>();

                // If the group has sub groups, use recursive method calls
                if (treeEntryBase.Children != null)
                    childList.AddRange(ParameterTreeCreate(treeEntryBase.Children, remainingByteSize,
                        containingParameters));

                var l = new List<IToolParameter>();

                // Add signal to the send and receive list if there is enough space left in the data field
                foreach (var item in treeEntryBase.ParameterGroupDefinition.ParameterItems.Where(x =>
                    x.IsUserReadable))
                {
                    var byteLength = CommunicationHelper.GetValueLengthByDatatype(item.ParameterIdentifier.Type,
                        item.ParameterIdentifier.EnumDefinition, item.ParameterIdentifier.UnionDefinition);

                    // A parameter is offered only when its value length fits the remaining bytes.
                    // With 4 bytes left, a 4-byte value stays and an 8-byte value is dropped. With
                    // the fallback of 0, used when no configuration answers, only items whose
                    // computed length is 0 or less pass.
                    if (byteLength <= remainingByteSize)
                    {
                        // Parameters already bound to channels of this direction are left out,
                        // except for the edited row's own parameter, which the constructor removed
                        // from the list.
                        if (containingParameters == null || !containingParameters.Contains(item))
                            l.Add(item);
                    }
                }

                
                // Every group becomes an entry even when no parameter or child passes the filters.
                // Each entry gets the result of TraceSignalsCategoriesSorterFactory for its group
                // key.
                var te = new TreeEntry(treeEntryBase.ParameterGroupDefinition.GroupName, treeEntryBase.ParameterGroupDefinition.ShowComponents, true, l, childList, _messenger, TraceSignalsCategoriesSorterFactory.Create(_logic, treeEntryBase.ParameterGroupDefinition.ParameterGroupKey));

                list.Add(te);
            }

            return list;
        }

        /// <summary>
        /// Copies the selected group's parameter list, name, header flag and sort comparer onto the
        /// signal page. The header flag falls back to true when nothing is selected.
        /// </summary>
        private void OnToolGroupSelected(IWizardViewModel model)
        {
            var wizardTreeViewModel = model as WizardTreeViewModel;
            SelectSignalParameterStep.ToolParameterWrappers = wizardTreeViewModel?.SelectedItem.ItemsList;
            SelectSignalParameterStep.Title = wizardTreeViewModel?.SelectedItem?.Name;
            SelectSignalParameterStep.ShowHeaders = wizardTreeViewModel?.SelectedItem?.ShowComponents ?? true;
            SelectSignalParameterStep.CustomSortComparer = wizardTreeViewModel?.SelectedItem?.CustomSortComparer;
        }

        #endregion "    Methods    "
    }
}
