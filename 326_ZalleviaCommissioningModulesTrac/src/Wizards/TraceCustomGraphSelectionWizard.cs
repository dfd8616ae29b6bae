/*
 * Builds a one-page wizard in which the user picks a graph type for a custom view, and on Apply
 * adds the picked type through the record manager. The constructor turns each supported graph type
 * into a selectable entry with its icon from GraphIconHelper. Apply reads the first selected entry
 * on each page, and if none is selected nothing is added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    public class TraceCustomGraphSelectionWizard : BaseWizard
    {
        private readonly ITraceRecordCustomView _multiTraceRecordCustomView;
        private readonly ITraceRecordManager? _multiTraceRecordManager;

        private readonly ObservableCollection<Common.UI.WPF.PopupWizard.Interfaces.IWizardViewModel>
            _wizardViewModels = new ObservableCollection<Common.UI.WPF.PopupWizard.Interfaces.IWizardViewModel>();

        public TraceCustomGraphSelectionWizard(
            ITraceRecordCustomView customView, ITraceRecordManager recordManager,
            IEnumerable<GraphType> supportedGraphTypes)
        {
            var traceGraphSelectionViewModels = new List<TraceGraphSelectionViewModel>();

            foreach (var graphType in supportedGraphTypes)
            {
                var icon = GraphIconHelper.GetIcon(graphType);
                traceGraphSelectionViewModels.Add(new TraceGraphSelectionViewModel { GraphType = graphType, GraphIcon = icon });
            }


            // Only one page is added, so WizardViewModels holds a single
            // TraceCustomGraphViewModel. Apply casts every page to that type.
            _wizardViewModels.Add(new TraceCustomGraphViewModel { GraphSelectionViewModels = new ObservableCollection<TraceGraphSelectionViewModel>(traceGraphSelectionViewModels) });

            WizardViewModels = _wizardViewModels;
            _multiTraceRecordCustomView = customView;
            _multiTraceRecordManager = recordManager;
        }

        protected override void Apply()
        {
            foreach (var currentWizard in _wizardViewModels)
            {
                var selectedGraph = ((TraceCustomGraphViewModel)currentWizard).GraphSelectionViewModels
                    ?.FirstOrDefault(x => x is { IsSelected: true });
                // The record manager must also implement ICustomViewManager, because the explicit
                // cast throws otherwise; a null manager turns the call into a no-op.
                if (selectedGraph != null)
                {
                    ((ICustomViewManager?)_multiTraceRecordManager)?.AddGraphInCustomView(_multiTraceRecordCustomView, selectedGraph.GraphType);
                }
            }
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {
        }
    }
}
