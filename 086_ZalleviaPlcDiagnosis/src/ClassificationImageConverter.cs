using Zallevia.PlcDiagnosis.Resources;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Assigns classifications to icons.
    /// </summary>
    public class ClassificationImageConverter : IValueConverter
    {
        /// <summary>
        /// Value converter
        /// </summary>
        /// <param name="value"> classification value</param>
        /// <param name="targetType"> not used </param>
        /// <param name="parameter"> not used </param>
        /// <param name="culture"> not used </param>
        /// <returns></returns>
        public object Convert(object value, Type targetType,
         object parameter, CultureInfo culture)
        {
            string link = "";
            switch ((DiagDetailClassification)value)
            {
                case DiagDetailClassification.NOERROR:
                case DiagDetailClassification.INFO:
                    link += "Info_16x16.png";
                    break;

                case DiagDetailClassification.INFO_INACTIVE:
                    link += "Info_inactive_16x16.png";
                    break;

                case DiagDetailClassification.WARNING:
                    link += "Warning_16x16.png";
                    break;

                case DiagDetailClassification.WARNING_INACTIVE:
                    link += "Warning_inactive_16x16.png";
                    break;

                case DiagDetailClassification.ERROR:
                    link += "Error_16x16.png";
                    break;

                case DiagDetailClassification.ERROR_INACTIVE:
                    link += "Error_inactive_16x16.png";
                    break;

                default:
                    break;
            }

            if (link.Length > 0)
            {
                Assembly thisExe = typeof(ClassificationImageConverter).Assembly;
                return new BitmapImage(new Uri("pack://application:,,,/" + thisExe.GetName().Name + ";component/Resources/" + link, UriKind.Absolute));
            }
            else
                return null;
        }

        /// <summary>
        /// not used
        /// </summary>
        /// <param name="value"> not used </param>
        /// <param name="targetType"> not used </param>
        /// <param name="parameter"> not used </param>
        /// <param name="culture"> not used </param>
        /// <returns> not supported </returns>
        public object ConvertBack(object value, Type targetType,
          object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
