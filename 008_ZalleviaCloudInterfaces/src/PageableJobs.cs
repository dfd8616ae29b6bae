using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Job page; Count starts at int.MaxValue, meaning unlimited until set.
    /// </summary>
    public class PageableJobs
    {
        public PageableJobs()
        {
            Items = new List<Job>();
            Count = int.MaxValue;
            Offset = 0;
            Total = 0;
            NextRef = null;
            PreviousRef = null;
        }

        /// <summary>
        /// List of job's
        /// </summary>
        public List<Job> Items { get; set; }

        /// <summary>
        /// Number of requested Items
        /// </summary>
        public long Count { get; set; }

        /// <summary>
        /// Requested offset
        /// </summary>
        public long Offset { get; set; }

        /// <summary>
        /// Number of items in this query concerning the request mask.
        /// Sort key is 'changeSet'.
        /// </summary>
        public long Total { get; set; }

        /// <summary>
        /// First child reference
        /// </summary>
        public string FirstRef { get; set; }

        /// <summary>
        /// Last child reference
        /// </summary>
        public string LastRef { get; set; }

        /// <summary>
        /// Next child reference
        /// </summary>
        public string NextRef { get; set; }

        /// <summary>
        /// Previous child reference
        /// </summary>
        public string PreviousRef { get; set; }
    }
}
