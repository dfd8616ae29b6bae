/*
 * Fits the system designer bitmap to its layout width: every resize of the named image reloads its
 * source, small PNG below 32 units and medium PNG at 32 or more.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
	[ToolboxBitmap(typeof(SystemDesigner), "MenuIcons/SystemDesigner.png")]
	public partial class SystemDesigner : UserControl
	{
		const int WidthThreshold = 32;

		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		public static ImageSource ImageSourceSmall
		{
			get { return _imageSourceSmall = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/SystemDesigner_small.png")); }
		}
		public static ImageSource ImageSourceLarge
		{
			// The large source is the _medium file, rebuilt as a new BitmapImage on each read.
			get { return _imageSourceLarge = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/SystemDesigner_medium.png")); }
		}

		public SystemDesigner()
		{
			InitializeComponent();
			SystemDesignerIcon.SizeChanged += Image_SizeChanged;
		}

		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// With exactly 32 units the comparison fails, so that width already shows the medium
			// image.
			if (SystemDesignerIcon.ActualWidth < WidthThreshold)
			{
				SystemDesignerIcon.Source = ImageSourceSmall;
			}
			else
			{
				SystemDesignerIcon.Source = ImageSourceLarge;
			}
		}
	}
}
