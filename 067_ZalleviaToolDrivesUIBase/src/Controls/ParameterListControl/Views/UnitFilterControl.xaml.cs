/*
 * Passes a list of units and an online flag from this control's properties to a
 * UnitFilterViewModel used as its DataContext. Values are pushed when UnitsList changes, when
 * IsOnlineValue is set and when the DataContext changes, so the order of assignment does not
 * matter. With any other DataContext the values stay on the control only.
 */
using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Interaction logic for UnitFilterControl.xaml
    /// </summary>
    public partial class UnitFilterControl : BaseFilterControl
    {
        #region Dependency properties
        public static readonly DependencyProperty UnitsListProperty = DependencyProperty.Register(nameof(UnitsList), typeof(IEnumerable<object>), typeof(UnitFilterControl), new PropertyMetadata(null, UnitsListPropertyChangedCallback));
        #endregion
        #region Properties
        public IEnumerable<object> UnitsList
        {
            get { return (IEnumerable<object>)GetValue(UnitsListProperty); }
            set { SetValue(UnitsListProperty, value); }
        }
        #endregion
        #region Constructor
        public UnitFilterControl()
        {
            // Runs before InitializeComponent, so whatever it loads is in place when the XAML is
            // parsed.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }
        #endregion
        #region DependencyPropertyChangedCallback
        public override bool IsOnlineValue
        {
            get
            {
                return base.IsOnlineValue;
            }
            set
            {
                // The view model is updated first, then the base setter stores the value the
                // getter returns.
                if (this.DataContext is UnitFilterViewModel viewModel)
                {
                    viewModel.IsOnlineValue = value;
                }

                base.IsOnlineValue = value;
            }
        }

        public override double NeededWidth => 350;

        protected override void OnDataContextChanged()
        {
            if (this.DataContext is UnitFilterViewModel viewModel)
            {
                // A null UnitsList keeps the view model's current list here, while the change
                // callback below passes null through.
                if (this.UnitsList != null)
                {
                    viewModel.UnitsList = this.UnitsList;
                }

                viewModel.IsOnlineValue = IsOnlineValue;
            }
        }

        private static void UnitsListPropertyChangedCallback(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            if (((UnitFilterControl)o).DataContext is UnitFilterViewModel viewModel)
            {
                // Fires only on an actual value change; a list set before the view model arrives
                // is handed over in OnDataContextChanged.
                viewModel.UnitsList = (IEnumerable<object>)args.NewValue;
            }
        }
        #endregion
    }
}
