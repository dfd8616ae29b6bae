/*
 * A user control for the CameraDevice icon: on every size change of CameraDeviceIcon, a handler
 * compares the actual width with 32 and assigns the small or medium bitmap, each read through a
 * static property that loads it from the pack URI.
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
	/// Interaction logic for CameraDevice.xaml
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CameraDevice), "ControlIcons/CameraDevice.png")]
	public partial class CameraDevice : UserControl
	{
		public CameraDevice()
		{
			this.InitializeComponent();
			this.CameraDeviceIcon.SizeChanged += new SizeChangedEventHandler(this.Image_SizeChanged);
		}
				
		
		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (CameraDeviceIcon.ActualWidth < 32)
			{
				// Reading the property constructs a new BitmapImage, so each resize assigns a new
				// object even when the chosen file is unchanged.
				CameraDeviceIcon.Source = CameraDevice.ImageSourceSmall;
			}
			else
			{
				CameraDeviceIcon.Source = CameraDevice.ImageSourceLarge;
			}
		}
				
		private static ImageSource _imageSourceSmall;
		/// <summary>
		/// Only the ImageSourceLarge getter sets this field.
		/// </summary>
		private static ImageSource _imageSourceLarge;
		
		public static ImageSource ImageSourceSmall 
		{ 
			get 
			{
				_imageSourceSmall = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/CameraDevice_small.png"));
	
				return _imageSourceSmall; 
			} 
		}
		
		public static ImageSource ImageSourceLarge 
		{ 
			get 
			{
				_imageSourceLarge = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/CameraDevice_medium.png"));

				return _imageSourceLarge; 
			} 
		}
	}
}
