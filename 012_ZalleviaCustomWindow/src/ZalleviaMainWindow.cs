using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zallevia.CustomWindow
{
    /// <summary>
    /// The suite's main window. Dialogs can be laid over the whole content
    /// (<see cref="AddFullScreenOverlay"/>), the latest one on top.
    /// </summary>
    public class ZalleviaMainWindow : Window
    {
        private Grid _overlayHost;
        private Border _grayOverlay;
        private bool _showFullScreenOverlay;

        /// <summary>
        /// Dims the window content (while a dialog window is open over it).
        /// </summary>
        public bool ShowFullScreenOverlay
        {
            get => _showFullScreenOverlay;
            set
            {
                if (_showFullScreenOverlay == value)
                    return;
                _showFullScreenOverlay = value;
                if (value)
                {
                    _grayOverlay = _grayOverlay ?? new Border { Background = new SolidColorBrush(Color.FromArgb(0x80, 0x80, 0x80, 0x80)) };
                    AddFullScreenOverlay(_grayOverlay);
                }
                else
                {
                    RemoveFullScreenOverlay(_grayOverlay);
                }
            }
        }

        public static readonly DependencyProperty CloseButtonToolTipProperty = DependencyProperty.Register(
            nameof(CloseButtonToolTip), typeof(string), typeof(ZalleviaMainWindow), new PropertyMetadata(null));

        /// <summary>
        /// Tool tip of the window's close button (an undocked page's window says that closing docks it again).
        /// </summary>
        public string CloseButtonToolTip
        {
            get => (string)GetValue(CloseButtonToolTipProperty);
            set => SetValue(CloseButtonToolTipProperty, value);
        }

        public void AddFullScreenOverlay(UIElement overlay)
        {
            if (overlay == null)
                return;
            if (_overlayHost == null || !ReferenceEquals(Content, _overlayHost))
            {
                var content = Content;
                Content = null;
                _overlayHost = new Grid();
                if (content is UIElement element)
                    _overlayHost.Children.Add(element);
                else if (content != null)
                    _overlayHost.Children.Add(new ContentPresenter { Content = content });
                Content = _overlayHost;
            }
            _overlayHost.Children.Add(overlay);
        }

        public void RemoveFullScreenOverlay(UIElement overlay)
        {
            if (overlay == null || _overlayHost == null)
                return;
            _overlayHost.Children.Remove(overlay);
        }
    }
}
