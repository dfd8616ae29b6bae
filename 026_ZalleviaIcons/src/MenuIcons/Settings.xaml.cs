/*
 * Chooses between two settings bitmaps from the rendered width of the named image, reloading on
 * each resize: below 32 units it shows the small PNG, from 32 up the medium PNG.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Settings), "MenuIcons/Settings.png")]
	public partial class Settings : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			// Every read builds a new BitmapImage from this pack URI.
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Settings_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Settings_medium.png")); }
		}

		public Settings()
		{
			InitializeComponent();
			SettingsIcon.SizeChanged += Image_SizeChanged;
		}

		/// <summary>
		/// Accepts EventArgs, which the SizeChanged delegate allows by contravariance.
		/// </summary>
		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (SettingsIcon.ActualWidth < WidthThreshold)
			{
				SettingsIcon.Source = ImageSourceSmall;
			}
			else
			{
				SettingsIcon.Source = ImageSourceLarge;
			}
		}
	}
}
