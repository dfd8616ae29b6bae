/*
 * Hosts the Printer menu icon and sets its bitmap by width. InitializeComponent creates
 * PrinterIcon, the constructor wires its SizeChanged event, and the handler chooses between the
 * two static image properties. Each property loads its PNG through a pack URI into Zallevia.Icons
 * and returns a new BitmapImage per read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Printer), "MenuIcons/Printer.png")]
    public partial class Printer
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Builds and returns a new BitmapImage on each call, and ImageSourceLarge does
                // likewise.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Printer_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Printer_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Printer()
        {
            InitializeComponent();
            // The subscription depends on PrinterIcon, so it must run after InitializeComponent.
            PrinterIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // For instance, 20 units wide selects Printer_small, while 32 or wider selects
            // Printer_medium.
            if (PrinterIcon.ActualWidth < 32)
                PrinterIcon.Source = ImageSourceSmall;
            else
                PrinterIcon.Source = ImageSourceLarge;
        }
    }
}
