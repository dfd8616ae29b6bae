/*
 * Contract for an attached icon feature: a read-only owner, tooltip, enabled state and icon, plus
 * an online state that callers may set.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Enumerations;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Interfaces {
    public interface IAttachedAdornerFeatureViewModel  {
        object Parent { get; }

        string ToolTipText { get; }

        bool IsEnabled { get; }

        AttachedAdornerFeatureIconData IconData { get; }

        bool IsOnline { get; set; }
    }
}
