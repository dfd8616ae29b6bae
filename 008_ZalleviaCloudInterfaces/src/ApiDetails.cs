/*
 * Pairs a service URL with a key, both kept as plain strings.
 */
using Newtonsoft.Json;

namespace Zallevia.Cloud.Interfaces
{
    public class ApiDetails
    {
        public string Url { get; set; }

        public string Key { get; set; }
    }
}
