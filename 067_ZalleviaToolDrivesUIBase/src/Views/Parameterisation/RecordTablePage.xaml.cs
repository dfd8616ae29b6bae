/*
 * Code-behind that builds the markup, passes filter refreshes on to the embedded list control, and
 * swallows double-clicks on the element wired to its handler.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for RecordTablePage.
    /// </summary>
    [PageViewModelType(typeof(RecordTablePageViewModel))]
    public partial class RecordTablePage
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      public RecordTablePage()
      {
         InitializeComponent();
      }
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }

      /// <summary>
      /// Marking the event handled means later handlers on its route skip it unless they are
      /// registered to receive handled events.
      /// </summary>
      private void OnDoubleClick(object sender, RoutedEventArgs e)
      {
         e.Handled = true;
      }

   }
}
