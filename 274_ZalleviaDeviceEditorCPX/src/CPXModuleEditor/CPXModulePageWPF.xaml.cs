/*
 * Code-behind for a WPF page that edits one module, with all work passed to the
 * CPXModuleEnvironment handed to the constructor. The constructor binds the page and a details
 * view model to the module instance and shows the module's image. It widens the first column when
 * the module is a CPI module. The read, write and reset buttons forward to the environment or the
 * module instance.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.CPX.Control.View;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.ThemeLoader;

namespace Zallevia.DeviceEditorCPX.CPXModuleEditor
{
   /// <summary>
   /// Interaction logic for CPXModulePageWPF.xaml
   /// </summary>
   public partial class CPXModulePageWPF : UserControl
   {
      private CPXModuleEnvironment environment;

      public CPXModulePageWPF(CPXModuleEnvironment environment)
      {

         // The theme loader is given InitializeComponent to run, so the named elements used below
         // exist only after this call returns.
         ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
         this.environment = environment;

         DataContext = environment.ModuleInstance;
         moduleImage.Source = ImageManager.GetImageFromModule(environment.ModuleInstance);
         // For CPI modules the first column gets 240 units (at least 36) and the second gets 6.
         if (environment.ModuleInstance.CPXIniModule.IsCPIModule)
         {
            column0.Width = new GridLength(240);
            column0.MinWidth = 36;
            column1.Width = new GridLength(6);
         }

         ModuleDetails.DataContext = new ModuleDetailsViewModel(environment.ModuleInstance);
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

      #region CPI Module
      /// <summary>
      /// Keeps the CP module region and its grid splitter in step with the visibility of the CPI
      /// module list, so a hidden list leaves no empty area or stray splitter.
      /// </summary>
      private void cpiModules_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
      {
         if ((bool)e.NewValue)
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
      #endregion
   }
}
