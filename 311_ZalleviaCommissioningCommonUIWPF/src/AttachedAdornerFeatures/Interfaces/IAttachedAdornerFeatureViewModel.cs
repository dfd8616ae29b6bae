namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces
{
    /// <summary>
    /// This is the base contract shared by the command and toggle adorner features.
    /// </summary>
    public interface IAttachedAdornerFeatureViewModel
    {
        /// <summary>
        /// The da object itself
        /// </summary>
        object Parent { get; }

        /// <summary>
        /// The text of the tool-tip.
        /// </summary>
        string ToolTipText { get; }

        /// <summary>
        /// The feature is enabled, i.e. the feature doesn't work like a knob and the user can interact with it.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// This icon is used for the feature's normal state.
        /// </summary>
        AttachedAdornerFeatureIconData IconData { get; }

        /// <summary>
        /// if device is Online
        /// </summary>
        bool IsOnline { get; set; }
    }
}
