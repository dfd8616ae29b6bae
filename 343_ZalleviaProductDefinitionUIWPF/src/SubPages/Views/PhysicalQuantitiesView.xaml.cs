/*
 * Loads the control's XAML-defined content in its constructor and holds click handlers for eight
 * column headers, covering id, name and symbol plus the unit's id, name, symbol, scaling factor
 * and offset. It derives from UserControl rather than the list grouping base control. Unlike the
 * data types view, it therefore has no InternalListCollectionView or BaseSortingApply for these
 * handlers to sort with.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.Views
{
    public partial class PhysicalQuantitiesView : UserControl
    {
        public PhysicalQuantitiesView()
        {
            InitializeComponent();
        }
        private void ColumnDefinitionId_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionName_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionSymbol_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnitId_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnitName_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnitSymbol_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnitScalingFactor_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void ColumnDefinitionUnitScalingOffset_OnClick(object sender, RoutedEventArgs e)
        {
        }
    }
}
