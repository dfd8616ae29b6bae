/*
 * Code-behind for the scan dialog view, which only loads the theme and its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using _3S.CoDeSys.Util;
using Zallevia.ThemeLoader;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
   /// <summary>
   /// Interaction logic for ScanDialogWPF.xaml
   /// </summary>
   public partial class ScanDialogWPF : UserControl
   {
      public ScanDialogWPF()
      {
         ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
      }
   }
}
