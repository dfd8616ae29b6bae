using Zallevia.CPX.Control.View;
using Zallevia.ThemeLoader;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Interaction logic for CpxControlContainer.xaml
    /// </summary>
    public partial class CpxControlContainer : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CpxControlContainer()
        {
            ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);

            // pass the graphic view model to the system view when the data context changes
            DataContextChanged += CpxControlContainer_DataContextChanged;
        }

        private void CpxControlContainer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is CpxControlContainerVM == false)
                return;

            systemViewGraphic.DataContext = (DataContext as CpxControlContainerVM).SystemViewGraphicViewModel;
        }
    }
}
