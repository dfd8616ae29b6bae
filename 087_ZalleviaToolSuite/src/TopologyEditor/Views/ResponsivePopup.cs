/*
 * A popup that records, each time it opens, where its child lands relative to the popup's own
 * origin in screen coordinates. From that it derives a top margin that bindings read through
 * PopupPointerDisplacement. Because that margin is a computed property, its changes are announced
 * through INotifyPropertyChanged. Mouse-down events inside the popup are marked handled.
 */
using Zallevia.Suite.Design.Controls;
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.CompilerServices;



namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public class ResponsivePopup : NonTopmostPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Binds two-way by default, so a XAML binding gets the measured position pushed back to
        /// its source.
        /// </summary>
        public static readonly DependencyProperty ActualRelativePositionProperty =
            DependencyProperty.Register(nameof(ActualRelativePosition),
                                        typeof(Point),
                                        typeof(ResponsivePopup),
                                        new FrameworkPropertyMetadata(new Point())
                                        {
                                            BindsTwoWayByDefault = true,
                                        });

        public Point ActualRelativePosition
        {
            get
            {
                return (Point)GetValue(ActualRelativePositionProperty);
            }
            set
            {
                SetValue(ActualRelativePositionProperty, value);
            }
        }

        /// <summary>
        /// Context menu pointer displacement.
        /// Since the context menu is not topmost, the top of the pointer is covered by another PU.
        /// That's why a top margin is given to exclude it, if it is positioned over another UI element.
        /// </summary>
        public Thickness PopupPointerDisplacement
        {
            get
            {
                // Example: a Y of 10 gives a top margin of 41 - 10 = 31. A Y of 50 gives a
                // negative result, clamped to 0. The upper bound of 582 applies only when Y is
                // below -541.
                return new Thickness(0,
                                     Math.Max(Math.Min(41 - ActualRelativePosition.Y,
                                                       582),
                                              0),
                                     0,
                                     0);

            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // The difference of two screen points is a Vector, cast back to a Point. PointToScreen
            // needs both elements shown, which is why this runs after the popup has opened.
            ActualRelativePosition = (Point)(Child.PointToScreen(new Point()) - PointToScreen(new Point()));
            // The margin has neither a setter nor a dependency property, so its change is raised
            // by hand once the position it depends on is updated.
            OnPropertyChanged(nameof(PopupPointerDisplacement));
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // Marking the press handled keeps it from bubbling on past the popup.
            e.Handled = true;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
