/*
 * Matches the save-as bitmap to its displayed size: when the named image resizes, it gets the
 * small PNG under 32 units wide, the medium PNG otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(SaveAs), "MenuIcons/SaveAs.png")]
	public partial class SaveAs : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/SaveAs_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			// Each access loads a new BitmapImage from the _medium file.
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/SaveAs_medium.png")); }
		}

		public SaveAs()
		{
			InitializeComponent();
			SaveAsIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// ActualWidth is the laid-out width, so the choice follows the final size, with
			// exactly 32 counting as large.
			if (SaveAsIcon.ActualWidth < WidthThreshold)
			{
				SaveAsIcon.Source = ImageSourceSmall;
			}
			else
			{
				SaveAsIcon.Source = ImageSourceLarge;
			}
		}
	}
}
