using System;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Data object that stores a pair of filename and filter.
    /// </summary>
    public class FileName
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileName"/> class.
        /// </summary>
        /// <param name="filter">Function to use as filter.</param>
        /// <param name="newName">New filename.</param>
        public FileName(Func<string, bool> filter, string newName)
        {
            // The filter decides which archive entries get NewName.
            Filter = filter;
            NewName = newName;
        }

        /// <summary>
        /// Filter to identify the new filename.
        /// </summary>
        public Func<string, bool> Filter { get; private set; }

        /// <summary>
        /// New filename.
        /// </summary>
        public string NewName { get; private set; }
    }
}
