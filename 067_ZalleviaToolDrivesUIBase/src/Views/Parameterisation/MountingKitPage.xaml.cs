/*
 * Code-behind for a page tied to its view model by attribute; it builds the markup and passes
 * filter refreshes on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for MountingKitPage.
   /// </summary>
   [PageViewModelType(typeof(MountingKitPageViewModel))]
   public partial class MountingKitPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public MountingKitPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Refreshes only the list control's view and keeps no state in the page.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
