/*
 * Keeps exactly one shape of a small closed-loop diagram filled with a blue highlight, chosen by
 * the CurrentSelection dependency property. A mouse-down on a shape maps its name to a Selection
 * value and writes CurrentSelection. The property's change callback Target then clears the fill of
 * the shape for the old value and fills the shape for the new value. The constructor highlights
 * the default value itself, and each shape is reached twice: by its generated field in Select and
 * Deselect, and by its name string in the mouse handler.
 */
#region Using

using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

#endregion Using

namespace Zallevia.Tool.Drives.UIBase.Controls.ClosedLoopDiagrams
{
    /// <summary>
    /// Interaction logic for the OverviewDiagram.
    /// </summary>
    public partial class SmallClosedLoopOverviewDiagram
    {
        #region Members

        /// <summary>
        /// Zallevia colors used for selections.
        /// </summary>
        public static Color ZalleviaColorsCaerul = Color.FromArgb(255, 0, 145, 205);

        #endregion Members

        #region Constructor

        /// <summary>
        /// ctor.
        /// </summary>
        public SmallClosedLoopOverviewDiagram()
        {
            // InitializeComponent must run first because Select reaches the named shape fields,
            // which exist only after the markup has been loaded.
            InitializeComponent();
            // CurrentSelection starts at its metadata default, PositionController, and Target runs
            // only when the value changes, so without this call the default shape would stay
            // unhighlighted.
            Select(CurrentSelection);
        }

        #region EventHandling

        /// <summary>
        /// Event caused by mouse down.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Optional event arguments.</param>
        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Senders that are not shapes are ignored and leave the current selection unchanged.
            if(sender is Shape shape)
            {
                // The strings must match the shape names given in the markup exactly; a renamed
                // shape falls through to the default case.
                switch(shape.Name)
                {
                    case "FeedForwardRectangle":
                        CurrentSelection = Selection.FeedForward;
                        break;
                    case "PositionControllerRectangle":
                        CurrentSelection = Selection.PositionController;
                        break;
                    case "VelocityControllerRectangle":
                        CurrentSelection = Selection.VelocityController;
                        break;
                    case "CurrentControllerRectangle":
                        CurrentSelection = Selection.CurrentController;
                        break;
                    // Written as MotorEllipsis here and in the field name, so both must stay
                    // identical.
                    case "MotorEllipsis":
                        CurrentSelection = Selection.Motor;
                        break;
                    case "VelocityFilterRectangle":
                        CurrentSelection = Selection.VelocityFilter;
                        break;
                    case "EncoderRectangle":
                        CurrentSelection = Selection.Encoder;
                        break;
                    // An unmatched shape name selects None, which clears the old highlight while
                    // Select fills nothing, leaving no shape highlighted.
                    default:
                        CurrentSelection = Selection.None;
                        break;
                }
            }
        }

        #endregion EventHandling

        #endregion Constructor

        #region Dependency properties

        /// <summary>
        /// CurrentSelection property.
        /// </summary>
        public static readonly DependencyProperty CurrentSelectionProperty =
            DependencyProperty.Register(nameof(CurrentSelection), typeof(Selection), typeof(SmallClosedLoopOverviewDiagram), new FrameworkPropertyMetadata(Selection.PositionController, FrameworkPropertyMetadataOptions.AffectsMeasure, Target));

        /// <summary>
        /// Gets or sets CurrentSelection.
        /// </summary>
        public Selection CurrentSelection
        {
            get => (Selection)GetValue(CurrentSelectionProperty);
            // Writing through SetValue runs Target from the metadata, and AffectsMeasure also
            // requests a new layout measure pass.
            set => SetValue(CurrentSelectionProperty, value);
        }

        #endregion Dependency properties

        #region Methods
        /// <summary>
        /// React on change of CurrentSelectionProperty.
        /// </summary>
        /// <param name="d">Dependency object.</param>
        /// <param name="e">old value and new value.</param>
        private static void Target(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The type pattern unboxes the old value and skips a null; on the first change it is
            // the default PositionController, which the constructor already highlighted.
            if (e.OldValue is Selection oldSelection)
            {
                (d as SmallClosedLoopOverviewDiagram)?.Deselect(oldSelection);
            }

            // Example: clicking VelocityControllerRectangle while PositionController is selected
            // makes PositionControllerRectangle transparent above, then fills
            // VelocityControllerRectangle with ARGB 255, 0, 145, 205 here.
            if (e.NewValue is Selection newSelection)
            {
                (d as SmallClosedLoopOverviewDiagram)?.Select(newSelection);
            }
        }

        /// <summary>
        /// Deselect a rectangle.
        /// </summary>
        /// <param name="oldSelection">Old selection.</param>
        private void Deselect(Selection oldSelection)
        {
            // Each case restores a Transparent fill on the one shape that belongs to the old
            // value.
            switch(oldSelection)
            {
                case Selection.FeedForward:
                    {
                        // SetCurrentValue changes the effective fill without replacing the value
                        // source, so a binding or style on Fill in the markup is kept.
                        FeedForwardRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.PositionController:
                    {
                        PositionControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.VelocityController:
                    {
                        VelocityControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.CurrentController:
                    {
                        CurrentControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.Motor:
                    {
                        MotorEllipsis.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.VelocityFilter:
                    {
                        VelocityFilterRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                case Selection.Encoder:
                    {
                        EncoderRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(Colors.Transparent));
                        break;
                    }
                // None and any unknown value have no shape, so nothing is cleared.
                case Selection.None:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Select a rectangle.
        /// </summary>
        /// <param name="newSelection">New selection.</param>
        private void Select(Selection newSelection)
        {
            // Select mirrors Deselect case for case; a new Selection member needs a case in both
            // methods and a name string in the mouse handler.
            switch(newSelection)
            {
                case Selection.FeedForward:
                    {
                        // Color is a struct and is copied into each new brush, so a later change
                        // to the static ZalleviaColorsCaerul affects only shapes selected after
                        // that change.
                        FeedForwardRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.PositionController:
                    {
                        PositionControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.VelocityController:
                    {
                        VelocityControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.CurrentController:
                    {
                        CurrentControllerRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.Motor:
                    {
                        MotorEllipsis.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.VelocityFilter:
                    {
                        VelocityFilterRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                case Selection.Encoder:
                    {
                        EncoderRectangle.SetCurrentValue(Shape.FillProperty, new SolidColorBrush(ZalleviaColorsCaerul));
                        break;
                    }
                // None and any unknown value leave every shape unfilled after Deselect has run.
                case Selection.None:
                    break;
                default:
                    break;
            }
        }

        #endregion Methods
    }
}
