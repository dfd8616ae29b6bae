/*
 * Picks the update icon resolution from its rendered width; each time the named image resizes, the
 * source becomes the small PNG below 32 units or the medium PNG from 32 up.
 */
using System;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Update), "MenuIcons/Update.png")]
	public partial class Update : UserControl
	{
		/// <summary>
		/// Shared by both branches of the handler: 31.5 stays small, 32 switches to medium.
		/// </summary>
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			// Each read loads a new BitmapImage from the assembly's pack URI.
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Update_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Update_medium.png")); }
		}

		public Update()
		{
			InitializeComponent();
			UpdateIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (UpdateIcon.ActualWidth < WidthThreshold)
			{
				UpdateIcon.Source = ImageSourceSmall;
			}
			else
			{
				UpdateIcon.Source = ImageSourceLarge;
			}
		}
	}
}
