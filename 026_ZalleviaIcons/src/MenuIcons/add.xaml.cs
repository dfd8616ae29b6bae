/*
 * Supplies an Add menu icon to XAML, either as a fixed bitmap or as a control that picks its own
 * image. AddExtension returns a BitmapImage when a size was given through its constructor or
 * GetImage, and otherwise a new Add control. Add swaps its AddIcon image between two cached
 * bitmaps whenever the element's size changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Drawing;

namespace Zallevia.Icons.MenuIcons
{
    public class AddExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// Set to true only by the GetImage setter; decides between returning a bitmap and
        /// returning a control.
        /// </summary>
        public bool withArg = false;

        /// <summary>
        /// Get or set the <see cref="IconSize"/> of the image
        /// </summary>
        public IconSize GetImage
        {
            get { return imageFlavor; }
            set
            {
                imageFlavor = value;
                withArg = true;
            }
        }

        /// <summary>
        /// Create an instance of <see cref="AddExtension"/>
        /// </summary>
        public AddExtension()
        {
        }

        /// <summary>
        /// Create an instance of <see cref="AddExtension"/>
        /// </summary>
        public AddExtension(IconSize imageType)
        {
            GetImage = imageType;
        }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                string path = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Add_medium.png";
                // Any IconSize other than Small falls through to the medium file.
                if (GetImage == IconSize.Small)
                {
                    path = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Add_small.png";
                }
                BitmapImage bi = new BitmapImage();
                // UriSource must be set between BeginInit and EndInit for the bitmap to load from
                // it.
                bi.BeginInit();
                bi.UriSource = new System.Uri(path);
                bi.EndInit();
                return bi;
            }
            else
            {
                 return new Add();
            }
        }
    }

    [ToolboxBitmap(typeof(Add), "MenuIcons/Add.png")]
    public partial class Add
    {
        private static ImageSource _imageSourceSmall = null;
        private static ImageSource _imageSourceLarge = null;

        /// <summary>
        /// Created on first read, then shared by every Add instance.
        /// </summary>
        public static ImageSource ImageSourceSmall => 
            _imageSourceSmall ?? (_imageSourceSmall = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Add_small.png")));

        public static ImageSource ImageSourceLarge => 
            _imageSourceLarge ?? (_imageSourceLarge = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Add_medium.png")));

        public Add()
        {
            InitializeComponent();
            AddIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, EventArgs e)
        {
            // A width of 24 selects the small image; a width of 32 or more selects the medium file
            // behind ImageSourceLarge.
            if (AddIcon.ActualWidth < 32)
            {
                AddIcon.Source = ImageSourceSmall;
            }
            else
            {
                AddIcon.Source = ImageSourceLarge;
            }
        }
    }
}
