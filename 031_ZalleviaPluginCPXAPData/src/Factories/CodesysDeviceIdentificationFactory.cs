/*
 * Builds CODESYS device identification strings of the form type;id;version, where the id is the
 * vendor prefix followed by the module code as eight uppercase hex digits.
 */
using System;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;

namespace Zallevia.Plugin.CPX_AP.Data.Factories
{
    public class CodesysDeviceIdentificationFactory : ICodesysDeviceIdentificationFactory
    {
        private const int ApStationType = 33602;
        private const int EtherCatModuleType = 68;
        public const string VendorIdPrefix = "1D_";

        public string CreateApDeviceIdentification(uint moduleCode, string version = null)
        {
            int type = ApStationType;
            // For example, module code 0x1A2B gives the id 1D_00001A2B and, without a version, the
            // result 33602;1D_00001A2B;.
            string id = $"{VendorIdPrefix}{moduleCode:X8}";

            return GetParameterSetFormattedCodesysDeviceIdentification(type, id, version);
        }

        /// <summary>
        /// Returns type and id separately and skips both the string formatting and its blank-id
        /// check.
        /// </summary>
        public void CreateApEtherCatModuleDeviceIdentification(uint moduleCode, out int type, out string id)
        {
            type = EtherCatModuleType;
            id = $"{VendorIdPrefix}{moduleCode:X8}";
        }

        public string GetParameterSetFormattedCodesysDeviceIdentification(int type, string id, string version = null)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException(nameof(id));
            }

            string result = $"{type};{id};";
            // A null or blank version still keeps the trailing semicolon, so the result always
            // contains two separators.
            if (!string.IsNullOrWhiteSpace(version))
            {
                result += version;
            }

            return result;
        }
    }
}
