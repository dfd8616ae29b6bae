/*
 * Code-behind for a page tied to its view model by attribute: the constructor builds the markup,
 * and the refresh hook asks the embedded list control to redraw its filtered view.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Interaction logic for ParameterSetMaintenancePage.
    /// </summary>
    [PageViewModelType(typeof(ParameterSetMaintenancePageViewModel))]
    public partial class ParameterSetMaintenancePage
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ParameterSetMaintenancePage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// The page itself does no filtering; it passes the request on.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }

   }
}
