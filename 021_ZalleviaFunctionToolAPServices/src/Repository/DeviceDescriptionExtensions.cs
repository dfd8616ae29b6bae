/*
 * Matches device descriptions against a device identification. FindMatches reads a vendor and a
 * hexadecimal module code from the identification's Id. It keeps the descriptions that either
 * match the identification directly or start with that vendor and list that module code. The
 * public IsMatch overloads expose the same tests for a single description.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.Repository
{
    public static class DeviceDescriptionExtensions
    {
        /// <summary>
        /// For an Id such as "AB_1F", the vendor is "AB" and the module code is 0x1F, which is 31.
        /// The result is null rather than empty when the Id has fewer than two tokens or parsing
        /// fails. The try covers only parsing, because the Where filter runs lazily when the caller
        /// enumerates it.
        /// </summary>
        public static IEnumerable<DeviceDescription> FindMatches(
            this IEnumerable<DeviceDescription> deviceDescriptions,
                DeviceIdentification deviceId)
        {
            string vendor;
            uint moduleCode;
            try
            {
                var idtokens = deviceId.Id.Split('_');
                if (idtokens.Length < 2)
                {
                    return null;
                }
                vendor = idtokens[0];
                moduleCode = uint.Parse(idtokens[1],
                    System.Globalization.NumberStyles.HexNumber);
                return deviceDescriptions.Where(deviceDescription =>
                            IsMatch(deviceDescription.DeviceIdentification, deviceId)
                                || IsMatch(deviceDescription, vendor, moduleCode, deviceId.Version));                             
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool IsMatch(
            DeviceIdentification id1,
                DeviceIdentification id2)
        {
            // Type and Id must be equal. A blank version on either side acts as a wildcard: "1.0"
            // against "" matches, but "1.0" against "2.0" does not.
            if (id1.Type != id2.Type)
                return false;
            if (id1.Id != id2.Id)
                return false;
            if (string.IsNullOrWhiteSpace(id1.Version) ||
                string.IsNullOrWhiteSpace(id2.Version))
                return true;
            return id1.Version == id2.Version;
        }
        public static bool IsMatch(this DeviceDescription deviceDescription,
            string vendor, uint moduleCode, string version = null)
        {
            // The vendor test is a prefix check on the description's Id, so any Id beginning with
            // the vendor string passes this step.
            if (!deviceDescription.DeviceIdentification.Id.StartsWith(vendor))
            {
                return false;
            }
            // A blank version skips the version check; otherwise it must match exactly, with no
            // wildcard on the description's side.
            if (!string.IsNullOrWhiteSpace(version))
            {
                if (deviceDescription.DeviceIdentification.Version != version)
                {
                    return false;
                }
            }
            // Only ApDeviceDescription carries module codes, so any other description type, or one
            // with null ModuleCodes, never matches here.
            if (deviceDescription is ApDeviceDescription apDeviceDescription)
            {
                var moduleCodes = apDeviceDescription.ModuleCodes;
                if (moduleCodes?.Contains(moduleCode) ?? false)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsMatch(this DeviceDescription deviceDescription,
                DeviceIdentification deviceId)
        {
            // A description also matches when any of its catalog items carries a matching
            // identification, using the same version wildcard rule.
            return IsMatch(deviceDescription.DeviceIdentification, deviceId)
                || deviceDescription.CatalogItems.Safe().Any(catalogItem =>
                    IsMatch(catalogItem.DeviceIdentification, deviceId));
        }
    }
}
