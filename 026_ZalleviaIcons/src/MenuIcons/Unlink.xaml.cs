/*
 * Swaps the unlink icon between two resolutions: a size change on the named image makes the
 * handler load the small PNG under 32 units wide and the medium PNG otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Unlink), "MenuIcons/Unlink.png")]
	public partial class Unlink : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Unlink_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Unlink_medium.png")); }
		}

		public Unlink()
		{
			InitializeComponent();
			// Placed after InitializeComponent so that the named image already exists.
			UnlinkIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// For 20 units wide the small file is used; for 40, the medium one.
			if (UnlinkIcon.ActualWidth < WidthThreshold)
			{
				UnlinkIcon.Source = ImageSourceSmall;
			}
			else
			{
				UnlinkIcon.Source = ImageSourceLarge;
			}
		}
	}
}
