using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication
{
    /// <summary>
    /// Provides information about a file or directory in the file system.
    /// </summary>
    public class FileSystemInfo
    {
        /// <summary>
        /// Gets the sreation date of the file system entity.
        /// </summary>
        public DateTime CreationDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the last modification fate of the file system entity.
        /// </summary>
        public DateTime ModifiedDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the last access date of the file system entity.
        /// </summary>
        public DateTime AccessDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the entity is read only.
        /// </summary>
        public bool Readonly
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemInfo"/> class.
        /// </summary>
        /// <param name="creationDate">The sreation date of the file system entity.</param>
        /// <param name="modifiedDate">The last modification fate of the file system entity.</param>
        /// <param name="accessDate">The last access date of the file system entity.</param>
        /// <param name="isReadonly">Value indicating whether the entity is read only.</param>
        public FileSystemInfo(DateTime creationDate, DateTime modifiedDate, DateTime accessDate, bool isReadonly)
        {
            this.CreationDate = creationDate;
            this.ModifiedDate = modifiedDate;
            this.AccessDate = accessDate;
            this.Readonly = isReadonly;
        }
    }
}
