/*
 * A three-step popup wizard that creates or edits a cam set in one cam table of the logic layer.
 * The first step lists cam characteristics. Picking one builds the cam set in edit and fills the
 * second step with the legal values of the container that the switching condition provider
 * interprets as an object return value. Picking a value there writes it into that container and
 * hands the cam set to the parameters step. When a wrapper of an existing cam set is given, the
 * constructor replays these choices, marks each step as in edit and jumps to the last step.
 */
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Linq;
using System.Collections.ObjectModel;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
    public class CamSetWizard : DrivesBaseWizard
    {
        /// <summary>
        /// Index into the list built from Logic.CamTables; it picks the cam table that every copy,
        /// create and store call uses, and an index past the end makes the list indexer throw.
        /// </summary>
        private readonly ushort _componentIndexer;
        private IConfigCamSet _camSetInEdit;
        public ILogic Logic { get; }
        public IMessenger Messenger { get; }

        private WizardListViewModel _selectCharacteristicsStep;
        public WizardListViewModel SelectCharacteristicsStep
        {
            get => _selectCharacteristicsStep;
            set
            {
                _selectCharacteristicsStep = value;
                OnPropertyChanged(nameof(SelectCharacteristicsStep));
            }
        }

        private WizardListViewModel _selectSwitchingFunctionStep;
        public WizardListViewModel SelectSwitchingFunctionStep
        {
            get => _selectSwitchingFunctionStep;
            set
            {
                _selectSwitchingFunctionStep = value;
                OnPropertyChanged(nameof(SelectSwitchingFunctionStep));
            }
        }
        /// <summary>
        /// Container inside CamSetInEdit that receives the chosen switching function; it is cleared
        /// whenever a new characteristic builds a cam set and stays null when no matching container
        /// exists.
        /// </summary>
        public IConfigValueContainer SelectSwitchingFunctionStepContainer { get; set; }

        private CamSetChangeParametersWizardStepViewModel _changeParametersWizardStepStep;
        public CamSetChangeParametersWizardStepViewModel ChangeParametersWizardStepStep
        {
            get => _changeParametersWizardStepStep;
            set
            {
                _changeParametersWizardStepStep = value;
                OnPropertyChanged(nameof(ChangeParametersWizardStepStep));
            }
        }

        public IConfigCamSet CamSetInEdit
        {
            get => _camSetInEdit;
            set
            {
                _camSetInEdit = value;
                OnPropertyChanged(nameof(CamSetInEdit));
            }
        }

        public CamSetWizard(ILogic logic, IMessenger messenger, ushort componentIndexer, CamSetWrapper camSetWrapper = null)
        {
            Logic = logic;
            Messenger = messenger;
            _componentIndexer = componentIndexer;
            // Set only when the logic object also implements IService; otherwise it stays null.
            TranslationContainer = (Logic as IService)?.TranslationContainer;

            InitWizardSteps(camSetWrapper);
        }

        private void InitWizardSteps(CamSetWrapper oldCamSetWrapper)
        {
            // Each characteristic keeps its original object as Parent, which the selection
            // callbacks cast back to EnumEntry; if logic or its result is null, the whole list is
            // null.
            var wizardListItems = Logic?.GetCamCharacteristicsInformation()?.Select(x => new WizardListItem(x, x?.ToString()))?.ToList();

            ChangeParametersWizardStepStep = new CamSetChangeParametersWizardStepViewModel
            {
                Description = Translation.CamCharacteristicsDescriptionText,
                TranslationContainer = TranslationContainer
            };
            ChangeParametersWizardStepStep.Initialise(null);
            SelectSwitchingFunctionStep = new WizardListViewModel
            {
                Title = Translation.CamCharacteristicsWizardTypeText,
                Description = Translation.CamCharacteristicsDescriptionText
            };
            // On selection the chosen entry goes into the switching container (skipped when there
            // is none), and the parameters step is refreshed with that entry's name as its title.
            SelectSwitchingFunctionStep.Initialise((wizardViewModel) =>
            {
                var enumEntry = (wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent as EnumEntry;
                SelectSwitchingFunctionStepContainer?.SetAs(enumEntry);
                InitChangeParametersStep(enumEntry);
            });

            SelectCharacteristicsStep = new WizardListViewModel()
            {
                Items = wizardListItems,
                Title = Translation.CamCharacteristicsWizardTypeText,
                Description = Translation.CamCharacteristicsDescriptionText
            };
            SelectCharacteristicsStep.Initialise((wizardViewModel) =>
            {
                var enumEntry = (wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent as EnumEntry;
                // Picking the characteristic the cam set in edit already has does nothing, so
                // edits made so far survive; a different one rebuilds the cam set and empties step
                // two's selection.
                if (enumEntry != null && !Equals(CamSetInEdit?.CamCharacteristcsEnumEntry, enumEntry))
                {
                    InitCamSetCreationStep(oldCamSetWrapper, enumEntry);
                }
            });

            // The order of this collection is the order in which the pages appear.
            WizardViewModels = new ObservableCollection<IWizardViewModel>()
            {
                SelectCharacteristicsStep,
                SelectSwitchingFunctionStep,
                ChangeParametersWizardStepStep,
            };

            // Order matters in edit mode: InitCamSetCreationStep must run before the switching
            // function is selected, because it fills that step's items, finds the container and
            // clears SelectedItem.
            if (oldCamSetWrapper != null)
            {
                SelectCharacteristicsStep.SelectedItem = wizardListItems?.FirstOrDefault(x => Equals(x.Parent, oldCamSetWrapper.CamSet?.CamCharacteristcsEnumEntry));
                InitCamSetCreationStep(oldCamSetWrapper,oldCamSetWrapper.CamSet?.CamCharacteristcsEnumEntry);
                // Matches against the value already held by the container that
                // InitCamSetCreationStep just found in the copied cam set.
                SelectSwitchingFunctionStep.SelectedItem = SelectSwitchingFunctionStep?.Items?.FirstOrDefault(x => Equals(x.Parent, SelectSwitchingFunctionStepContainer.ObjectValue));
                InitChangeParametersStep(SelectSwitchingFunctionStepContainer?.GetAs<EnumEntry>());
                SelectCharacteristicsStep.IsInEdit = true;
                SelectSwitchingFunctionStep.IsInEdit = true;
                ChangeParametersWizardStepStep.IsInEdit = true;
                GoToLastElement();
            }
        }

        private void InitCamSetCreationStep(CamSetWrapper oldCamSetWrapper, EnumEntry entry)
        {
            SetCamSetInEdit(oldCamSetWrapper, entry);
            SelectSwitchingFunctionStep.Title = entry?.Name;
            // Without a switching condition provider no container is assigned, so the next step
            // shows no possibilities.
            SelectSwitchingFunctionStepContainer = null;
            // Only the first container whose parameter address the provider reports as
            // ObjectReturnValue is used; the break stops the search there.
            if (CamSetInEdit?.CamSetDefiniton?.SwitchingConditionInformationProvider != null)
            {
                foreach (var parameterValueBase in CamSetInEdit.ConfigValueContainerList)
                {
                    if (CamSetInEdit.CamSetDefiniton.SwitchingConditionInformationProvider.GetParameterInterpretation(parameterValueBase.ParameterIdentifier.ParameterAddress) == ParameterInterpretation.ObjectReturnValue)
                    {
                        SelectSwitchingFunctionStepContainer = parameterValueBase;
                        break;
                    }
                }

            }
            if (SelectSwitchingFunctionStep == null) return;
            // With no container the item list becomes null; clearing SelectedItem drops a choice
            // left over from a previously picked characteristic.
            SelectSwitchingFunctionStep.Items = SelectSwitchingFunctionStepContainer?.LegalPossibilities?.Cast<object>()?.Select(x => new WizardListItem(x, x?.ToString()))?.ToList();
            SelectSwitchingFunctionStep.SelectedItem = null;
        }

        private void InitChangeParametersStep(EnumEntry entry)
        {
            ChangeParametersWizardStepStep.Title = entry?.Name;
            ChangeParametersWizardStepStep.CamSet = CamSetInEdit;
            ChangeParametersWizardStepStep.RefreshVisualisation();
        }

        private void SetCamSetInEdit(CamSetWrapper oldCamSetWrapper, EnumEntry entry)
        {
            // A copy of the stored row is taken only when the wrapper has a row id and the entry
            // matches its characteristic. For example, when editing a row, switching to another
            // characteristic creates a new cam set, and switching back loads a fresh copy of the
            // stored row.
            if (oldCamSetWrapper?.CamTableRowId != null &&
                Equals(oldCamSetWrapper.CamSet?.CamCharacteristcsEnumEntry, entry))
            {
                CamSetInEdit = Logic?.CamTables.ToList()[_componentIndexer].GetCopyOfConfigCamSet(oldCamSetWrapper.CamTableRowId.Value);
            }
            else
            {
                // Passes on the row id of the current cam set in edit, which is null on the first
                // call of a new wizard.
                CamSetInEdit = Logic?.CamTables.ToList()[_componentIndexer].CreateNewConfigCamSet(entry, CamSetInEdit?.CamTableRowId);
            }
        }

        protected override void Apply()
        {
            // Stores the result of Clone() rather than CamSetInEdit itself, in the same cam table
            // chosen by _componentIndexer.
            Logic?.CamTables?.ToList()[_componentIndexer].AddOrUpdateConfigCamSet(CamSetInEdit.Clone());
        }

        /// <summary>
        /// Changing pages triggers no work here; steps are updated from the selection callbacks
        /// instead.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }
    }
}
