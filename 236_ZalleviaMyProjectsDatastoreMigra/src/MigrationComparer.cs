using System.Collections.Generic;

namespace Zallevia.MyProjects.Datastore.Migration
{
    /// <summary>
    /// Comparer for different types of migration actions. It does compare configuration version numbers.
    /// </summary>
    public class MigrationComparer : IComparer<IMigration>
    {
        /// <summary>
        /// A null left operand yields int.MinValue. A null right one yields -1 through
        /// MigrationBase.CompareTo.
        /// </summary>
        public int Compare(IMigration left, IMigration right)
        {
            if (left != null)
            {
                return left.CompareTo(right);
            }

            return int.MinValue;
        }
    }
}
