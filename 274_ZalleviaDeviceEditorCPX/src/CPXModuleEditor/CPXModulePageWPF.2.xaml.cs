/*
 * Shows one module in a WPF view and forwards its buttons to the module environment. The whole
 * view binds to the environment's module instance, and the module's image is loaded from it.
 * Modules flagged as CPI get fixed widths for the first two grid columns.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.Control;

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
    /// <summary>
    /// Interaktionslogik für CPXModulePageWPF.xaml
    /// </summary>
    public partial class CPXModulePageWPF : UserControl
    {
        private CPXModuleEnvironment environment;

        public CPXModulePageWPF(CPXModuleEnvironment environment)
        {
            InitializeComponent();
            this.environment = environment;
            // XAML bindings resolve against the module instance, not the environment, so the
            // buttons reach the environment only through these handlers.
            this.DataContext = environment.ModuleInstance;

            moduleImage.Source = ImageManager.GetImageFromModule(environment.ModuleInstance);

            // CPI modules get a 240-unit first column with a minimum of 36, and a 6-unit second
            // column.
            if (environment.ModuleInstance.CPXIniModule.IsCPIModule)
            {
                column0.Width = new System.Windows.GridLength(240.0);
                column0.MinWidth = 36.0;
                column1.Width = new System.Windows.GridLength(6.0);
            }
            
        }

        private void btnWrite_Click(object sender, RoutedEventArgs e)
        {
            environment.WriteModuleData();
        }

        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            environment.ReadModuleData();
        }

        private void btnResetSettings_Click(object sender, RoutedEventArgs e)
        {
            environment.ModuleInstance.ResetParameters();
        }

        /// <summary>
        /// NewValue holds the new boxed IsVisible value. The region and its splitter always switch
        /// together, so a splitter is never left beside a collapsed region.
        /// </summary>
        private void cpiModules_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue == true)
            {
                regionCPModules.Visibility = Visibility.Visible;
                gridSplitterCPModules.Visibility = Visibility.Visible;
            }
            else
            {
                regionCPModules.Visibility = Visibility.Collapsed;
                gridSplitterCPModules.Visibility = Visibility.Collapsed;
            }
        }
    }
}
