/*
 * Renders the stop icon at one of two resolutions: when the named image resizes, the handler sets
 * the small PNG if it is under 32 units wide, else the medium PNG.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Stop), "MenuIcons/Stop.png")]
	public partial class Stop : UserControl
	{
		/// <summary>
		/// Units are device-independent pixels; 31 gives small, 32 gives medium.
		/// </summary>
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Stop_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Stop_medium.png")); }
		}

		public Stop()
		{
			InitializeComponent();
			// Follows InitializeComponent, which builds the named image this line subscribes to.
			StopIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (StopIcon.ActualWidth < WidthThreshold)
			{
				StopIcon.Source = ImageSourceSmall;
			}
			else
			{
				StopIcon.Source = ImageSourceLarge;
			}
		}
	}
}
