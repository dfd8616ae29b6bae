/*
 * Code-behind that builds the page's markup and passes the base page's filter refresh on to the
 * embedded list control, which redraws its view.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for FunctionsPage.
   /// </summary>
   [PageViewModelType(typeof(FunctionsPageViewModel))]
   public partial class FunctionsPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public FunctionsPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Only the list control is refreshed; the page holds no state of its own.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
