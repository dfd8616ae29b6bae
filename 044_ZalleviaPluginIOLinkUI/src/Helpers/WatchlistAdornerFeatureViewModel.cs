using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.ParameterWrapperHandling.ViewModels;

namespace Zallevia.Plugin.IOLink.UI.Helpers
{
    /// <summary>
    /// Implements <see cref="ToogleAdornerFeatureViewModel"/>
    /// </summary>
    /// <seealso cref="ToogleAdornerFeatureViewModel" />
    internal class WatchlistAdornerFeatureViewModel : ToogleAdornerFeatureViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WatchlistAdornerFeatureViewModel"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public WatchlistAdornerFeatureViewModel(object parent)
            : base(parent, new AttachedAdornerFeatureIconData("meter-slow", "plus-circle2"),
                  new AttachedAdornerFeatureIconData("meter-slow", "minus-circle2"))
        {
            // The tooltip is set once here to match the starting IsChecked state.
            SetToolTip();
        }

        /// <summary>
        /// Sets the tool tip according to the IsChecked state.
        /// </summary>
        private void SetToolTip()
        {
            ToolTipText = IsChecked ? "Button is checked" : "Button is not checked";
        }

        /// <summary>
        /// Called when [is checked changed]. Use this method to react to the IsChecked = true state
        /// </summary>
        protected override void OnIsCheckedChanged(bool isChecked)
        {
            // The base runs first so IsChecked holds the new value when the tooltip is rebuilt.
            base.OnIsCheckedChanged(isChecked);
            SetToolTip();
        }
    }
}
