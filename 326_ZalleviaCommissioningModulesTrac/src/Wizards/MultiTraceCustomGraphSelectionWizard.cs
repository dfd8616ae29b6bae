/*
 * Offers one page listing a selectable entry, with icon, for each supported graph type. On Apply
 * it asks the record manager to add a graph of the chosen type to the given custom view. The
 * constructor builds entries in the order of supportedGraphTypes, and Apply reads the selection
 * back from that same page.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    /// <summary>
    /// MultiTraceCustomGraphSelectionWizard
    /// </summary>
    public class MultiTraceCustomGraphSelectionWizard : BaseWizard
    {
        private readonly ObservableCollection<IWizardViewModel> _wizardViewModels = new ObservableCollection<IWizardViewModel>();
        private readonly ITraceRecordCustomView _multiTraceRecordCustomView;
        private readonly IMultiTraceRecordManager _multiTraceRecordManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiTraceCustomGraphSelectionWizard"/> class.
        /// </summary>
        /// <param name="customView"></param>
        /// <param name="recordManager"></param>
        /// <param name="supportedGraphTypes"></param>
        public MultiTraceCustomGraphSelectionWizard(ITraceRecordCustomView customView, IMultiTraceRecordManager recordManager, IEnumerable<GraphType> supportedGraphTypes)
        {
            var graphSelectionItems = new List<MultiTraceGraphSelectionViewModel>();

            // An empty supportedGraphTypes gives a page with no entries, and Apply then adds
            // nothing.
            foreach (var graphType in supportedGraphTypes)
            {
                var icon = GraphIconHelper.GetIcon(graphType);
                graphSelectionItems.Add(new MultiTraceGraphSelectionViewModel
                {
                    GraphType = graphType,
                    GraphIcon = icon
                });
            }

            _wizardViewModels.Add(new MultiTraceCustomGraphViewModel()
            {
                GraphSelectionViewModels = new ObservableCollection<MultiTraceGraphSelectionViewModel>(graphSelectionItems)
            });

            WizardViewModels = _wizardViewModels;

            _multiTraceRecordCustomView = customView;
            _multiTraceRecordManager = recordManager;
        }

        /// <summary>
        /// Applies the wizard data to the module.
        /// </summary>
        protected override void Apply()
        {
            // Each page is cast to MultiTraceCustomGraphViewModel, the only type the constructor
            // adds. Only the first selected entry per page is used, so at most one graph is added
            // per page.
            foreach (var w in _wizardViewModels)
            {
                var selectedItem = ((MultiTraceCustomGraphViewModel)w).GraphSelectionViewModels.FirstOrDefault(x => x is { IsSelected: true });

                if (selectedItem != null )
                {
                    var item = selectedItem;
                    // A null manager turns this call into a no-op. The custom view is passed on
                    // exactly as it was given to the constructor.
                    _multiTraceRecordManager?.AddGraphInCustomView(_multiTraceRecordCustomView, item.GraphType);
                }
            }
        }

        /// <summary>
        /// Performs actions after the current wizard view model changes.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
        }
    }
}
