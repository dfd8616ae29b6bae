using System.Collections.Generic;

using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// HashSet for list of request entries
    /// </summary>
    public class SearchUpdateRequest : HashSet<SearchUpdateRequestEntry>
    {
        /// <summary>
        /// DTO class for List of entries for request data on update v2 process
        /// </summary>
        public SearchUpdateRequest()
        {
        }

        /// <summary>
        /// Duplicates in data collapse by reference, because the entry type does not override
        /// Equals.
        /// </summary>
        public SearchUpdateRequest(IEnumerable<SearchUpdateRequestEntry> data) : base(data)
        {
        }

        /// <summary>
        /// Flag carried beside the set itself.
        /// </summary>
        public bool IncludeAllVersions { get; set; }
    }
}
