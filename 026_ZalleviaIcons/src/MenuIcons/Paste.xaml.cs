/*
 * Displays the Paste menu icon and updates its bitmap on every size change. InitializeComponent
 * builds PasteIcon, the constructor subscribes Image_SizeChanged, and the handler reads
 * PasteIcon's ActualWidth to choose between the two static sources. Those sources load PNGs by
 * pack URI from the Zallevia.Icons assembly.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Paste), "MenuIcons/Paste.png")]
    public partial class Paste
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Returns a newly created BitmapImage each time, as ImageSourceLarge also does.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Paste_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Paste_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Paste()
        {
            InitializeComponent();
            // PasteIcon only exists after InitializeComponent, hence this position.
            PasteIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // The width is read from PasteIcon rather than sender. At 24 units the small image is
            // used; from 32 on, the medium one.
            if (PasteIcon.ActualWidth < 32)
                PasteIcon.Source = ImageSourceSmall;
            else
                PasteIcon.Source = ImageSourceLarge;
        }
    }
}
