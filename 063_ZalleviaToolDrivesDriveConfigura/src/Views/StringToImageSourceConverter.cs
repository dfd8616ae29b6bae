/*
 * Turns an image key string from a binding into one of seven bitmaps. The bitmaps are loaded from
 * pack URIs into static fields, so every converter instance shares them. Conversion works in one
 * direction only.
 */
using System;
using System.Globalization;
using System.Windows.Media.Imaging;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    public class StringToImageSourceConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Static readonly fields are created once per type, not once per converter instance.
        /// </summary>
        private static readonly BitmapImage _servoDrive = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Servodrive.png"));
        private static readonly BitmapImage _motor = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Motor.png"));
        private static readonly BitmapImage _axis = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Axis.png"));
        private static readonly BitmapImage _gear = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Gear.png"));
        private static readonly BitmapImage _mountingKit = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/MountingKit.png"));
        private static readonly BitmapImage _firstSetupWizard = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/first_setup_32.png"));
        /// <summary>
        /// This uses the same resource as _servoDrive, but it is a separate BitmapImage instance.
        /// </summary>
        private static readonly BitmapImage _manualSetup = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Tool.Drives.DriveConfiguration;component/Resources/Servodrive.png"));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null key yields null, so the binding gets no image.
            if (value == null)
            {
                return null;
            }

            // Any non-string value makes this cast throw InvalidCastException.
            switch ((string)value)
            {
                // Matching is case-sensitive: "gear" does not match here and falls to the default.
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
                // Any unmatched key falls back to the servo drive image. For example, "Servo" or
                // "axis" both return _servoDrive.
                default:
                    return _servoDrive;
            }
        }

        /// <summary>
        /// Only one-way bindings can use this converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
