using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// A grid whose width the user sets with a <see cref="ResizeGripControl"/> inside it; it lays its children over each
    /// other inside <see cref="Padding"/>, never gets narrower than <see cref="MinimumWidth"/>, and keeps the chosen width
    /// for its <see cref="PersistanceKey"/>, so a grid with the same key starts with it.
    /// </summary>
    public class ResizingGrid : Grid
    {
        private static readonly Dictionary<string, double> PersistedWidths = new Dictionary<string, double>();

        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register(
            nameof(Padding), typeof(Thickness), typeof(ResizingGrid),
            new FrameworkPropertyMetadata(new Thickness(), FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty MinimumWidthProperty = DependencyProperty.Register(
            nameof(MinimumWidth), typeof(double), typeof(ResizingGrid), new PropertyMetadata(0.0));

        public static readonly DependencyProperty PersistanceKeyProperty = DependencyProperty.Register(
            nameof(PersistanceKey), typeof(string), typeof(ResizingGrid), new PropertyMetadata(null, OnPersistanceKeyChanged));

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public double MinimumWidth
        {
            get => (double)GetValue(MinimumWidthProperty);
            set => SetValue(MinimumWidthProperty, value);
        }

        public string PersistanceKey
        {
            get => (string)GetValue(PersistanceKeyProperty);
            set => SetValue(PersistanceKeyProperty, value);
        }

        /// <summary>
        /// Sets the width by a drag of <paramref name="change"/> pixels; a grip at the left edge widens the grid when it
        /// is dragged to the left.
        /// </summary>
        public void Resize(double change, bool fromLeftEdge)
        {
            var width = (double.IsNaN(Width) ? ActualWidth : Width) + (fromLeftEdge ? -change : change);
            Width = Math.Max(MinimumWidth, width);
            if (!string.IsNullOrEmpty(PersistanceKey))
            {
                lock (PersistedWidths)
                {
                    PersistedWidths[PersistanceKey] = Width;
                }
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            var padding = Padding;
            var inner = new Size(
                Math.Max(0, constraint.Width - padding.Left - padding.Right),
                Math.Max(0, constraint.Height - padding.Top - padding.Bottom));
            double width = 0, height = 0;
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(inner);
                width = Math.Max(width, child.DesiredSize.Width);
                height = Math.Max(height, child.DesiredSize.Height);
            }

            return new Size(width + padding.Left + padding.Right, height + padding.Top + padding.Bottom);
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            var padding = Padding;
            var inner = new Rect(padding.Left, padding.Top,
                Math.Max(0, arrangeSize.Width - padding.Left - padding.Right),
                Math.Max(0, arrangeSize.Height - padding.Top - padding.Bottom));
            foreach (UIElement child in InternalChildren)
            {
                child.Arrange(inner);
            }

            return arrangeSize;
        }

        private static void OnPersistanceKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is string key)
            {
                lock (PersistedWidths)
                {
                    if (PersistedWidths.TryGetValue(key, out var width))
                    {
                        ((ResizingGrid)d).Width = width;
                    }
                }
            }
        }
    }
}
