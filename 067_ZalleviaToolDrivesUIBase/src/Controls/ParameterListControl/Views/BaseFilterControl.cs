using System;
using System.Windows;

using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Baseclass for filter controls.
    /// </summary>
    public abstract class BaseFilterControl : BaseControl
    {
        #region events

        /// <summary>
        /// Is raised when the changed filter shall be applied.
        /// </summary>
        public event EventHandler<BaseFilterViewModelEventArgs> ApplyClicked;

        /// <summary>
        /// Is raised when the editing shall be canceld.
        /// </summary>
        public event EventHandler CancelClicked;

        #endregion

        #region properties

        /// <summary>
        /// Returns the needed width of the control.
        /// </summary>
        public abstract double NeededWidth { get; }

        /// <summary>
        /// Indicates whether the device is online or not.
        /// </summary>
        public virtual bool IsOnlineValue { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of this control.
        /// </summary>
        protected BaseFilterControl()
        {
            // Resources are loaded here and again in each derived constructor before
            // InitializeComponent.
            ApplicationResourceManager.LoadApplicationResources(this);

            // Routes the WPF DataContextChanged event to the parameterless virtual so derived
            // controls need not handle the event arguments.
            DataContextChanged += OnDataContextChanged;
        }

        #endregion

        #region virtual

        /// <summary>
        /// Is called when a new data context has been set.
        /// </summary>
        protected virtual void OnDataContextChanged()
        {
        }

        /// <summary>
        /// Is called when the apply button has been clicked.
        /// </summary>
        /// <param name="sender">Reference of an object which raised this event.</param>
        /// <param name="e">Reference of the eventargs.</param>
        protected virtual void OnApplyClicked(object sender, RoutedEventArgs e)
        {
            // Subscribers see the edited filter before SaveData runs; the cast below throws if the
            // data context is not a BaseFilterViewModel, while the event may carry null.
            OnApplyClicked(new BaseFilterViewModelEventArgs(DataContext as BaseFilterViewModel));

            ((BaseFilterViewModel)DataContext).SaveData();
        }

        /// <summary>
        /// Is called when the cancel button has been clicked.
        /// </summary>
        /// <param name="sender">Reference of an object which raised this event.</param>
        /// <param name="e">Reference of the eventargs.</param>
        protected virtual void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            // CancelClicked is raised before RecoverData, so handlers run while the view model
            // still holds the edited values.
            OnCancelClicked();

            ((BaseFilterViewModel)DataContext).RecoverData();
        }

        /// <summary>
        /// Is called when the reset button has been clicked.
        /// </summary>
        /// <param name="sender">Reference of an object which raised this event.</param>
        /// <param name="e">Reference of the eventargs.</param>
        protected virtual void OnResetClicked(object sender, RoutedEventArgs e)
        {
            ((BaseFilterViewModel)DataContext).ResetFilter();
        }

        #endregion

        #region methods

        /// <summary>
        /// Is called when the <see cref="ApplyClicked"/> event shall be raised.
        /// </summary>
        /// <param name="e">Reference of the eventargs.</param>
        protected void OnApplyClicked(BaseFilterViewModelEventArgs e)
        {
            // Raised once per filter by controls that hold several filters.
            ApplyClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Is called when the <see cref="CancelClicked"/> event shall be raised.
        /// </summary>
        protected void OnCancelClicked()
        {
            CancelClicked?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region events handling

        /// <summary>
        /// Forwards every data context change, including a change to null, to the virtual hook.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            OnDataContextChanged();
        }
        
        #endregion
    }
}
