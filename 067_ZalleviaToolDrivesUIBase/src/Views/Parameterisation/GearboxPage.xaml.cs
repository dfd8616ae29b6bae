/*
 * Code-behind for a page tied to its view model by attribute: it builds the markup and passes
 * filter refreshes on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for GearboxPage.
   /// </summary>
   [PageViewModelType(typeof(GearboxPageViewModel))]
   public partial class GearboxPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public GearboxPage()
      {
         // Runs first, because it creates the named list control that the override uses.
         InitializeComponent();
      }
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
