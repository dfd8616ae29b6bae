using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views
{
    /// <summary>
    ///     Interaction logic for the UnitFilterControl.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class UnitFilterControl : BaseFilterControl
    {
        /// <summary>
        ///     The units list property
        /// </summary>
        public static readonly DependencyProperty UnitsListProperty = DependencyProperty.Register(
            nameof(UnitsList), typeof(IEnumerable<object>), typeof(UnitFilterControl),
            new PropertyMetadata(null, UnitsListPropertyChangedCallback));

        /// <summary>
        ///     Initializes a new instance of the <see cref="UnitFilterControl" /> class.
        /// </summary>
        public UnitFilterControl()
        {
            this.InitializeComponent();
        }

        /// <inheritdoc />
        public override double NeededWidth => 350;

        /// <summary>
        ///     Gets or sets the units list.
        /// </summary>
        /// <value>
        ///     The units list.
        /// </value>
        public IEnumerable<object> UnitsList
        {
            get => (IEnumerable<object>)this.GetValue(UnitsListProperty);
            set => this.SetValue(UnitsListProperty, value);
        }

        /// <summary>
        /// Static callback shared by all instances, so the control is taken from the sender.
        /// </summary>
        private static void UnitsListPropertyChangedCallback(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            // The cast throws if DataContext is set but is not a ParameterUnitFilterViewModel; a
            // null DataContext is skipped, and the new list is then never forwarded.
            var viewModel = (ParameterUnitFilterViewModel)((UnitFilterControl)o).DataContext;
            if (viewModel != null)
            {
                // Only changes reach the view model. The view model does not receive a list bound
                // before its DataContext is set, and a list equal to the current value does not
                // raise this callback.
                viewModel.UnitsList = (IEnumerable<object>)args.NewValue;
            }

        }
    }
}
