using System;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Drives.UIBase.Behaviors;
using TraceVisualisationPageViewModel = Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis.TraceVisualisationPageViewModel;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    /// <summary>
    /// Interaction logic for TraceVisualisationPage.xaml
    /// </summary>
    [PageViewModelType(typeof(TraceVisualisationPageViewModel))]
    public partial class TraceVisualisationPage : DiagnosisPage
    {
        #region Constructor
        /// <summary>
        /// Constructor to create a new instance.
        /// </summary>
        public TraceVisualisationPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles the SelectedItemsChanged Event of a TraceResultsMultiSelectListBoxBehaviour
        /// </summary>
        /// <param name="sender">The Sender of the Event</param>
        /// <param name="e">The parameters of the Event</param>
        private void TraceResultWrappersGroupingControl_OnSelectedItemsChanged(object sender, EventArgs e)
        {
            if (sender is TraceResultsMultiSelectListBoxBehaviour treeViewBehavior)
            {
                ((TraceVisualisationPageViewModel)DataContext).SelectTraceChannelResultWrappers(treeViewBehavior.SelectedItems);
            }
        }

        private void TraceVisualisationPageViewModel_OnSeriesSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            TraceResultWrappersGroupingControl.SelectItems(selectionChangedEventArgs);
        }
        #endregion
    }
}
