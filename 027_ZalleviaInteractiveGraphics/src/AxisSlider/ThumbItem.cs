/*
 * Describes one slider thumb as a bindable data object. Its position, brushes, grasp shape, label,
 * reference type and margin are dependency properties, so a template can bind to them and code can
 * set them. A position change is forwarded through PositionChanged with the old and new values, so
 * an owner can react without watching the dependency property. A static counter gives each
 * instance a sequence number, which ToString shows next to the grasp type and text.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.AxisSlider
{
    public class ThumbItem : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// These brush instances are the metadata defaults, so every thumb that does not set its
        /// own brush shares the same object.
        /// </summary>
        static SolidColorBrush defaultForeground = new SolidColorBrush(Color.FromArgb(0xff, 160, 160, 160));
        static SolidColorBrush defaultBackground = new SolidColorBrush(Color.FromArgb(0xff, 216, 220, 225));

        /// <summary>
        /// A counter shared by all instances and never reset. Each constructor takes the next
        /// value, so the first thumb created gets id 0, the next gets 1, and so on.
        /// </summary>
        private static int _ID = 0;
        private int _id=0;

        public event EventHandler<ValueChangedEventArgs<double>> PositionChanged;

        /// <summary>
        /// The callback raises PositionChanged with the old and new values. WPF skips the callback
        /// when the new value equals the current one, so setting the same position raises nothing.
        /// </summary>
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
          "Position", typeof(double), typeof(ThumbItem), new PropertyMetadata(0.0, (o, args)=>
          {
              ((ThumbItem)o).PositionChanged?.Invoke(o, new ValueChangedEventArgs<double>((double)args.OldValue, (double)args.NewValue));
          }));

        public double Position
        {
            get => (double)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public static readonly DependencyProperty SelectionBrushProperty = DependencyProperty.Register(
    "SelectionBrush", typeof(Brush), typeof(ThumbItem), new PropertyMetadata(defaultForeground));

        public Brush SelectionBrush
        {
            get => (Brush)GetValue(SelectionBrushProperty);
            set => SetValue(SelectionBrushProperty, value);
        }

        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
      "IsSelected", typeof(bool), typeof(ThumbItem), new PropertyMetadata(false, (o, args) =>
      {

      }));

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public static readonly DependencyProperty IsSelectableProperty = DependencyProperty.Register(
"IsSelectable", typeof(bool), typeof(ThumbItem), new PropertyMetadata(true));

        public bool IsSelectable
        {
            get => (bool)GetValue(IsSelectableProperty);
            set => SetValue(IsSelectableProperty, value);
        }

        public static readonly DependencyProperty BackgroundBrushProperty = DependencyProperty.Register(
           "BackgroundBrush", typeof(Brush), typeof(ThumbItem), new PropertyMetadata(defaultBackground));

        public Brush BackgroundBrush
        {
            get => (Brush)GetValue(BackgroundBrushProperty);
            set => SetValue(BackgroundBrushProperty, value);
        }

        /// <summary>
        /// A plain auto-property without change notification. Nothing in this class sets or reads
        /// it.
        /// </summary>
        public bool IsTracking { get; set; }

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
    "Text", typeof(string), typeof(ThumbItem), new PropertyMetadata(null));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly DependencyProperty GraspTypeProperty = DependencyProperty.Register(
"GraspType", typeof(LinearAxisSlider.GraspType), typeof(ThumbItem), new PropertyMetadata(LinearAxisSlider.GraspType.Sqare));

        public LinearAxisSlider.GraspType GraspType
        {
            get => (LinearAxisSlider.GraspType)GetValue(GraspTypeProperty);
            set => SetValue(GraspTypeProperty, value);
        }

        public static readonly DependencyProperty BrushProperty = DependencyProperty.Register(
"Brush", typeof(Brush), typeof(ThumbItem), new PropertyMetadata(defaultForeground));

        public Brush Brush
        {
            get => (Brush)GetValue(BrushProperty);
            set => SetValue(BrushProperty, value);
        }

        public static readonly DependencyProperty ThumbItemReferenceTypeProperty = DependencyProperty.Register(
"ThumbItemReferenceType", typeof(ThumbItemReferenceType), typeof(ThumbItem), new PropertyMetadata(ThumbItemReferenceType.RefereScala));

        public ThumbItemReferenceType ThumbItemReferenceType
        {
            get => (ThumbItemReferenceType)GetValue(ThumbItemReferenceTypeProperty);
            set => SetValue(ThumbItemReferenceTypeProperty, value);
        }

        /// <summary>
        /// Registered without metadata, so until set, the default is a Thickness with all four
        /// sides zero.
        /// </summary>
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register(
"Margin", typeof(Thickness), typeof(ThumbItem));

        public Thickness Margin
        {
            get => (Thickness)GetValue(MarginProperty);
            set => SetValue(MarginProperty, value);
        }

        /// <summary>
        /// Example: GraspType Sqare with blank Text and id 3 gives "Sqare (3)". With Text "A" it
        /// gives "Sqare A (3)".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                return this.GraspType.ToString() + " (" + _id.ToString() + ")";
            }
            else return this.GraspType.ToString() + " " + this.Text + " (" + _id.ToString() + ")";
        }

        public ThumbItem() {
            _id = _ID++;
        }

        /// <summary>
        /// Position is assigned first. A nonzero value fires the PositionChanged callback while no
        /// handler can be attached yet, so that first change reaches no one. The default text ""
        /// counts as blank in ToString.
        /// </summary>
        public ThumbItem(double value, Brush brush, Brush selectionBrush, LinearAxisSlider.GraspType graspType, Brush backgroundBrush, string text = "")
        {
            _id = _ID++;
            Position = value;
            Brush = brush;
            GraspType = graspType;
            Text = text;
            BackgroundBrush = backgroundBrush;
            SelectionBrush = selectionBrush;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
