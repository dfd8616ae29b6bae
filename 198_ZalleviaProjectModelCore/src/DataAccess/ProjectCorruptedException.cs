namespace Zallevia.ProjectModel.Core.DataAccess
{
    using System;

    /// <summary>
    ///     Thrown when an unrecoverable error occurred while opening a project.
    /// </summary>
    public class ProjectCorruptedException : Exception
    {
        /// <summary>
        ///     Default Constructor.
        /// </summary>
        public ProjectCorruptedException()
        {
        }

        /// <summary>
        ///     Constructs a <see cref="ProjectCorruptedException" />.
        ///     See <see cref="Exception(string)" />.
        /// </summary>
        /// <param name="message">Error message.</param>
        public ProjectCorruptedException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Constructs a <see cref="ProjectCorruptedException" />.
        ///     See <see cref="Exception(string, Exception)" />.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="innerException">Exception, which caused this error.</param>
        public ProjectCorruptedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
