namespace Zallevia.Icons.FunctionIcons
{
    using System;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Warning Icon
    /// </summary>
    public class WarningExtension : MarkupExtension
    {
        #region Fields
        private IconSize imageFlavor;
        /// <summary>
        /// flag to indicate whether we want just embedded images without determining what icon image we need (or other way round)
        /// </summary>
        public bool withArg = false;
        #endregion
        #region Properties
        /// <summary>
        /// If the GetImage is set, becomes the custom markupextension.
        /// providing button image embedded in Package uri
        /// instead of button icon.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return imageFlavor;
            }

            set
            {
                imageFlavor = value;
                // Any assignment sets the flag, even one equal to the default value, so naming
                // GetImage in markup or using the one-argument constructor always yields a plain
                // bitmap.
                withArg = true;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public WarningExtension()
        {
        }
        /// <summary>
        /// Constructor with arg IconSize which uses the size of the btn image instead of icon.
        /// </summary>
        /// <param name="imageType"></param>
        public WarningExtension(IconSize imageType)
        {
            this.GetImage = imageType;
        }
        #endregion

        /// <summary>
        /// Markup implementation.
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg == true)
            {
                // Medium is the default, so every IconSize value other than Small gets the medium
                // bitmap.
                string imagePath = @"pack://application:,,,/Zallevia.Icons;component/png/FunctionIcons/Warning_medium.png";
                if (this.GetImage == IconSize.Small)
                {
                    imagePath = @"pack://application:,,,/Zallevia.Icons;component/png/FunctionIcons/Warning_small.png";
                }
                var image = new BitmapImage();
                // UriSource must be set between BeginInit and EndInit. The image is initialised at
                // EndInit, and a missing resource fails there.
                image.BeginInit();
                image.UriSource = new Uri(imagePath);
                image.EndInit();
                return image;
            }
            else
            {
                // A new control is built on each call, because a visual element can have only one
                // parent and every use site needs its own instance.
                Warning Warning = new Warning();
                return Warning;
            }
        }
    }
}
