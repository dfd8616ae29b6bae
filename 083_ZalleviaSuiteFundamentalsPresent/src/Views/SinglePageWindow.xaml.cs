/*
 * Window whose DataContext doubles as its PageViewModel and which the user resizes by dragging a
 * grip. Pressing the grip captures the mouse and records the pointer, each preview move while
 * resizing adds the pointer's movement to Width and Height, and releasing the button ends the
 * resize.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Zallevia.CustomWindow;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;

namespace Zallevia.SuiteFundamentals.Presentation.Views
{
    /// <summary>
    /// Interaction logic for SinglePageWindow.xaml
    /// </summary>
    public partial class SinglePageWindow
    {
        public SinglePageWindow()
        {
            InitializeComponent();
            ResizeGrip.PreviewMouseLeftButtonDown += resizeGrip_PreviewMouseLeftButtonDown;
            ResizeGrip.PreviewMouseLeftButtonUp += resizeGrip_PreviewMouseLeftButtonUp;
        }

        /// <summary>
        /// Gets the viewmodel of the window
        /// </summary>
        public PageViewModel ViewModel
        {
            // Returns null when the DataContext is not a PageViewModel.
            get { return DataContext as PageViewModel; }
            set { DataContext = value; }
        }

        Point _startPosition;
        bool _isResizing;

        private void resizeGrip_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Resizing starts only if capture succeeds; while the grip holds capture, its preview
            // events tunnel through the window, so moves keep arriving after the pointer leaves
            // the grip.
            if (Mouse.Capture(ResizeGrip))
            {
                _isResizing = true;
                _startPosition = Mouse.GetPosition(this);
            }
        }

        private void window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isResizing)
            {
                Point currentPoint = Mouse.GetPosition(this);

                var deltaX = currentPoint.X - _startPosition.X;
                var deltaY = currentPoint.Y - _startPosition.Y;

                // No minimum size is enforced here; a large upward or leftward drag only clamps
                // the size at zero.
                Height = Math.Max(0, Height + deltaY);
                Width = Math.Max(0, Width + deltaX);

                // Resetting the start point makes each delta incremental: a move from (100,100) to
                // (110,105) adds 10 to Width and 5 to Height, and the next move is measured from
                // (110,105).
                _startPosition = currentPoint;
            }
        }

        private void resizeGrip_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isResizing)
            {
                _isResizing = false;
                Mouse.Capture(null);
            }
        }
    }
}
