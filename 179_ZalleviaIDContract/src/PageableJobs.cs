/*
 * One page of Job results with offset, count, total and string references to neighbouring pages.
 */
using System.Collections.Generic;

namespace Zallevia.ID.Contract
{
    public class PageableJobs
    {
        public PageableJobs()
        {
            Items = new List<Job>();
            // Count starts at int.MaxValue rather than zero, while Total starts at 0; FirstRef and
            // LastRef stay null by default.
            Count = int.MaxValue;
            Offset = 0;
            Total = 0;
            NextRef = null;
            PreviousRef = null;
        }

        public List<Job> Items { get; set; }
        public long Count { get; set; }
        public long Offset { get; set; }
        public long Total { get; set; }
        public string FirstRef { get; set; }
        public string LastRef { get; set; }
        public string NextRef { get; set; }
        public string PreviousRef { get; set; }
    }
}
