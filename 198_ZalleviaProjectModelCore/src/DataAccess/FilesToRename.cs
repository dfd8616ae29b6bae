using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProjectModel.Core.DataAccess
{
    /// <summary>
    /// Collection of file names to rename.
    /// </summary>
    public class FilesToRename
    {
        /// <summary>
        /// FileName does not override equality, so two instances with the same filter and name are
        /// both kept.
        /// </summary>
        private HashSet<FileName> _fileNames = new HashSet<FileName>();

        /// <summary>
        /// Adds a pair of given filter and new filename to the collection.
        /// </summary>
        /// <param name="fileNames">FileName object.</param>
        public void Add(FileName fileNames)
        {
            _fileNames.Add(fileNames);
        }

        /// <summary>
        /// Returns the new renamed filename.
        /// </summary>
        /// <param name="oldName">Filename to check against.</param>
        /// <returns>Custom new filename based on given <c>oldName</c> and filter functions.</returns>
        public string NewNameOf(string oldName)
        {
            var newName = oldName;
            // The first matching filter wins, and HashSet does not guarantee enumeration order, so
            // overlapping filters make the result unpredictable.
            var fileName = _fileNames.FirstOrDefault(e => e.Filter(oldName));

            if (fileName != null)
            {
                // An entry that matches no filter keeps its original name.
                newName = fileName.NewName;
            }

            return newName;
        }
    }
}
