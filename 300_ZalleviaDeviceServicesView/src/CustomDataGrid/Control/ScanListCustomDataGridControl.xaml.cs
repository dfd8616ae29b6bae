/*
 * Code-behind for the scan list grid. It adds a bindable SelectedItem with no change callback and
 * selects the first non-header row each time the base grid builds a new view.
 */
using System.Windows;
using System.Windows.Data;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public partial class ScanListCustomDataGridControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
           DependencyProperty.Register(
             "SelectedItem",
             typeof(object),
             typeof(ScanListCustomDataGridControl),
               new PropertyMetadata(null));

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }
        public ScanListCustomDataGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds no sort of its own, so rows keep the base group and header order.
        /// </summary>
        protected override void RegisterInternalListCollectionView(ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            SelectFirstInVisual();
        }
    }
}
