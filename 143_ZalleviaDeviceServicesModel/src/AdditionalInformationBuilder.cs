/*
 * Collects key/value pairs in a dictionary, with a part number setter as the only typed entry, and
 * exports them as a pair array, the shape Device reads from AdditionalInformation when it looks up
 * the "Partnumber" key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.DeviceServices.Model
{
    public class AdditionalInformationBuilder
    {
        public AdditionalInformationBuilder()
        {
            ParametersAsDictionary = new Dictionary<string, string>();
        }

        public Dictionary<string, string> ParametersAsDictionary { get; }

        /// <summary>
        /// Drops any earlier value for the key first, so repeated calls keep the last value instead
        /// of making Dictionary.Add throw on a duplicate key.
        /// </summary>
        private void RemoveAndAddParameter(string key, string value)
        {
            if (ParametersAsDictionary.ContainsKey(key))
            {
                ParametersAsDictionary.Remove(key);
            }

            ParametersAsDictionary.Add(key, value);
        }

        public void AddPartnumber(string partnumber)
        {
            RemoveAndAddParameter("Partnumber", partnumber);
        }

        public KeyValuePair<string, string>[] ToAdditionalInformationFormat()
        {
            return ParametersAsDictionary.ToArray();
        }
    }
}
