/*
 * Signal-selection wizard that adds signals to a watch list. The constructor builds the selectable
 * tree from the manager's signal group tree, passes in the signals already watched, and
 * initializes the wizard steps. Apply collects the chosen signals: one signal in single-selection
 * mode, provided the list's maximum is not reached, otherwise every selected value signal. It
 * appends them to the current watched signals, hands the combined list to the manager and records
 * a telemetry event naming the new signals. Cancel only records a telemetry event.
 */
using Zallevia.Commissioning.Common.Interfaces.Telemetry;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.WizardPages;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Wizards
{
    public class WatchListWizard : Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.SignalSelectionWizard
    {
        public WatchListWizard(IWatchListManager watchListManager, ITelemetryProvider telemetryProvider = null)
        {
            WatchListManager = watchListManager;
            var parameterGroups = watchListManager.GetSignalGroupTree();
            // The currently watched signals go to the tree builder; when there are none, an empty
            // array is used.
            var selectedSignals = WatchListManager?.SelectedSignals?.ToArray() ?? [];
            var signalGroups = parameterGroups?.ParameterTreeCreate(LocalizedTexts.TraceChannelWizardAllSignalsText, selectedSignals);
            TelemetryProvider = telemetryProvider;

            InitWizardSteps(signalGroups);
        }

        protected override string SelectSignalDescriptionText => LocalizedTexts.WatchListWizardSelectSignalDescriptionText;

        protected override string SelectToolGroupDescriptionText => LocalizedTexts.WatchListWizardSelectCategoryDescriptionText;

        public override bool AllowSafetySignals => true;

        private IWatchListManager WatchListManager { get; }

        private ITelemetryProvider TelemetryProvider { get; }

        protected override void Apply()
        {
            if (WatchListManager is null)
            {
                return;
            }

            var existingSignals = WatchListManager.SelectedSignals?.ToList();

            List<IValueSignal> newSignals = null;
            // Only the single-selection path consults IsMaxReached; in multi-selection mode every
            // selected value signal is taken.
            if (SelectSignalParameterStep.SelectionMode == System.Windows.Controls.SelectionMode.Single)
            {
                if (SelectSignalParameterStep?.SelectedSignal is IValueSignal signal && !WatchListManager.IsMaxReached)
                {
                    newSignals = [signal];
                }
            }
            else
            {
                if (SelectSignalParameterStep?.SelectedSignals?.OfType<IValueSignal>()?.ToList() is { } newSignalsList)
                {
                    newSignals = newSignalsList;
                }
            }

            // When nothing usable is selected, there is no update and no telemetry event.
            if (newSignals is null || !newSignals.Any())
            {
                return;
            }

            // New signals are appended after the existing ones, so the manager receives the full
            // list rather than only the additions.
            existingSignals?.AddRange(newSignals);

            WatchListManager.UpdateWatchedSignals(existingSignals);

            // The telemetry property lists each new signal's string form, separated by commas, for
            // example "A, B".
            var signalNames = string.Join(", ", newSignals.Select(p => p.ToString()));

            TelemetryProvider?.TrackEvent("Watchlist_PopUpApply", new Dictionary<string, string> { { "New Parameters", signalNames } });
        }

        protected override void Cancel()
        {
            TelemetryProvider?.TrackEvent("Watchlist_PopUpCancel");
        }
    }
}
