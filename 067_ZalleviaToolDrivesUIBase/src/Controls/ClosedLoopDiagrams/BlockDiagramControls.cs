// The blocks of the closed loop diagrams: the feed forward control diagram places a block per parameter in its XAML,
// anchors the friction wizard at the friction block's highlight border and runs its command with the name of a clicked
// block.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams
{
    /// <summary>
    /// A block of a diagram that shows a parameter as an image and reports clicks.
    /// </summary>
    public class BlockDiagramParameterImageControl : ContentControl
    {
        public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.Register(
            nameof(IsHighlighted), typeof(bool), typeof(BlockDiagramParameterImageControl), new PropertyMetadata(false));

        public BlockDiagramParameterImageControl()
        {
            HighlightBorder = new Border();
            Content = HighlightBorder;
            MouseLeftButtonUp += OnMouseLeftButtonUp;
        }

        /// <summary>Raised when the block is clicked.</summary>
        public event EventHandler ImageClicked;

        /// <summary>The border drawn around the block when it is highlighted; popups open beside it.</summary>
        public Border HighlightBorder { get; }

        public bool IsHighlighted
        {
            get => (bool)GetValue(IsHighlightedProperty);
            set => SetValue(IsHighlightedProperty, value);
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ImageClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A small block of a diagram that shows a parameter's value.
    /// </summary>
    public class BlockDiagramSmallParameterContentControl : ContentControl
    {
    }
}
