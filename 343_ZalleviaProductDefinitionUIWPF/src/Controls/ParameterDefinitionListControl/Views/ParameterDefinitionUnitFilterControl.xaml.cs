/*
 * Code-behind for a unit filter control that reports a fixed needed width of 350. It exposes a
 * UnitsList dependency property whose new values are forwarded to the quantity filter view model
 * set as its DataContext.
 */
using System.Collections.Generic;
using System.Windows;

using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;

using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;


namespace Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.Views
{
    public partial class ParameterDefinitionUnitFilterControl : BaseFilterControl
    {
        #region Constructors

        public ParameterDefinitionUnitFilterControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Overrides

        public override double NeededWidth => 350;

        #endregion


        #region Dependency Property UnitsList

        /// <summary>
        /// The change callback runs only when the value changes, so a list set before DataContext
        /// is assigned is not forwarded until the next change.
        /// </summary>
        public static readonly DependencyProperty UnitsListProperty =
            DependencyProperty.Register(
                "UnitsList", typeof(IEnumerable<object>), typeof(ParameterDefinitionUnitFilterControl),
                new PropertyMetadata(default(IEnumerable<object>), UnitsListPropertyChangedCallback));

        public IEnumerable<object> UnitsList
        {
            get
            {
                return ((IEnumerable<object>)GetValue(UnitsListProperty));
            }
            set
            {
                SetValue(UnitsListProperty, value);
            }
        }
        private static void UnitsListPropertyChangedCallback(
            DependencyObject o,
            DependencyPropertyChangedEventArgs args)
        {
            // Casts DataContext directly to ParameterDefinitionQuantityFilterViewModel. When there
            // is no DataContext, the new list is not forwarded.
            var vm = (ParameterDefinitionQuantityFilterViewModel)((ParameterDefinitionUnitFilterControl)o).DataContext;
            if (vm != null)
            {
                vm.UnitsList = (IEnumerable<object>)args.NewValue;
            }
        }

        #endregion

    }
}
