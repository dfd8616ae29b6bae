/*
 * Keeps the online flag of this filter control and of its AdornerFilterViewModel in step, pushing
 * it on every set and again whenever a new data context arrives. The control asks for a fixed
 * width of 350.
 */
using System.Windows;

using Zallevia.Theme;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Interaction logic for AdornerFilterControl.xaml
    /// </summary>
    public partial class AdornerFilterControl
    {
        #region constructor

        public AdornerFilterControl()
        {
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }

        #endregion

        #region overrides

        public override bool IsOnlineValue
        {
            get => base.IsOnlineValue;
            set
            {
                // A data context of any other type leaves the view model untouched, but the
                // control still stores the value below.
                if (DataContext != null &&
                    DataContext is AdornerFilterViewModel model)
                {
                    model.IsOnlineValue = value;
                }

                base.IsOnlineValue = value;
            }
        }

        public override double NeededWidth { get => 350; }

        /// <summary>
        /// Without this step, a view model attached after IsOnlineValue was set would keep its own
        /// flag until the next set.
        /// </summary>
        protected override void OnDataContextChanged()
        {
            if (DataContext is AdornerFilterViewModel dataContext)
            {
                dataContext.IsOnlineValue = IsOnlineValue;
            }
        }
        
        #endregion
    }
}
