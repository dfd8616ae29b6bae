using System;

using ControlInterface;

namespace ControlInterface
{
    /// <summary>
    /// The PLCScanService class is the main service of the PLCScanService library. It provides methods to search for PLCs,
    /// get and set their configuration and set their time.
    /// </summary>
    /// <example>
    /// <b>Methods</b>
    /// <listheader>
    /// <item>
    /// <term>SearchPLC</term>
    /// </item>
    /// <item>
    /// <term>SyncTime</term>
    /// </item>
    /// <item>
    /// <term>GetIPConfig</term>
    /// </item>
    /// <item>
    /// <term>SetIPConfig</term>
    /// </item>
    /// <item>
    /// <term>SearchPLC</term>
    /// </item>
    /// <item>
    /// <term>SearchPLC</term>
    /// </item>
    /// </listheader>
    /// </example>
    public class PLCScanService : IService
    {
        /// <summary>
        /// Name the host uses to identify this service, returned by InternalName.
        /// </summary>
        private const string cServiceIdent = "PLCScanService";

        /// <summary>
        /// Constructor of the class PLCScanService
        /// </summary>
        private PLCScanService()
        { }

        /// <summary>
        /// GetInstance returns a usable PLCScanService-instance to work on.
        /// </summary>
        /// <returns>The PLCScanService instance</returns>
        public static PLCScanService GetInstance()
        {
            // Each call creates a new instance. Instances share no state, because all work goes
            // through static interop calls.
            return new PLCScanService();
        }

        /// <summary>
        /// Property InternalName
        /// </summary>
        /// <returns>ServiceIdent</returns>
        public string InternalName
        {
            get { return cServiceIdent; }
        }

        /// <summary>
        /// SearchPLC sends a request into the LAN to search for all available PLCs.<br/>
        /// The found PLCs are stored in PLCs
        /// <example>
        /// <invoke>
        /// PLC[] = PLCScanService.SearchPLC()
        /// </invoke>
        /// <return>
        /// All found PLCs
        /// </return>
        /// </example>
        /// </summary>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public PLCScanResult SearchPLC(out PLC[] PLCs)
        {
            // Set to null first so that callers get null, not a stale array, when the search
            // fails.
            PLCs = null;

            SearchRequest request;
            // Search with no key and the default timeout.
            PLCScanResult res = PLCScanInterface.SearchPLC(out request);
            if (res != PLCScanResult.OK)
            {
                return res;
            }

            // Results are turned into PLC objects only after an OK result.
            PLCs = SearchResultToPLCs(request);
            return res;
        }

        /// <summary>
        /// SearchPLC sends a request into the LAN to search for all available PLCs.<br/>
        /// The found PLCs are stored in PLCs
        /// </summary>
        /// <param name="SearchKey">filter key</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public PLCScanResult SearchPLC(string SearchKey, out PLC[] PLCs)
        {
            PLCs = null;

            SearchRequest request;
            // Search limited by the key, using the default timeout.
            PLCScanResult res = PLCScanInterface.SearchPLC(SearchKey, out request);
            if (res != PLCScanResult.OK)
            {
                return res;
            }

            PLCs = SearchResultToPLCs(request);
            return res;
        }

        /// <summary>
        /// SearchPLC sends a request into the LAN to search for all available PLCs.<br/>
        /// The found PLCs are stored in PLCs
        /// </summary>
        /// <param name="Timeout">sets the maximum duration the search can take in seconds</param>
        /// <param name="SearchKey">Use the filter key to search for a specific PLCs.<br/>
        /// The autoset is "", which searches for all PLCs in the LAN.<br/>
        /// Reducing the amount of PLCs with this method will <b>not</b> reduce the search time.</param>
        /// <example>
        /// <invoke>
        /// PLC[] = PLCScanService.SearchPLC("PG2000_", 10)
        /// </invoke>
        /// <return>
        /// All PLCs with a PG2000-device installed within 10 seconds
        /// </return>
        /// </example>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public PLCScanResult SearchPLC(string SearchKey, uint Timeout, out PLC[] PLCs)
        {
            PLCs = null;

            SearchRequest request;
            // A Timeout of 0 is replaced with the default by the SearchRequest constructor.
            PLCScanResult res = PLCScanInterface.SearchPLC(SearchKey, Timeout, out request);
            if (res != PLCScanResult.OK)
            {
                return res;
            }

            PLCs = SearchResultToPLCs(request);
            return res;
        }

        /// <summary>
        /// Builds one PLC per reported result, choosing the v1 or v2 layout from the StructId the
        /// DLL returned.
        /// </summary>
        private PLC[] SearchResultToPLCs(SearchRequest SearchResult)
        {
            // Sized by Found, so an empty search gives a zero-length array, not null.
            PLC[] PLCs = new PLC[SearchResult.Found];
            for (int i = 0; i < SearchResult.Found; ++i)
            {
                // Any id other than the v1 id is treated as v2.
                if (SearchResult.StructId == Consts.cStructIdv1)
                {
                    // The PLCsV1 getter copies the whole result array on every access, so this
                    // loop copies it again for each element.
                    PLCs[i] = new PLC(SearchResult.PLCsV1[i]);
                }
                else
                {
                    PLCs[i] = new PLC(SearchResult.PLCsV2[i]);
                }
            }

            return PLCs;
        }

        /// <summary>
        /// This method is used to synchronize the time from all PLCs in the LAN to speak of the same time.<br/>
        /// It passes a timestamp to all PLCs in LAN.
        /// </summary>
        /// <param name="Time">takes the number of seconds since 01. January 1970 00:00 as an unsigned integer</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public PLCScanResult SyncTime(uint Time)
        {
            // An empty MAC string addresses every controller in the LAN, not a single one.
            return PLCScanInterface.SyncTime("", Time);
        }

        /// <summary>
        /// This method is used to synchronize the time from all PLCs in the LAN to speak of the same time.<br/>
        /// It passes a timestamp to all PLCs in LAN.
        /// </summary>
        /// <param name="Time">takes a DateTime-object, including date and time</param>
        /// <returns>
        /// On success: PLCScanResult.OK<br/>
        /// On failure: an ErrorCode as described in the PLCScanErrorCodes enumeration
        /// </returns>
        public PLCScanResult SyncTime(DateTime Time)
        {
            // Same broadcast as above; the DateTime is turned into seconds since the UTC epoch.
            return PLCScanInterface.SyncTime("", Time);
        }
    }
}
