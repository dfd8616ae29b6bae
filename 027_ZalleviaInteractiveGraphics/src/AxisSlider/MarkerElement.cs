/*
 * A WPF control for one slider marker that keeps two groups of brushes: the configured Brush,
 * TextBrush, BackgroundBrush and SelectionBrush, and the Display brushes that hold the colours
 * currently chosen. Each configured brush and IsSelected has a property-changed callback that runs
 * BrushChange, which rewrites all three Display brushes from either the normal group or the
 * selection group. Text and GraspType are plain dependency properties with no callback. A value
 * written directly to a Display brush is replaced on the next configured-brush or selection
 * change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zallevia.InteractiveGraphics.AxisSlider
{
	public class MarkerElement : UserControl
	{
		static MarkerElement()
		{
			// Overriding the default style key makes WPF look up a style keyed by MarkerElement
			// instead of using the one for UserControl.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MarkerElement), new FrameworkPropertyMetadata(typeof(MarkerElement)));
		}

		public MarkerElement()
		{
		}

		public MarkerElement(Brush brush, Brush selectionBrush, LinearAxisSlider.GraspType graspType,
			Brush backgroundBrush, string text = "")
		{
			// Each brush assignment fires BrushChange through its callback, and IsSelected is
			// still false, so the Display brushes end up holding the normal group; TextBrush
			// starts equal to the marker brush.
			Brush = brush;
            TextBrush = brush;
			GraspType = graspType;
			Text = text;
            BackgroundBrush = backgroundBrush;
			SelectionBrush = selectionBrush;
		}

		/// <summary>
		/// These static brushes are the shared defaults for every instance's brush properties.
		/// </summary>
		private static readonly SolidColorBrush DefaultForeground =
			new SolidColorBrush(Color.FromArgb(0xff, 0xa0, 0xa0, 0xa0));
		
		private static readonly SolidColorBrush DefaultBackground =
			new SolidColorBrush(Color.FromArgb(0xFF, 0xD8, 0xDC, 0xE1));

		
		/// <summary>
		/// The Display properties have no callback. Default values do not fire callbacks, so before
		/// any brush is set they keep these defaults, which match the configured defaults.
		/// </summary>
		public static readonly DependencyProperty DisplayBackgroundBrushProperty = DependencyProperty.Register(
			"DisplayBackgroundBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultBackground));

		public static readonly DependencyProperty DisplayTextBrushProperty = DependencyProperty.Register(
			"DisplayTextBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultForeground));

		public static readonly DependencyProperty DisplayBrushProperty = DependencyProperty.Register(
			"DisplayBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultForeground));
		public Brush DisplayBackgroundBrush
		{
			get => (Brush)GetValue(DisplayBackgroundBrushProperty);
			set => SetValue(DisplayBackgroundBrushProperty, value);
		}
		public Brush DisplayTextBrush
		{
			get => (Brush)GetValue(DisplayTextBrushProperty);
			set => SetValue(DisplayTextBrushProperty, value);
		}
		public Brush DisplayBrush
		{
			get => (Brush)GetValue(DisplayBrushProperty);
			set => SetValue(DisplayBrushProperty, value);
		}

		public static readonly DependencyProperty SelectionBrushProperty = DependencyProperty.Register(
			"SelectionBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultForeground, (o, args) => ((MarkerElement)o).BrushChange()));

		public Brush SelectionBrush
		{
            get => (Brush)GetValue(SelectionBrushProperty);
			set => SetValue(SelectionBrushProperty, value);
		}

		/// <summary>
		/// When selected, marker and background both take SelectionBrush and the text takes
		/// BackgroundBrush, so the colours invert. For example, with Brush red, BackgroundBrush
		/// grey and SelectionBrush blue, an unselected marker shows red, grey and TextBrush, and a
		/// selected one shows blue, blue and grey text.
		/// </summary>
		private void BrushChange()
		{
			if (IsSelected)
			{
				DisplayBrush = SelectionBrush;
				DisplayBackgroundBrush = SelectionBrush;
				DisplayTextBrush = BackgroundBrush;
			}
			else
			{
				DisplayBrush = Brush;
				DisplayBackgroundBrush = BackgroundBrush;
				DisplayTextBrush = TextBrush;
			}
		}

		/// <summary>
		/// Toggling selection is the usual trigger for switching between the two brush groups.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
			"IsSelected",
			typeof(bool),
			typeof(MarkerElement),
			new PropertyMetadata(false, (o, args) => ((MarkerElement)o).BrushChange()));

		public bool IsSelected
		{
			get => (bool)GetValue(IsSelectedProperty);
			set => SetValue(IsSelectedProperty, value);
		}

		public static readonly DependencyProperty TextBrushProperty = DependencyProperty.Register(
			"TextBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultForeground, (o, args) => ((MarkerElement)o).BrushChange()));

		public Brush TextBrush
		{
			get => (Brush)GetValue(TextBrushProperty);
			set => SetValue(TextBrushProperty, value);
		}

		public static readonly DependencyProperty BackgroundBrushProperty = DependencyProperty.Register(
			"BackgroundBrush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultBackground, (o, args) => ((MarkerElement)o).BrushChange()));

		public Brush BackgroundBrush
		{
			get => (Brush)GetValue(BackgroundBrushProperty);
			set => SetValue(BackgroundBrushProperty, value);
		}

		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text",
			typeof(string),
			typeof(MarkerElement),
			new PropertyMetadata(string.Empty));

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Changing the grasp shape does not touch the brushes.
		/// </summary>
		public static readonly DependencyProperty GraspTypeProperty = DependencyProperty.Register(
			"GraspType",
			typeof(LinearAxisSlider.GraspType),
			typeof(MarkerElement),
			new PropertyMetadata(LinearAxisSlider.GraspType.Sqare));

		public LinearAxisSlider.GraspType GraspType
		{
			get => (LinearAxisSlider.GraspType)GetValue(GraspTypeProperty);
			set => SetValue(GraspTypeProperty, value);
		}

		public static readonly DependencyProperty BrushProperty = DependencyProperty.Register(
			"Brush",
			typeof(Brush),
			typeof(MarkerElement),
			new PropertyMetadata(DefaultForeground, (o, args) => ((MarkerElement)o).BrushChange()));

		public Brush Brush
		{
			get => (Brush)GetValue(BrushProperty);
			set => SetValue(BrushProperty, value);
		}
	}
}
