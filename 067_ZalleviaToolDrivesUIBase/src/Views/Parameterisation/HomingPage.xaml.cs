/*
 * Code-behind that only builds the markup and, when the filter refresh hook runs, asks the
 * embedded list control to redraw its view.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for HomingPage.
   /// </summary>
   [PageViewModelType(typeof(HomingPageViewModel))]
   public partial class HomingPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public HomingPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Passes the refresh straight through, with no filtering logic here.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
