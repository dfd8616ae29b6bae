/*
 * Shows the Calendar icon and switches its source between a small and a medium bitmap as the image
 * resizes; the ToolboxBitmap attribute supplies the designer toolbox picture from an embedded
 * resource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Zallevia.Icons.ControlIcons
{
	/// <summary>
	/// Interaction logic for Calendar.xaml
	/// </summary>
	[ToolboxBitmapAttribute(typeof(Calendar), "ControlIcons/Calendar.png")]
	public partial class Calendar : UserControl
	{
		public Calendar()
		{
			this.InitializeComponent();
			// The handler is wired to the inner image, not to the control, so it reacts to the
			// image's own size.
			this.CalendarIcon.SizeChanged += new SizeChangedEventHandler(this.Image_SizeChanged);
		}
				
		
		private void Image_SizeChanged(object sender, EventArgs e)
		{
			// For example, at 16 wide the small bitmap is used, and at 48 the medium one.
			if (CalendarIcon.ActualWidth < 32)
			{
				CalendarIcon.Source = Calendar.ImageSourceSmall;
			}
			else
			{
				CalendarIcon.Source = Calendar.ImageSourceLarge;
			}
		}
				
		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		
		public static ImageSource ImageSourceSmall 
		{ 
			get 
			{
				_imageSourceSmall = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Calendar_small.png"));
	
				return _imageSourceSmall; 
			} 
		}
		
		public static ImageSource ImageSourceLarge 
		{ 
			get 
			{
				_imageSourceLarge = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Calendar_medium.png"));

				return _imageSourceLarge; 
			} 
		}
	}
}
