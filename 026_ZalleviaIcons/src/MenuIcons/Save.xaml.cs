/*
 * Switches the save icon between two PNG resources by width: a resize of the named image reloads
 * the small file when narrower than 32 units, otherwise the medium file.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Save), "MenuIcons/Save.png")]
	public partial class Save : UserControl
	{
		/// <summary>
		/// Compared against ActualWidth: a width of 24 gives the small image, 48 the medium one.
		/// </summary>
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Save_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Save_medium.png")); }
		}

		public Save()
		{
			InitializeComponent();
			// Needs InitializeComponent first, because that call creates the named image.
			SaveIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (SaveIcon.ActualWidth < WidthThreshold)
			{
				SaveIcon.Source = ImageSourceSmall;
			}
			else
			{
				SaveIcon.Source = ImageSourceLarge;
			}
		}
	}
}
