/*
 * Abstract base for filter controls. Its Apply and Cancel handlers first raise the matching public
 * event, then tell the BaseFilterViewModel held in DataContext to save or restore its data. Reset
 * only asks the view model to reset its filter and raises no event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseFilterControl : BaseControl
    {
        public abstract double NeededWidth { get; }

        public event EventHandler<BaseFilterViewModelEventArgs> ApplyClicked;
        public event EventHandler CancelClicked;

        /// <summary>
        /// Subscribers to ApplyClicked run before SaveData, so they see the view model's state
        /// before it is saved. The direct cast afterwards requires DataContext to be a
        /// BaseFilterViewModel.
        /// </summary>
        protected virtual void OnApplyClicked(object sender, RoutedEventArgs e)
        {
            OnApplyClicked(new BaseFilterViewModelEventArgs(DataContext as BaseFilterViewModel));
            ((BaseFilterViewModel)DataContext).SaveData();
        }

        /// <summary>
        /// Listeners are told first, then RecoverData restores the view model's data.
        /// </summary>
        protected virtual void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            OnCancelClicked();
            ((BaseFilterViewModel)DataContext).RecoverData();
        }

        protected virtual void OnResetClicked(object sender, RoutedEventArgs e)
        {
            ((BaseFilterViewModel)DataContext).ResetFilter();
        }
    
        protected void OnApplyClicked(BaseFilterViewModelEventArgs e)
        {
            ApplyClicked?.Invoke(this, e);
        }
    
        protected void OnCancelClicked()
        {
            CancelClicked?.Invoke(this, EventArgs.Empty);
        }
    
        protected override void OnDataContextChanged(object oldDataContext, object newDataContext)
        {
    
        }
    }
}
