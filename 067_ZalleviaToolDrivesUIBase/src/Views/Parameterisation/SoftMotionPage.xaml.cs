/*
 * Code-behind that builds the page's markup and, when the filter refresh hook runs, has the
 * embedded list control redraw its view.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for SoftMotionPage.
   /// </summary>
   [PageViewModelType(typeof(SoftMotionPageViewModel))]
   public partial class SoftMotionPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public SoftMotionPage()
      {
         // Must run before the override, since it creates the named list control.
         InitializeComponent();
      }
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
