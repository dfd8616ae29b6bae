/*
 * Applies, resets or cancels filters through the data context of the clicked element rather than
 * the control's own data context. That data context may be one BaseFilterViewModel or a sequence
 * of them. The control asks for unbounded width.
 */
using System.Windows;
using System.Collections.Generic;

using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Interaction logic for CompleteFilterControl.xaml
    /// </summary>
    public partial class CompleteFilterControl
    {
        #region constructor

        public CompleteFilterControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }

        #endregion

        #region overrides

        /// <summary>
        /// A single filter is reset alone, and a sequence resets each item. Any other data context
        /// does nothing, and the cast throws if the sender is not a FrameworkElement.
        /// </summary>
        protected override void OnResetClicked(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is BaseFilterViewModel filter)
            {
                filter.ResetFilter();

                return;
            }

            if (((FrameworkElement)sender).DataContext is IEnumerable<BaseFilterViewModel> filters)
            {
                foreach (var item in filters)
                {
                    item.ResetFilter();
                }
            }
        }

        public override double NeededWidth { get => double.PositiveInfinity; }

        /// <summary>
        /// Each filter raises its own ApplyClicked before its SaveData, so a sequence of three
        /// filters raises the event three times.
        /// </summary>
        protected override void OnApplyClicked(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is BaseFilterViewModel filter)
            {
                OnApplyClicked(new BaseFilterViewModelEventArgs(filter));

                filter.SaveData();

                return;
            }

            if (((FrameworkElement)sender).DataContext is IEnumerable<BaseFilterViewModel> filters)
            {
                foreach (var item in filters)
                {
                    OnApplyClicked(new BaseFilterViewModelEventArgs(item));

                    item.SaveData();
                }
            }
        }

        /// <summary>
        /// Only a sequence has its data recovered here, not a single filter, and CancelClicked is
        /// raised once afterwards either way.
        /// </summary>
        protected override void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is IEnumerable<BaseFilterViewModel> filters)
            {
                foreach (var item in filters)
                {
                    item.RecoverData();
                }
            }

            OnCancelClicked();
        }

        #endregion
    }
}
