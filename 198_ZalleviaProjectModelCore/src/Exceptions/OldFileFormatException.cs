using System;

namespace Zallevia.ProjectModel.Core.Exceptions
{
    /// <summary>
    /// Exception that gets thrown when an old project-file format is opened that can not directly be read.
    /// </summary>
    public class OldFileFormatException : Exception
    {
        /// <summary>
        /// Set a default conversion identifier.
        /// </summary>
        public OldFileFormatException()
        {
            // Only the parameterless constructor sets a conversion id; the message constructors
            // leave ConversionId null.
            ConversionId = "1.x->2.x";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OldFileFormatException"/> class.
        /// </summary>
        /// <param name="message">Exeption message.</param>
        public OldFileFormatException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OldFileFormatException"/> class.
        /// </summary>
        /// <param name="message">Exeption message.</param>
        /// <param name="innerException">Exeption innerException.</param>
        public OldFileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// An identifier of the conversion process needed to convert the old file format.
        /// </summary>
        /// <value>
        /// The conversion identifier.
        /// </value>
        public string ConversionId { get; }
    }
}
