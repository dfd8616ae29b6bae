/*
 * Keeps a ValueFilterViewModel's online-value flag in step with this filter view. Setting
 * IsOnlineValue forwards the value to the current view model and stores it in the base control,
 * and a later data context change copies the stored value to the newly attached view model.
 */
using System.Windows.Controls;

using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Interaction logic for ValueFilterControl.xaml
    /// </summary>
    public partial class ValueFilterControl : BaseFilterControl
    {
        public ValueFilterControl()
        {
            // Application resources are loaded before InitializeComponent builds the XAML.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
        }

        #region public members

        #region properties

        #region public abstract overrides

        public override bool IsOnlineValue
        {
            get { return base.IsOnlineValue; }
            set
            {
                // A null or other data context skips forwarding, but the base still keeps the
                // value.
                if (DataContext is ValueFilterViewModel valueFilterViewModel)
                {
                    valueFilterViewModel.IsOnlineValue = value;
                }

                base.IsOnlineValue = value;
            }
        }

        public override double NeededWidth => 350;

        #endregion public abstract overrides

        #endregion properties

        #endregion public members

        #region protected members

        #region methods

        #region protected abstract overrides

        protected override void OnDataContextChanged()
        {
            if (DataContext is ValueFilterViewModel valueFilterViewModel)
            {
                // The setter only reached the previous data context, so the stored value is copied
                // to the new one here.
                valueFilterViewModel.IsOnlineValue = IsOnlineValue;
            }
        }

        #endregion protected abstract overrides

        #endregion methods

        #endregion protected members

    }
}
