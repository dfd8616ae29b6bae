using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInBase.Drives.IdentcodeParser {
    public abstract class DeviceBroker<T> : IDeviceBroker<T> {
        private readonly IdentcodeParserAgent identcodeParserAgent;

        protected DeviceBroker(RepositoryFactory repositoryFactory, IdentcodeParserAgent identcodeParserAgent) {
            this.RepositoryFactory = repositoryFactory;
            this.identcodeParserAgent = identcodeParserAgent;
        }

        protected RepositoryFactory RepositoryFactory { get; set; }

        public IList<T> GetDevice(string userInput) {
            // Identcode is tried first; the part number lookup runs only when that returns null,
            // so an identcode hit with an empty list is still final.
            return this.GetDeviceByIdentcode(userInput) ?? this.GetDeviceByPartNumber(userInput);
        }

        /// <summary>
        /// Retrieve a list of devices identified by its part number.
        /// </summary>
        /// <returns>Returns the matched devices or null if no match.</returns>
        public IList<T> GetDeviceByPartNumber(string partNumber) {
            ParseResult result = this.identcodeParserAgent.QueryPartNumber(partNumber);
            return result == null ? null : this.GetDeviceByPartNumberResult(result);
        }

        protected abstract IList<T> GetDeviceByPartNumberResult(ParseResult result);

        /// <summary>
        /// Retrieve a list of devices matching the identcode from user.
        /// </summary>
        /// <returns>Returns the result or null: 
        /// If the parsed identcode item is a single identcode and matches exactly one device it returns a 
        /// list with one device entry. </returns>
        public IList<T> GetDeviceByIdentcode(string identcode) {
            // A null parse result means no match, and null is returned.
            ParseResult result = this.identcodeParserAgent.QueryIdentcode(identcode);
            if (result != null) {
                // A distinct part number is used for any status except ERROR, so it wins even over
                // a non-OK warning status.
                if ((result.Status != "ERROR") && result.IsDistinctPartNumber) {
                    return this.GetDeviceByPartNumberResult(result);
                }
                // Without a distinct part number, only an exact OK status is resolved; any other
                // status gives null.
                if (result.Status == "OK") {
                    return this.GetDeviceByIdentcodeResult(result);
                }
            }
            return null;
        }

        protected abstract IList<T> GetDeviceByIdentcodeResult(ParseResult result);
    }
}
