/*
 * Converts a bool, together with a string converter parameter, into a toolbar status for a WPF
 * binding. False always gives None. True gives Info, Warning or Error when the parameter matches
 * one of those words in any letter case. Any other input gives null.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Zallevia.Tool.Drives.UIBase.Converters
{
    public class BooleanToToolBarControlStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a bool or a parameter that is not a string skips every branch
            // and falls through to null.
            if (value is bool b && parameter is string s1)
            {
                if (!b)
                {
                    return ToolBarControlStatusEnum.None;
                }

                {
                    // ToLower makes the match case-insensitive, so "INFO", "Info" and "info" all
                    // give Info.
                    if (s1.ToLower() == "info")
                    {
                        return ToolBarControlStatusEnum.Info;
                    }

                    if (s1.ToLower() == "warning")
                    {
                        return ToolBarControlStatusEnum.Warning;
                    }

                    if (s1.ToLower() == "error")
                    {
                        return ToolBarControlStatusEnum.Error;
                    }
                }
            }

            // This is also reached when the value is true but the parameter is none of the three
            // words, for example "debug".
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
