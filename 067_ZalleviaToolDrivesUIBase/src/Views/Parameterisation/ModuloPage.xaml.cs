/*
 * Code-behind that builds the markup and sends each filter refresh from the base page to the
 * embedded list control's view redraw.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
   /// <summary>
   /// Interaction logic for ModuloPage.
   /// </summary>
   [PageViewModelType(typeof(ModuloPageViewModel))]
   public partial class ModuloPage
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public ModuloPage()
      {
         // Must come before any use of the named list control, which this call creates.
         InitializeComponent();
      }
      protected override void FilterTargetRefreshMethod()
      {
         ExpertsListControlView.RefreshView();
      }
   }
}
