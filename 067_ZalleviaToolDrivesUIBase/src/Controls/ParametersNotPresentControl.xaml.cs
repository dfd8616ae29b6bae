/*
 * Builds the XAML-defined layout of a WPF control derived from ExpertsListGroupingBaseControl when
 * it is constructed.
 */
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// Interaction logic for ParametersNotPresentControl.xaml
    /// </summary>
    public partial class ParametersNotPresentControl : ExpertsListGroupingBaseControl
    {
        public ParametersNotPresentControl()
        {
            // Generated from the XAML; it creates the markup's elements, so it must run before
            // they are used.
            InitializeComponent();
        }
    }
}
