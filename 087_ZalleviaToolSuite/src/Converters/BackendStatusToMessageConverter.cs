/*
 * Turns a BackendStatusType into a localized message from Resources for display. Null values and
 * values without a table entry give the unknown-error text, and ConvertBack returns null.
 */
namespace Zallevia.ToolSuite.Converters
{
    using Zallevia.ToolSuite.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    public class BackendStatusToMessageConverter : IValueConverter
    {
        #region Implementation of IValueConverter
        
        /// <summary>
        /// A value that cannot be unboxed to BackendStatusType raises ArgumentException rather than
        /// falling back to a message.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                BackendStatusType backendStatusType;
                try
                {
                    // This is an unboxing cast. A boxed int such as 404 also unboxes to the enum
                    // and gives ResourceNotFound, while a string or a boxed long fails.
                    backendStatusType = (BackendStatusType)value;
                }
                catch
                {
                    // Only the new message survives; the original cast exception is not attached.
                    throw new ArgumentException("The passed value is not of type 'BackendStatusType'.");
                }

                // The table is rebuilt on every call and covers all five declared values.
                var dict = new Dictionary<BackendStatusType, string>
                {
                    { BackendStatusType.Unknown, Resources.Suite_TextBlockBackendUnknownError },
                    { BackendStatusType.BadClientRequest, Resources.Suite_BackendBadRequest },
                    { BackendStatusType.InternalServerError, Resources.Suite_TextBlockBackendInternalServerError },
                    { BackendStatusType.ResourceNotFound, Resources.Suite_TextBlockBackendResourceNotFound },
                    { BackendStatusType.ServerNotAvailable, Resources.Suite_ServerNotAvailiable},
                };


                // Only numbers outside the enum, such as a boxed int of 418, miss the table.
                if (dict.TryGetValue(backendStatusType, out var result))
                {
                    return result;
                }
            }           

            // Also reached for a null value.
            return Resources.Suite_TextBlockBackendUnknownError;
        }

        /// <summary>
        /// One-way converter; returns null when a value is pushed back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
