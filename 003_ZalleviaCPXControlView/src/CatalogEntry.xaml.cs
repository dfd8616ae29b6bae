/*
 * Shows a module's image for each catalog entry whenever the DataContext becomes a ModuleInstance,
 * using ImageManager to load it.
 */
using Zallevia.CPX.Control.View;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for CatalogEntry.xaml
    /// </summary>
    public partial class CatalogEntry : UserControl
    {
        public CatalogEntry()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(CatalogEntry_DataContextChanged);
        }

        void CatalogEntry_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext that is null or not a module leaves the image that was last shown in
            // place.
            ModuleInstance m = this.DataContext as ModuleInstance;
            if (m != null)
            {
                moduleImage.Source = ImageManager.GetImageFromModule(m);
                
            }
        }
      }
}
