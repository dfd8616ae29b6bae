/*
 * Code-behind for a page tied to its view model by attribute; it builds the markup and passes
 * filter refreshes on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for SafetyPage.
   /// </summary>
   [PageViewModelType(typeof(SafetyPageViewModel))]
   public partial class SafetyPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public SafetyPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Only the list control's view is redrawn; nothing is filtered here.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
