/*
 * Code-behind for a page that builds its markup, passes filter refreshes to the embedded list
 * control, and shows or hides a small diagram as a reference grid changes height. The size handler
 * feeds the visibility rule, so the diagram follows the grid's current height.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for FeedForwardControlPage.
   /// </summary>
   [PageViewModelType(typeof(FeedForwardControlPageViewModel))]
   public partial class FeedForwardControlPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public FeedForwardControlPage()
      {
         InitializeComponent();
      }

      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
      private void DiagramResizeReferenceGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
      {
         SetSimpleClosedLoopOverviewDiagramVisibility(e);
      }

      /// <summary>
      /// Visibility depends only on the newest height reported by the event, not on any stored
      /// state.
      /// </summary>
      private void SetSimpleClosedLoopOverviewDiagramVisibility(SizeChangedEventArgs e)
      {
         // A width-only resize leaves the diagram as it was.
         if (e is { HeightChanged: true })
         {

            // Below 600 units the diagram collapses and frees its layout space; 599 hides it and
            // 600 shows it.
            if (e.NewSize.Height < 600)
            {
               SmallClosedLoopOverviewDiagram.Visibility = Visibility.Collapsed;
            }
            else
            {
               SmallClosedLoopOverviewDiagram.Visibility = Visibility.Visible;
            }
         }
      }

   }
}
