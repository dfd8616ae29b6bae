/*
 * Shows the vacuum icon in one of two PNG sizes: when the named image's size changes, the handler
 * assigns the small file under 32 units of width and the medium file otherwise.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(Vacuum), "MenuIcons/Vacuum.png")]
	public partial class Vacuum : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Vacuum_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Vacuum_medium.png")); }
		}

		public Vacuum()
		{
			InitializeComponent();
			// Must come after InitializeComponent, which creates the named image.
			VacuumIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// Works both ways: shrinking from 48 to 24 units switches back to the small file.
			if (VacuumIcon.ActualWidth < WidthThreshold)
			{
				VacuumIcon.Source = ImageSourceSmall;
			}
			else
			{
				VacuumIcon.Source = ImageSourceLarge;
			}
		}
	}
}
