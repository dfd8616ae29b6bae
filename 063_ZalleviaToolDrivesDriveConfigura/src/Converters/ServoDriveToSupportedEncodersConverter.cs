/*
 * Builds a newline-separated list of the encoder types a controller supports, for display through
 * a WPF binding. The localized incremental-encoder text always comes first. Further lines depend
 * on the controller's Family string and its Supports flags, with the single-turn and multi-turn
 * flags splitting BiSS-C, EnDat and Hiperface into separate lines. Values that are not a
 * Controller give null, and converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.DriveConfiguration.Converters
{
    public class ServoDriveToSupportedEncodersConverter : IValueConverter
    {
        /// <summary>
        /// Converts ServoDrive.Controller hardware informations to display in PC-Software
        /// </summary>
        /// <param name="value">contains the configured controllers data</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string supportedEncoders = string.Empty;
            var controller = value as Zallevia.Drives.Configuration.Domain.Controller;
            // A null value or any other type gives null rather than the "--" placeholder.
            if (controller == null)
                return null;

            //Incremental encoder is supported for all our controllers.        
            supportedEncoders = supportedEncoders + Translation.DriveConfiguratorIncrementalRelativeText + "\n";

            // The CMMT-AS controller supports the Nikon-A encoder.
            if (controller.Family.Contains("CMMT-AS"))
            {
                supportedEncoders = supportedEncoders + "Nikon-A\n";
            }
            
            // Family is matched by substring, and BiSS-C lines appear only for CMMT-ST families
            // and only for the turn types the controller flags.
            if (controller.Family.Contains("CMMT-ST"))
            {
                if (controller.SupportsSingleTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "BiSS-C, Single turn\n";
                }
                if (controller.SupportsMultiTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "BiSS-C, Multi turn\n";
                }
            }

            // The turn flags are shared across encoder kinds. A controller with EnDat and
            // Hiperface support and SupportsMultiTurnEncoder set gets both "EnDat, Multi turn" and
            // "Hiperface, Multi turn".
            if (controller.SupportsEnDatEncoder)
            {
                if (controller.SupportsSingleTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "EnDat, Single turn\n";
                }
                if (controller.SupportsMultiTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "EnDat, Multi turn\n";
                }
            }

            if (controller.SupportsResolverEncoder)
            {
                supportedEncoders = supportedEncoders + "Resolver\n";
            }

            if (controller.SupportsHiperfaceEncoder)
            {
                if (controller.SupportsSingleTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "Hiperface, Single turn\n";
                }
                if (controller.SupportsMultiTurnEncoder)
                {
                    supportedEncoders = supportedEncoders + "Hiperface, Multi turn\n";
                }
            }
    
            // The incremental text and a newline are always appended first, so the "--"
            // placeholder is returned only when that translated text is empty. Any other result
            // ends with a trailing newline.
            if (supportedEncoders.Length < 2)
                return "--";

            return supportedEncoders;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
