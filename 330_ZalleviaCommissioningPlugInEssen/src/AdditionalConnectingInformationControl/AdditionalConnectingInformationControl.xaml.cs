/*
 * Code-behind for a user control that only loads its XAML layout; it is excluded from code
 * coverage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.AdditionalConnectingInformationControl
{
    [ExcludeFromCodeCoverage]
    public partial class AdditionalConnectingInformationUserControl : UserControl
    {
        public AdditionalConnectingInformationUserControl()
        {
            InitializeComponent();
        }
    }
}
