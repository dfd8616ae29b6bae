namespace Zallevia.Icons.ControlIcons
{
    using System.Windows.Controls;
    using System;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Interaction logic for Vacuum.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Vacuum), "ControlIcons/Vacuum.png")]
    public partial class Vacuum : UserControl
    {
        private static ImageSource _imageSourceSmall;
        private static ImageSource _imageSourceLarge;
        /// <summary>
        /// Creates a new instance of Vacuum
        /// </summary>
        public Vacuum()
        {
            this.InitializeComponent();
            // The handler is attached to the inner Image rather than the UserControl, so the
            // bitmap is chosen from the width the image is actually laid out at.
            VacuumIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);
            VacuumIcon.Source = ImageSourceSmall;
        }
        #region Updating image based on size
        private void Image_SizeChanged(object sender, EventArgs e)
        {
            // Widths below 32 use the small bitmap and 32 or more use the medium one. For example,
            // 31.9 gives small and 32 gives medium. Until the first layout pass the small source is set.
            if (VacuumIcon.ActualWidth < 32)
            {
                VacuumIcon.Source = ImageSourceSmall;
            }
            else
            {
                VacuumIcon.Source = ImageSourceLarge;
            }
        }
        #endregion
        #region View
        /// <summary>
        /// Provides image source for small image
        /// </summary>
        public static ImageSource ImageSourceSmall
        {
            // Each read builds a new BitmapImage from the pack URI in the Zallevia.Icons assembly.
            // Loading fails if the resource is not present.
            get
            {
                BitmapImage bi = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Vacuum_small.png"));
                _imageSourceSmall = bi;
                return bi;
            }
        }
        /// <summary>
        /// Provides image source for medium image
        /// </summary>
        public static ImageSource ImageSourceLarge
        {
            get
            {
                BitmapImage bi = new BitmapImage(new Uri(@"pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Vacuum_medium.png"));

                _imageSourceLarge = bi;
                return bi;
            }
        }
        #endregion
    }
}
