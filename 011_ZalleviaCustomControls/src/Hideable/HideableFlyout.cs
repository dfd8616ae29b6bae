using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls.Hideable
{
    /// <summary>
    /// A panel that stands at one side of its area (<see cref="Placement"/>) over the other content and is collapsed
    /// while it is hidden.
    /// </summary>
    public class HideableFlyout : ContentControl
    {
        public static readonly DependencyProperty HideableHiddenProperty = Hideable.HideableHiddenProperty.AddOwner(typeof(HideableFlyout));

        public static readonly DependencyProperty PlacementProperty = DependencyProperty.Register(
            nameof(Placement), typeof(Dock), typeof(HideableFlyout), new PropertyMetadata(Dock.Right, OnPlacementChanged));

        public HideableFlyout()
        {
            Panel.SetZIndex(this, 1);
            ApplyPlacement(Placement);
        }

        public bool HideableHidden
        {
            get => (bool)GetValue(HideableHiddenProperty);
            set => SetValue(HideableHiddenProperty, value);
        }

        public Dock Placement
        {
            get => (Dock)GetValue(PlacementProperty);
            set => SetValue(PlacementProperty, value);
        }

        private static void OnPlacementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HideableFlyout)d).ApplyPlacement((Dock)e.NewValue);
        }

        private void ApplyPlacement(Dock placement)
        {
            HorizontalAlignment = placement == Dock.Left ? HorizontalAlignment.Left
                : placement == Dock.Right ? HorizontalAlignment.Right : HorizontalAlignment.Stretch;
            VerticalAlignment = placement == Dock.Top ? VerticalAlignment.Top
                : placement == Dock.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Stretch;
        }
    }
}
