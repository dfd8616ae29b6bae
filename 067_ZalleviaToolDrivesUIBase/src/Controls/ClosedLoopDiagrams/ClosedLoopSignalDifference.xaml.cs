/*
 * A user control that loads its XAML layout and exposes one bindable boolean, ShowMinus, stored in
 * a dependency property.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams
{
    public partial class ClosedLoopSignalDifference : UserControl
    {
        /// <summary>
        /// Defaults to true, so ShowMinus reads true until a binding, style or caller sets it to
        /// false.
        /// </summary>
        public static readonly DependencyProperty ShowMinusProperty = DependencyProperty
            .Register("ShowMinus", typeof(bool), typeof(ClosedLoopSignalDifference), new PropertyMetadata(true));

        public bool ShowMinus
        {
            get { return (bool)GetValue(ShowMinusProperty); }
            set { SetValue(ShowMinusProperty, value); }
        }

        public ClosedLoopSignalDifference()
        {
            InitializeComponent();
        }
    }
}
