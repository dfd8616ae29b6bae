// The search calls of PLCScanInterface that PLCScanService uses.
using ControlInterface.Internal;

namespace ControlInterface
{
    internal partial class PLCScanInterface
    {
        /// <summary>
        /// Searches the LAN for PLCs with no search key and the default timeout.
        /// </summary>
        public static PLCScanResult SearchPLC(out SearchRequest Request)
        {
            return SearchPLC("", 0, out Request);
        }

        /// <summary>
        /// Searches the LAN for PLCs whose name or IP address starts with the key, with the default timeout.
        /// </summary>
        public static PLCScanResult SearchPLC(string SearchKey, out SearchRequest Request)
        {
            return SearchPLC(SearchKey, 0, out Request);
        }

        /// <summary>
        /// Searches the LAN for PLCs whose name or IP address starts with the key, for at most Timeout seconds (0 takes
        /// the default); the found PLCs are in the returned request.
        /// </summary>
        public static PLCScanResult SearchPLC(string SearchKey, uint Timeout, out SearchRequest Request)
        {
            Request = new SearchRequest(SearchKey, Timeout);
            return (PLCScanResult)PLCScanWrapper.SearchPLC(ref Request);
        }
    }
}
