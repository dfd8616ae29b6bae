/*
 * Maps a component name string to one of a fixed set of pack-URI bitmaps that are shared by every
 * converter instance. Unknown names fall back to the servo drive image, and ManualSetup uses the
 * same resource path as the servo drive. Null gives null, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Zallevia.Tool.Drives.DriveConfiguration.Converters
{
    public class StringToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// These static images are built once when the type is initialized and reused for every
        /// binding, instead of being loaded on each conversion.
        /// </summary>
        private static readonly BitmapImage _servoDrive = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Servodrive.png"));
        private static readonly BitmapImage _motor = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Motor.png"));
        private static readonly BitmapImage _axis = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Axis.png"));
        private static readonly BitmapImage _gear = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Gear.png"));
        private static readonly BitmapImage _mountingKit = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/MountingKit.png"));
        private static readonly BitmapImage _firstSetupWizard = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/first_setup_32.png"));
        private static readonly BitmapImage _manualSetup = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Servodrive.png"));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // The cast throws InvalidCastException for a non-null value that is not a string.
            // Matching is case-sensitive, so "gear" gets the default servo drive image.
            switch ((string)value)
            {
                case "Gear":
                    return _gear;
                case "Motor":
                    return _motor;
                case "Axis":
                    return _axis;
                case "MountingKit":
                    return _mountingKit;
                case "FirstSetupWizard":
                    return _firstSetupWizard;
                case "ManualSetup":
                    return _manualSetup;
                default:
                    return _servoDrive;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
