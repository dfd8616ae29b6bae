/*
 * Renders the Play menu icon with a width-dependent bitmap. After InitializeComponent creates
 * PlayIcon, the constructor hooks SizeChanged, and the handler assigns ImageSourceSmall or
 * ImageSourceLarge. Each of these builds a new BitmapImage from a pack URI in Zallevia.Icons on
 * every read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Play), "MenuIcons/Play.png")]
    public partial class Play
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Each access creates a separate BitmapImage; the large property behaves the same
                // way.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Play_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Play_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Play()
        {
            InitializeComponent();
            // Has to follow InitializeComponent, which instantiates PlayIcon.
            PlayIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Example: at width 16 Source becomes Play_small; at width 32 or more it becomes
            // Play_medium.
            if (PlayIcon.ActualWidth < 32)
                PlayIcon.Source = ImageSourceSmall;
            else
                PlayIcon.Source = ImageSourceLarge;
        }
    }
}
