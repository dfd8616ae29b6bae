/*
 * Handles the reset, apply and cancel clicks of a filter panel, where the clicked element's
 * DataContext is either one filter view model or a collection of them. Reset clears each filter.
 * Apply raises the base apply notification for each filter and then saves it. Cancel recovers the
 * saved data of a collection and then always calls the base cancel.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Theme;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views
{        
    /// <summary>
    /// Interaction logic for CompleteFilterControl.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class CompleteFilterControl
    {
        #region Public Constructors

        public CompleteFilterControl()
        {
            // This runs before InitializeComponent, so whatever it loads is in place before the
            // XAML content is built.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        #endregion Public Constructors

        /// <summary>
        /// The control reports an unbounded width requirement to the base filter control.
        /// </summary>
        public override double NeededWidth => double.PositiveInfinity;

        #region Protected Methods

        protected override void OnResetClicked(object sender, RoutedEventArgs e)
        {
            // The single view model is tested first; only a DataContext that is not one falls
            // through to the collection test, and any other DataContext does nothing.
            if (((FrameworkElement)sender)?.DataContext is BaseFilterViewModel filterViewModel)
            {
                filterViewModel.ResetFilter();
            }
            else if (((FrameworkElement)sender)?.DataContext is IEnumerable<BaseFilterViewModel> filterViewModels)
            {
                foreach (var filter in filterViewModels)
                {
                    filter.ResetFilter();
                }
            }
        }

        protected override void OnApplyClicked(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is BaseFilterViewModel filterViewModel)
            {
                // The base notification is raised before SaveData, so handlers see the filter
                // before its data is saved; the loop below keeps that order for each filter.
                base.OnApplyClicked(new BaseFilterViewModelEventArgs(filterViewModel));
                filterViewModel.SaveData();
            }
            else if ((sender as FrameworkElement)?.DataContext is IEnumerable<BaseFilterViewModel> filterViewModels)
            {
                foreach (var filter in filterViewModels)
                {
                        base.OnApplyClicked(new BaseFilterViewModelEventArgs(filter));
                        filter.SaveData();
                }
            }
        }

        protected override void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            // Only a collection DataContext has its data recovered; a single view model goes
            // straight to the base cancel.
            if(((FrameworkElement)sender)?.DataContext is IEnumerable<BaseFilterViewModel> filterViewModels)
            {
                foreach (var filter in filterViewModels)
                {
                    filter.RecoverData();
                }
            }
            // This runs in every case, including a DataContext of any other type.
            base.OnCancelClicked();
        }

        #endregion Protected Methods
    }
}
