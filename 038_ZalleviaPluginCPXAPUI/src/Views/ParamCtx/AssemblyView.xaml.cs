/*
 * Code-behind for the assembly parameter view: the constructor applies the wrapped text style from
 * the view's own resources to every text column of the table, and the Loaded handler tells the
 * view model, taken from the DataContext, that the view is ready.
 */
using System.Windows;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx
{
    /// <summary>
    /// Interaction logic for AssemblyView.xaml
    /// </summary>
    public partial class AssemblyView
    {
        public AssemblyView()
        {
            this.InitializeComponent();
            UpdateColumnStyle();
        }
        private void UpdateColumnStyle()
        {
            foreach (var column in Table.Columns)
            {
                // Only text columns are restyled; other column kinds in the table keep their
                // style.
                if (column is not System.Windows.Controls.DataGridTextColumn textColumn) continue;
                FrameworkElement elementProducer = this;
                textColumn.ElementStyle = (Style)elementProducer.Resources["WrappedTextBlock"];
            }
        }
        private void AssemblyView_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.ParameterViewModel.ViewInitialized();
        }
        /// <summary>
        /// Casts the DataContext, so the view must be bound to an AssemblyViewModel before Loaded
        /// fires.
        /// </summary>
        private AssemblyViewModel ParameterViewModel => (AssemblyViewModel)this.DataContext;
    }
}
