/*
 * Holds rename rules and maps an entry name to the new name of the first matching rule, or returns
 * the name unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public class FilesToRename
    {
        /// <summary>
        /// Rules are compared by reference, and HashSet order is unspecified, so with overlapping
        /// filters which rule wins is not fixed.
        /// </summary>
        private HashSet<FileName> _fileNames = new HashSet<FileName>();

        public void Add(FileName fileNames)
        {
            _fileNames.Add(fileNames);
        }

        public string NewNameOf(string oldName)
        {
            var newName = oldName;
            var foundNames = _fileNames.FirstOrDefault(a => a.Filter(oldName));

            if (foundNames != null)
            {
                newName = foundNames.NewName;
            }

            return (newName);
        }
    }
}
