/*
 * Code-behind for a page tied to its view model by attribute; it loads the markup and passes
 * filter refreshes on to the embedded list control.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for JogModePage.
   /// </summary>
   [PageViewModelType(typeof(JogModePageViewModel))]
   public partial class JogModePage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public JogModePage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// The list control owns the filtered view, so the page only triggers its redraw.
      /// </summary>
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
