/*
 * Code-behind that builds the page's markup and, when the filter refresh hook runs, passes it on
 * to the embedded list control so its view is redrawn.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for PositionTriggerPage.
    /// </summary>
    [PageViewModelType(typeof(PositionTriggerPageViewModel))]
    public partial class PositionTriggerPage
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      public PositionTriggerPage()
      {
         // Creates the named list control that the refresh override relies on.
         InitializeComponent();
      }
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
