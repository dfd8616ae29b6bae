/*
 * Picks the rewind bitmap to fit its rendered width: each time the named image resizes, the
 * handler loads the small PNG below 32 units and the medium PNG at or above it.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Rewind), "MenuIcons/Rewind.png")]
	public partial class Rewind : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			// Each read builds a new BitmapImage from a pack URI into this assembly's resources.
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Rewind_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Rewind_medium.png")); }
		}

		public Rewind()
		{
			InitializeComponent();
			// Runs after InitializeComponent, which creates the named image.
			RewindIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (RewindIcon.ActualWidth < WidthThreshold)
			{
				RewindIcon.Source = ImageSourceSmall;
			}
			else
			{
				RewindIcon.Source = ImageSourceLarge;
			}
		}
	}
}
