/*
 * Code-behind for a page linked by attribute to its view model: the constructor builds the markup,
 * and the filter refresh hook passes the refresh on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation;

/// <summary>
/// Interaction logic for ExpertsListPage.
/// </summary>
[PageViewModelType(typeof(ExpertsListViewModel))]
public partial class ExpertListPage
{
   /// <summary>
   /// Constructor.
   /// </summary>
   public ExpertListPage()
   {
      InitializeComponent();
   }

   /// <summary>
   /// Redraws the list control's view rather than reloading data here.
   /// </summary>
   protected override void FilterTargetRefreshMethod()
   {
      ExpertsListControlView.RefreshView();
   }
}
