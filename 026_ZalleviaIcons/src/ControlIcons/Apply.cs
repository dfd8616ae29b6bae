/*
 * Renders the Apply icon and keeps its bitmap matched to the displayed width: a size-change
 * handler, attached in the constructor, assigns one of two statically exposed images.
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
	/// Interaction logic for Apply.xaml
	/// </summary>
	[ToolboxBitmapAttribute(typeof(Apply), "ControlIcons/Apply.png")]
	public partial class Apply : UserControl
	{
		public Apply()
		{
			this.InitializeComponent();
			// The handler is attached only after InitializeComponent has built ApplyIcon, so it
			// also runs when the first layout gives the image its size.
			this.ApplyIcon.SizeChanged += new SizeChangedEventHandler(this.Image_SizeChanged);
		}
				
		
		private void Image_SizeChanged(object sender, EventArgs e)
		{
			if (ApplyIcon.ActualWidth < 32)
			{
				ApplyIcon.Source = Apply.ImageSourceSmall;
			}
			else
			{
				ApplyIcon.Source = Apply.ImageSourceLarge;
			}
		}
				
		private static ImageSource _imageSourceSmall;
		private static ImageSource _imageSourceLarge;
		
		public static ImageSource ImageSourceSmall 
		{ 
			get 
			{
				_imageSourceSmall = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Apply_small.png"));
	
				return _imageSourceSmall; 
			} 
		}
		
		public static ImageSource ImageSourceLarge 
		{ 
			get 
			{
				// The large property reads Apply_medium.png, not a separate large file, and each
				// call makes a new BitmapImage.
				_imageSourceLarge = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Apply_medium.png"));

				return _imageSourceLarge; 
			} 
		}
	}
}
