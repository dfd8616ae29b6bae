/*
 * Keeps the scan icon sharp at two scales: a resize of the named image swaps its source to the
 * small PNG below 32 units of width and the medium PNG otherwise.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Scan), "MenuIcons/Scan.png")]
	public partial class Scan : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Scan_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Scan_medium.png")); }
		}

		public Scan()
		{
			InitializeComponent();
			// Hooked after InitializeComponent; before that call the named image field is still
			// null.
			ScanIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// Example: 16 wide loads the small file, 64 wide the medium one.
			if (ScanIcon.ActualWidth < WidthThreshold)
			{
				ScanIcon.Source = ImageSourceSmall;
			}
			else
			{
				ScanIcon.Source = ImageSourceLarge;
			}
		}
	}
}
