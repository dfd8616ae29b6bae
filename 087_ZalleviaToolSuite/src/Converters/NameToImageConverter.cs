namespace Zallevia.ToolSuite.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Zallevia.ProductImages;

    /// <summary>
    /// Defines the NameToImageConverter
    /// </summary>
    [ValueConversion(typeof(string), typeof(ImageSource))]
    public class NameToImageConverter : IValueConverter
    {
        /// <summary>
        /// All images are loaded once in the static constructor and shared by every converter
        /// instance.
        /// </summary>
        private static readonly BitmapSource _defaultImage;

        private static readonly BitmapSource _ethercatScanImage;

        private static readonly BitmapSource _controllerImage;

        private static readonly BitmapSource _controllerLightImage;

        /// <summary>
        /// The Directory that holds the image data with a Guid.Empty as device cannot be found
        /// </summary>
        private static readonly Dictionary<Guid, BitmapSource> fallbackImages;

        /// <summary>
        /// Dictionary to hold images for EtherCAT instances. The name of the module is the key, the image is the value. The key should be obtainable using the PartnumberService.
        /// </summary>
        private static readonly Dictionary<string, BitmapSource> partNumberImages;

        /// <summary>
        /// Defines the EtherCAT scan identifier
        /// </summary>
        public static readonly string EthercatImageKey;

        /// <summary>
        /// Defines the Controller for Component Packaging scan identifier
        /// </summary>
        public static readonly string ControllerImageKey;

        public static readonly string ControllerLightImageKey;

        /// <summary>
        /// Initializes static members of the <see cref="T:ToolSuite.Converters.NameToImageConverter" /> class.
        /// </summary>
        static NameToImageConverter()
        {
            // Returned for any value that no rule in Convert matches.
            _defaultImage =
                new BitmapImage(new Uri(
                    "pack://application:,,,/Zallevia.DeviceServices.View;component/Resources/MissingImage.png"));
            _ethercatScanImage = new BitmapImage(new Uri(@"../../Resources/Images/EtherCAT.png", UriKind.Relative));
            _controllerImage =
                new BitmapImage(new Uri(@"../../Resources/Images/Controller_64x64.png", UriKind.Relative));
            _controllerLightImage =
                new BitmapImage(new Uri("pack://application:,,,/Resources/Images/Controller_64x64_light.png"));
            // Both lookup tables start empty; AddFallbackImage and AddPartNumberImage fill them at
            // run time.
            fallbackImages = new Dictionary<Guid, BitmapSource>();
            partNumberImages = new Dictionary<string, BitmapSource>();
            EthercatImageKey = "Ethercat";
            ControllerImageKey = "Controller";
            ControllerLightImageKey = "ControllerLight";
            // Created last, after every static field above has been set.
            Instance = new NameToImageConverter();
        }

        /// <summary>
        /// Gets or sets the instance.
        /// </summary>
        public static NameToImageConverter Instance { get; private set; }

        /// <summary>
        /// Assigning through the indexer replaces an existing image for the same Guid instead of
        /// throwing on a duplicate.
        /// </summary>
        public static void AddFallbackImage(Guid guid, byte[] image)
        {
            fallbackImages[guid] = (BitmapSource)ImageHelper.GetBitmapImageFromByteArray(image);
        }

        /// <summary>
        /// Same replace-on-duplicate rule, keyed by the part-number string, which is compared
        /// case-sensitively.
        /// </summary>
        public static void AddPartNumberImage(string partnr, byte[] image)
        {
            partNumberImages[partnr] = (BitmapSource)ImageHelper.GetBitmapImageFromByteArray(image);
        }

        /// <summary>
        /// Test wether the converter can convert a value.
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>True if a value can be converted, false if not.</returns>
        public bool IsConvertable(object value)
        {
            // Uses as, so a non-string value returns false where Convert would throw. The checks
            // follow Convert's order; keep the two in step.
            var item = value as string;

            // string.Equals compares ordinally, so "ethercat" does not match the key.
            if (!string.IsNullOrEmpty(item) && string.Equals(item, EthercatImageKey))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(item) && string.Equals(item, ControllerImageKey))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(item) && string.Equals(item, ControllerLightImageKey))
            {
                return true;
            }

            //check wether the productImages repo includes this article number
            if (!string.IsNullOrEmpty(item) &&
                ProductImageRepository.GetProductImageByIdentcode(item) != null)
            {
                return true;
            }

            //Check if a fallback image for the partnumbr is available.
            if (!string.IsNullOrWhiteSpace(item) && partNumberImages.ContainsKey(item))
            {
                return true;
            }

            //Check if a fallback image for this guid exists
            if (Guid.TryParse(item, out Guid guid) && fallbackImages.ContainsKey(guid))
            {
                return true;
            }

            // Null, empty and unmatched values report false; Convert returns the default image for
            // the same inputs.
            return false;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Direct cast: a non-string value throws InvalidCastException, while null passes and
            // ends at the default image.
            var item = (string) value;

            //Return a static image for the Ethercat scan.
            if (!string.IsNullOrEmpty(item) && string.Equals(item, EthercatImageKey))
            {
                return _ethercatScanImage;
            }

            //Return a static image for the Controller for Component Packaging scan.
            if (!string.IsNullOrEmpty(item) && string.Equals(item, ControllerImageKey))
            {
                return _controllerImage;
            }

            if (!string.IsNullOrEmpty(item) && string.Equals(item, ControllerLightImageKey))
            {
                return _controllerLightImage;
            }

            // Repository images take precedence over images added with AddPartNumberImage for the
            // same number.
            if (!string.IsNullOrEmpty(item))
            {
                //Check wether the productImages repo includes this article number
                var productImage = ProductImageRepository.GetProductImageByIdentcode(item);
                if (productImage != null)
                {
                    return productImage;
                }
            }


            // Whitespace-only strings skip the part-number table but have already been passed to
            // the repository above.
            if (!string.IsNullOrWhiteSpace(item))
            {
                //Check if a fallback image for the partnumbr is available.
                if (partNumberImages.ContainsKey(item))
                {
                    return partNumberImages[item];
                }
            }

            //Check if a fallback image for this guid exists
            if (Guid.TryParse(item, out Guid guid) && fallbackImages.ContainsKey(guid))
            {
                return fallbackImages[guid];
            }

            // Reached by null, empty text, text that is not a Guid, and any value with neither a
            // repository nor a registered image.
            return _defaultImage;
        }

        /// <summary>
        /// Converts a value.
        /// The converter does not support ConvertBack.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <exception cref="NotImplementedException">Method not implemented</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
