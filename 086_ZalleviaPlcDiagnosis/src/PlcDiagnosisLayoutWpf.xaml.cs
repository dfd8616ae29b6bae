using Zallevia.ThemeLoader;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Interaction logic for PlcDiagnosisLayoutWpf.xaml
    /// </summary>
    public partial class PlcDiagnosisLayoutWpf : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlcDiagnosisLayoutWpf()
        {
            ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
        }

        /// <summary>
        /// Save dialog to export modules or diagnoses to csv file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "PlcDiagnosisExport";
            saveFileDialog.Filter = "Comma separated file (.csv)|*.csv";
            saveFileDialog.DefaultExt = ".csv";
            if (saveFileDialog.ShowDialog().Value == true)
            {
                (this.DataContext as PlcDiagnosisLayoutWpfVM).Export(saveFileDialog.FileName);
            }
        }
    }
}
