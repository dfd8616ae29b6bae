/*
 * Shows parameters in a grouped list and orders them when the base control hands over its internal
 * ListCollectionView. The override first lets the base class register the view, then appends three
 * sort keys: rows whose active value differs come first, safety parameters next, and address order
 * last.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Controls.ParametersCompareControl
{
   using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
   using System.ComponentModel;
   using System.Diagnostics.CodeAnalysis;
   using System.Windows.Data;

    /// <summary>Compare control for parameters with column math UI-changes.</summary>
   [ExcludeFromCodeCoverage]
    public partial class ParametersCompareControl : ListGroupingBaseControl
    {
      ///////////////////////////////////////////////////////////////////////////////
      // public Functions

      public ParametersCompareControl()
      {
         // Loads the XAML-defined layout of this partial class, without which the control has no
         // visual content.
         this.InitializeComponent();
      }

      ///////////////////////////////////////////////////////////////////////////////
      // protected Functions

      /// <summary>Register internal used ListCollectionView.</summary>
      protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
      {
         base.RegisterInternalListCollectionView(internalListCollectionView);

         SortDescription lParameterAddress = new SortDescription("Address", ListSortDirection.Ascending);
         SortDescription lIsSafetyParameter = new SortDescription("IsSafetyParameter", ListSortDirection.Descending);
         SortDescription lActiveValueIsDifferent = new SortDescription("ActiveValueIsDifferent", ListSortDirection.Descending);

         // SortDescriptions apply in the order they are added, so this first one is the primary
         // key; descending on a bool puts true before false.
         internalListCollectionView.SortDescriptions.Add(lActiveValueIsDifferent);
         internalListCollectionView.SortDescriptions.Add(lIsSafetyParameter);
         internalListCollectionView.SortDescriptions.Add(lParameterAddress);
      }
   }
}
