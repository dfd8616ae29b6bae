/*
 * A plain Exception subclass whose two constructors forward a message, and optionally a cause, to
 * the base class.
 */
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Exceptions
{
    using System;

    public class ExportNotPossibleException
        : Exception
    {
        public ExportNotPossibleException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The cause is kept as InnerException, so its own stack trace stays available to whoever
        /// catches this exception.
        /// </summary>
        public ExportNotPossibleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
