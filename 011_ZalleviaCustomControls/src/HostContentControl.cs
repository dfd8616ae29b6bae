using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// Shows the element a host hands over (<see cref="Host"/>) as its content.
    /// </summary>
    public class HostContentControl : ContentControl
    {
        public static readonly DependencyProperty HostProperty = DependencyProperty.Register(
            nameof(Host), typeof(object), typeof(HostContentControl), new PropertyMetadata(null, OnHostChanged));

        public object Host
        {
            get => GetValue(HostProperty);
            set => SetValue(HostProperty, value);
        }

        private static void OnHostChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HostContentControl)d).Content = e.NewValue;
        }
    }
}
