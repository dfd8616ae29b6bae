/*
 * Presents parameters in a grouped list and sorts them with the same three keys as the compare
 * control once the base class registers its internal ListCollectionView: differing active values
 * first, then safety parameters, then ascending address.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Controls.ParametersCompareControl
{
   using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
   using System.ComponentModel;
   using System.Diagnostics.CodeAnalysis;
   using System.Windows.Data;

   /// <summary>Compare control for parameters with column math UI-changes.</summary>
   [ExcludeFromCodeCoverage]
   public partial class ParametersNotPresentControl : ListGroupingBaseControl
   {
      /// <summary>
      /// ParametersNotPresenControl
      /// </summary>
      public ParametersNotPresentControl()
      {
         this.InitializeComponent();
      }

      /// <summary>Register internal used ListCollectionView.</summary>
      protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
      {
         // Base registration runs first, and the sort keys below are appended to the view's
         // SortDescriptions after it.
         base.RegisterInternalListCollectionView(internalListCollectionView);

         SortDescription lParameterAddress = new SortDescription("Address", ListSortDirection.Ascending);
         SortDescription lIsSafetyParameter = new SortDescription("IsSafetyParameter", ListSortDirection.Descending);
         SortDescription lActiveValueIsDifferent = new SortDescription("ActiveValueIsDifferent", ListSortDirection.Descending);

         // Added first, so it is the primary key; two rows that both differ are then ordered by
         // safety flag, and any tie there by Address.
         internalListCollectionView.SortDescriptions.Add(lActiveValueIsDifferent);
         internalListCollectionView.SortDescriptions.Add(lIsSafetyParameter);
         internalListCollectionView.SortDescriptions.Add(lParameterAddress);
      }
   }
}
