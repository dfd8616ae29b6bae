/*
 * Serves as the base for two-step popup wizards that pick signals: the first step shows a tree of
 * signal groups, and the second lists the signals of the chosen group. InitWizardSteps builds both
 * steps and wires the tree step's callback to copy the chosen group's signals, name and header
 * flag into the signal step. When an existing trace channel row is passed, it preselects that
 * row's group and signal in single-selection edit mode. Typing search text jumps to the signal
 * step, and returning to the tree step clears the search. Derived classes supply the description
 * texts and the safety rule, and InitWizardSteps must run before SearchBoxText or PrepareShow are
 * used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.WizardPages;
using Zallevia.Commissioning.DataModel.UI.WPF.PopupWizard;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard
{
    public abstract class SignalSelectionWizard : DataModelBaseWizard
    {
        private WizardSelectSignalViewModel _selectSignalParameterStep;
        private WizardTreeViewModel _toolGroupSelectStep;
        /// <summary>
        /// Holds the row being edited so PrepareShow can open directly on the signal step; null
        /// means a new selection.
        /// </summary>
        private ITraceChannelRow _oldTraceChannelRow;

        protected WizardSelectSignalViewModel SelectSignalParameterStep
        {
            get => _selectSignalParameterStep;
            private set
            {
                _selectSignalParameterStep = value;
                OnPropertyChanged(nameof(SelectSignalParameterStep));
            }
        }

        protected WizardTreeViewModel ToolGroupSelectStep
        {
            get => _toolGroupSelectStep;
            private set
            {
                _toolGroupSelectStep = value;
                OnPropertyChanged(nameof(ToolGroupSelectStep));
            }
        }

        protected abstract string SelectSignalDescriptionText { get; }
        protected abstract string SelectToolGroupDescriptionText { get; }

        public string SearchBoxText
        {
            get => SelectSignalParameterStep.SearchText;
            set
            {
                if (SelectSignalParameterStep.SearchText == value)
                {
                    return;
                }

                SelectSignalParameterStep.SearchText = value;

                // Non-blank text selects the last top-level group, retitles the signal step as
                // search results and moves to it; blank text is only stored.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    ToolGroupSelectStep.SelectedItem = ToolGroupSelectStep.Items.LastOrDefault();
                    SelectSignalParameterStep.Title = LocalizedTexts.TraceChannelWizardSearchResultsText;
                    GoToElement(SelectSignalParameterStep, true);
                }

                OnPropertyChanged(nameof(SearchBoxText));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the user can select safety signals or not.
        /// </summary>
        public abstract bool AllowSafetySignals { get; }

        protected override void AfterCurrentWizardViewModelChanged()
        {
            // Clearing the search here goes through the setter above, and since the new text is
            // blank no jump to the signal step follows.
            if (CurrentWizardViewModel == ToolGroupSelectStep)
            {
                // Reset the search box text in case component selection is coming up.
                SearchBoxText = string.Empty;
            }
        }

        protected virtual void InitWizardSteps(
            IReadOnlyList<SignalGroupTreeEntryWrapper> list,
            ITraceChannelRow oldTraceChannelRow = null)
        {
            _oldTraceChannelRow = oldTraceChannelRow;

            // Extended selection lets a new channel take several signals; the edit path below
            // switches this to single selection.
            SelectSignalParameterStep = new WizardSelectSignalViewModel
            {
                Description = SelectSignalDescriptionText,
                SelectionMode = SelectionMode.Extended
            };
            SelectSignalParameterStep.OnDoubleClick += SelectSignalParameterStep_OnDoubleClick;

            SelectSignalParameterStep.Initialize(x =>
                OnSelectSignalParameterStepChanged(x as WizardSelectSignalViewModel));

            ToolGroupSelectStep = new WizardTreeViewModel
            {
                Items = list,
                Title = LocalizedTexts.TraceChannelWizardCategorieText,
                Description = SelectToolGroupDescriptionText
            };

            // The tree step's callback copies the selected group's signal list, name and header
            // flag into the signal step; with no group selected, the list and title become null
            // and headers show by default.
            ToolGroupSelectStep.Initialize(model =>
            {
                if (model is WizardTreeViewModel wizardTreeViewModel)
                {
                    // Safety signals stay allowed when the wizard allows them, or when the step is
                    // in edit mode and already allowed them, so a safety signal being edited stays
                    // selectable after the group is reloaded.
                    SelectSignalParameterStep.AllowSafetySignals = AllowSafetySignals ||
                        (SelectSignalParameterStep.IsInEdit && SelectSignalParameterStep.AllowSafetySignals);
                    SelectSignalParameterStep.SignalWrappers = wizardTreeViewModel.SelectedItem?.ItemsList;
                    SelectSignalParameterStep.Title = wizardTreeViewModel.SelectedItem?.Name;
                    SelectSignalParameterStep.ShowHeaders = wizardTreeViewModel.SelectedItem?.ShowComponents ?? true;
                }
            });

            if (oldTraceChannelRow != null)
            {                    
                // Looks up, by the edited row's data model and address, the tree entry and the
                // signal that match it.
                var (matchingSignal, signal) =
                    list.FindSignal(oldTraceChannelRow.Signal.DataModel, oldTraceChannelRow.AddressString);
                SelectSignalParameterStep.SelectionMode = SelectionMode.Single;
                SelectSignalParameterStep.SelectedSignal = signal;
                // If the wizard forbids safety signals but the edited row already uses one, they
                // are allowed anyway; for example, AllowSafetySignals false and signal.IsSafety
                // true gives true, and every other case takes the wizard's setting.
                if (!AllowSafetySignals && signal != null && signal.IsSafety)
                {
                    SelectSignalParameterStep.AllowSafetySignals = true;
                }
                else
                {
                    SelectSignalParameterStep.AllowSafetySignals = AllowSafetySignals;
                }

                SelectSignalParameterStep.IsInEdit = true;

                ToolGroupSelectStep.SelectedItem = matchingSignal;
                ToolGroupSelectStep.IsInEdit = true;
            }

            // The list order defines the step sequence, with the tree first and signals second;
            // GoToLastElement in PrepareShow relies on the signal step being last.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                ToolGroupSelectStep,
                SelectSignalParameterStep,
            };
        }

        public override void PrepareShow()
        {
            base.PrepareShow();

            if (_oldTraceChannelRow != null)
            {
                GoToLastElement();
            }
        }

        /// <summary>
        /// A double-click on a signal applies the wizard just as the apply command does, and does
        /// nothing when that command is null.
        /// </summary>
        private void SelectSignalParameterStep_OnDoubleClick(object sender, EventArgs e)
        {
            ApplyRelayCommand?.Execute(null);
        }

        /// <summary>
        /// Serves as a hook for derived wizards, called with the signal step whenever it reports a
        /// change; it is empty by default.
        /// </summary>
        protected virtual void OnSelectSignalParameterStepChanged(WizardSelectSignalViewModel wizardViewModel)
        {
        }
    }
}
