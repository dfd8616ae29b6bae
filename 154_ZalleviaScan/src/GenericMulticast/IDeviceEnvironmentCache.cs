/*
 * Internal contract for caching environment variable values per device. The getter returns a
 * Boolean together with an out value, and the setter and Clear change the stored entries.
 */
using System;


namespace Zallevia.Scan.GenericMulticast
{
    interface IDeviceEnvironmentCache
    {
        void Clear();
        Boolean GetEnvironmentVariable(ScanInformationVar device, String environmentVar, out String value);
        void SetEnvironmentVariable(ScanInformationVar device, String environmentVar, String environmentValue);
    }
}
