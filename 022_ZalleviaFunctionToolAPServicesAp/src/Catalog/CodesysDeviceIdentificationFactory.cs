/*
 * Builds device identification strings. The id is the prefix plus the module code as eight
 * uppercase hex digits, and the AP variant is formatted as type;id; with an optional version
 * appended.
 */
using System;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class CodesysDeviceIdentificationFactory : ICodesysDeviceIdentificationFactory
    {
        public const string VendorIdPrefix = "1D_";

        public string CreateApDeviceIdentification(uint moduleCode, string version = null)
        {
            var type = 0x8342; //33602
            // Example: module code 255 gives 1D_000000FF, so without a version the result is
            // 33602;1D_000000FF; with the type written in decimal.
            var id = $"{VendorIdPrefix}{moduleCode:X8}";

            return GetParameterSetFormattedCodesysDeviceIdentification(type, id, version);
        }

        public void CreateApEtherCatModuleDeviceIdentification(uint moduleCode, out int type, out string id)
        {
            type = 0x44; //68
            id = $"{VendorIdPrefix}{moduleCode:X8}";
        }

        /// <summary>
        /// Checks if the parameter 'id' and the combination of 'type' and 'version' are padded with the parameterSet separator.
        /// </summary>
        /// <returns>string in the format "{TYPE};{ID};{VERSION}".</returns>
        public string GetParameterSetFormattedCodesysDeviceIdentification(int type, string id, string version = null)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                // The factory method above always passes a prefixed, non-blank id, so only direct
                // callers can hit this.
                throw new ArgumentException(nameof(id));
            }
            
            // The trailing separator stays even when the version is null or blank.
            var codesysIdentConcat = $"{type};{id};";

            if (!string.IsNullOrWhiteSpace(version))
            {
                codesysIdentConcat += version;
            }
            return codesysIdentConcat;
        }
    }
}
