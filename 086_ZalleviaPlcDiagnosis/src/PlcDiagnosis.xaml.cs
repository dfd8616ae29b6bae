using Zallevia.ThemeLoader;
using System.Windows.Controls;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Interaction logic for PlcDiagnosis.xaml
    /// </summary>
    public partial class PlcDiagnosis : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlcDiagnosis()
        {
            ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
        }
    }
}
