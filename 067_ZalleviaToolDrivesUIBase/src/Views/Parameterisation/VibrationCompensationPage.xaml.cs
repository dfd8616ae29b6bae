/*
 * Code-behind for a page tied to its view model by attribute: the constructor builds the markup,
 * and the refresh hook passes filter refreshes on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for VibrationCompensationPage.
   /// </summary>
   [PageViewModelType(typeof(VibrationCompensationPageViewModel))]
   public partial class VibrationCompensationPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public VibrationCompensationPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// The list control holds the filtered view, so the page only triggers its redraw.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
