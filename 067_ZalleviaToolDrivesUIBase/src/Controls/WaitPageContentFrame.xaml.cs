/*
 * Code-behind for a ContentControl whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for WaitPageContentFrame.xaml
    /// </summary>
    public partial class WaitPageContentFrame : ContentControl
    {
        public WaitPageContentFrame()
        {
            this.InitializeComponent();
        }
    }
}
